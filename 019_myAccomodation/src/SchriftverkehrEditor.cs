/*
 * Hosts a TX Text Control editor for one correspondence record, held in ssData, and turns its
 * content into stored versions, printouts, PDFs and mail drafts. Editing raises the control's
 * Changed event, which sets bDirty. Save serializes the control to WordprocessingML, writes a new
 * record through svBean when the bytes differ, and then deletes the record it replaced. The PDF
 * and mail paths both call Save first; pdfErstellen then writes a PDF under the user's pdfs
 * folder, embedding invoice XML in a PDF/A file when xmlContent is set or is found on the last
 * stored document. PDFperMail attaches that PDF to a mail popup whose recipients and subject come
 * from the guest, booking and invoice tables. Callers fill the content through LoadWordFile,
 * LoadFile or getTextControl, and may add recipients and XML before the user acts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;

namespace myAccomodation
{
    public class SchriftverkehrEditor : Form
    {
        private DateTime dtStart = DateTime.MinValue;

        /// <summary>
        /// Storage access for correspondence records. It is built in the constructor and rebuilt in
        /// pdfErstellen, and in both places the second argument is true only when parameter
        /// usedokdb has the value "ja".
        /// </summary>
        private SchriftverkehrBean svBean;

        /// <summary>
        /// The record being edited, never null after construction. Save updates its predecessor id,
        /// change stamp and bytes. The PDF name, mail subject and lookups read Art, Id, GastId,
        /// RefId and RefId2 from it.
        /// </summary>
        private SchriftverkehrStruct ssData;

        /// <summary>
        /// Set by LoadWordFile from the name the control reports as loaded, and shown as the window
        /// title.
        /// </summary>
        private String fileName = "";

        private String fileNamePattern = "";

        private String defaultPath = "";

        private DocumentHandling dh;

        private database m_db;

        private MainForm m_mf;

        /// <summary>
        /// Set by every Changed event of the text control and cleared by a Save that succeeds;
        /// while it is set, closing the form asks whether to save.
        /// </summary>
        public bool bDirty = false;

        /// <summary>
        /// Addresses added by addEmailEmpfaenger. PDFperMail adds each one as a To recipient before
        /// the guest's own address, so an address given twice is added twice.
        /// </summary>
        private List<string> listEmpfaenger = new List<string>();

        /// <summary>
        /// Invoice XML to embed as factur-x.xml. When it is null, pdfErstellen looks it up on the
        /// last stored document and keeps what it finds here for later calls.
        /// </summary>
        public byte[] xmlContent = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private TXTextControl.RulerBar rulerBar1;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBar2;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnSpeichern;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator2;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnDrucken;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnBeenden;
        private TXTextControl.TextControl textControl1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab ribbonPageLayoutTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab ribbonInsertTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonViewTab ribbonViewTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab ribbonFormattingTab1;
        private TXTextControl.Windows.Forms.Ribbon.Ribbon ribbon1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnPDFErstellen;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator3;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator4;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnPDFPerMail;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnDrucken;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnPDFErstellen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnPDFperMail;
        private System.Windows.Forms.ToolStripButton tsbtnSpeichern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;

        public SchriftverkehrEditor(database db, MainForm mf, SchriftverkehrStruct ss)
        {
            InitializeComponent();

            m_db = db;
            m_mf = mf;

            ParameterStruct mppar = new ParameterBean(m_db).get("usedokdb");

            // The comparison is exact and case-sensitive, so a missing parameter or any value
            // other than "ja" selects false.
            if (mppar != null && mppar.Wert.Equals("ja"))
            {
                svBean = new SchriftverkehrBean(m_db, true);
            }
            else
            {
                svBean = new SchriftverkehrBean(m_db, false);
            }
            // A null argument starts a new, empty record, so Save later finds no stored bytes to
            // compare against.
            if (ss != null)
            {
                ssData = ss;
            }
            else
            {
                ssData = new SchriftverkehrStruct();
            }

            dh = new DocumentHandling(this.textControl1, this);

            // InitializeComponent already sets the two rulers; the status bar link is made only
            // here.
            this.textControl1.StatusBar = this.statusBar1;
            this.textControl1.RulerBar = this.rulerBar1;
            this.textControl1.VerticalRulerBar = this.rulerBar2;

            // Schaltflächen-Click-Handler definieren
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            // Only these three ribbon buttons are hooked here, while InitializeComponent hooks the
            // PDF and tool-strip buttons; hooking one button in both places would run its action
            // twice per click.
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);
        }

        public void addEmailEmpfaenger(string sEMail)
        {
            // No check is made here for empty or repeated addresses.
            listEmpfaenger.Add(sEMail);
        }

        public string DefaultPath
        {
            get { return this.defaultPath; }
            set { this.defaultPath = value; }
        }

        public string FilenamePattern
        {
            get { return this.fileNamePattern; }
            set { this.fileNamePattern = value; }
        }

        /// <summary>
        /// Dokument-Behandlung-Klasse zurückgeben
        /// </summary>
        /// <returns>DocumentHandling</returns>
        public DocumentHandling getDocumentHandling()
        {
            return dh;
        }

        private void btnBeenden_Click(object sender, System.EventArgs e)
        {
            // Closing runs SchriftverkehrEditor_FormClosing, which offers to save while bDirty is
            // set.
            this.Close();
        }

        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Returns false when the version could not be stored, after telling the user.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Dokument speichern
                int iPrevDocId = this.ssData.Id;
                // These stamps are set on every call, before the comparison, so they stay on
                // ssData even when nothing is written or the write fails. A new record carries the
                // old id as its predecessor.
                this.ssData.PreviousDocumentId = iPrevDocId;
                this.ssData.Lastchange = DateTime.Now;
                this.ssData.LastchangeUserId = m_mf.m_userinfo.Id;

                byte[] bdata = null;
                this.textControl1.Save(out bdata, BinaryStreamType.WordprocessingML);
                // Both byte arrays are decoded with Encoding.Default and compared as text rather
                // than byte by byte.
                string s1 = System.Text.Encoding.Default.GetString(this.ssData.DocData ?? new byte[0]);
                string s2 = System.Text.Encoding.Default.GetString(bdata);
                // A new version is written only when the serialized content differs from the
                // stored bytes, so saving an unchanged document writes and deletes nothing; a
                // record without bytes yet (a new document) is always written.
                if (!s1.Equals(s2))
                {
                    byte[] bStored = this.ssData.DocData;
                    this.ssData.DocData = bdata;
                    if (!svBean.save(ssData))
                    {
                        // The record gets the stored bytes back and the flag stays set, so saving
                        // again writes this version and closing still asks.
                        this.ssData.DocData = bStored;
                        MessageBox.Show("Fehler beim Speichern des Schriftverkehrs: " + svBean.LastError);
                        return false;
                    }
                    else
                    {
                        // The old record is deleted only after the new one is stored, and only
                        // when its id was positive; an id of zero or below has nothing to remove.
                        if (iPrevDocId > 0)
                        {
                            svBean.delete(iPrevDocId);
                        }
                    }
                }

                // The flag is cleared once the version is written or the content is unchanged, so
                // closing afterwards does not prompt again.
                bDirty = false;
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern des Schriftverkehrs: " + ex.Message);
                return false;
            }
        }


        private void btnDrucken_Click(object sender, System.EventArgs e)
        {
            // The print job name is the prefix plus the current window title, which LoadWordFile
            // or setTitel set.
            this.textControl1.Print("myAccomodation-" + this.Text);
        }

        public TextControl getTextControl()
        {
            return this.textControl1;
        }

        /// <summary>
        /// Shows an open dialog filtered to one extension and loads the chosen file by that
        /// extension: doc and dot as MSWord, docx and dotx as WordprocessingML. With any other
        /// extension, or on cancel, the control keeps its content. Unlike LoadWordFile, this leaves
        /// fileName and the title unchanged. Example: description "Word", wildcard "" and extension
        /// "docx" give the filter "Word | *.docx".
        /// </summary>
        public void LoadFile(string sFolder, string sExtensionDesc, string sExtension, string sWildcard)
        {
            this.openFileDialog1.InitialDirectory = sFolder;
            this.openFileDialog1.Filter = sExtensionDesc + " | " + sWildcard + "*." + sExtension;
            if (openFileDialog1.ShowDialog()== DialogResult.OK)
            {
                if (sExtension.Equals("doc") || sExtension.Equals("dot"))
                {
                    this.textControl1.Load(openFileDialog1.FileName, TXTextControl.StreamType.MSWord);
                }
                else if (sExtension.Equals("docx")|| sExtension.Equals("dotx"))
                {
                    this.textControl1.Load(openFileDialog1.FileName, TXTextControl.StreamType.WordprocessingML);
                }
            }
        }

        /// <summary>
        /// Loads an existing file into the control and returns the settings the load filled in, or
        /// returns null after a message when the file does not exist. Only a name ending in ".dot"
        /// is read as MSWord; every other name, including ".doc", is read as WordprocessingML. The
        /// loaded file name becomes fileName and the window title.
        /// </summary>
        public TXTextControl.LoadSettings LoadWordFile(string sFile)
        {
            LoadSettings ls = null;
            if (System.IO.File.Exists(sFile))
            {
                ls = new LoadSettings();
                if (sFile.EndsWith(".dot"))
                {
                    this.textControl1.Load(sFile, TXTextControl.StreamType.MSWord, ls);
                }
                else
                {
                    this.textControl1.Load(sFile, TXTextControl.StreamType.WordprocessingML, ls);
                }

                this.fileName = ls.LoadedFile;

                this.setTitel(this.fileName);
            }
            else
            {
                MessageBox.Show("Datei " + sFile + " ist nicht vorhanden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            return ls;
        }
        

        public void setTitel(String sValue)
        {
            this.Text = sValue;
        }

        private void textControl1_Changed(object sender, System.EventArgs e)
        {
            this.bDirty = true;
        }

        private void SchriftverkehrEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler prompts only when bDirty is set. It never sets e.Cancel and does not
            // check what Save returns, so the form closes once the user answers, whether or not
            // the save worked.
            if (bDirty)
            {
                if (MessageBox.Show("Soll die Änderungen gespeichert werden?", "Speichern", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Save();
                }
            }
        }

        private void btnPDFErstellen_Click(object sender, EventArgs e)
        {
            this.DoPdfErstellen();
        }

        private void DoPdfErstellen()
        {
            String sPdf = this.pdfErstellen();
            // pdfErstellen returns an empty string when saving or writing failed, and it has
            // already told the user, so only a success gets a message here.
            if (sPdf.Length > 0)
            {
                MessageBox.Show("PDF wurde unter " + sPdf + " gespeichert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Returns the full path of the written PDF, or an empty string when saving failed or the
        /// PDF could not be written.
        /// </summary>
        private String pdfErstellen()
        {

            // Saving first makes the PDF reflect the stored version and makes ssData.Id current,
            // which the file name uses; when saving fails, no PDF is written.
            if (!Save())
            {
                return "";
            }

            bool bXml = false;
            SchriftverkehrStruct ssLast = null;
            // A value already in xmlContent, set by a caller or cached by an earlier call, skips
            // the database lookup.
            if (this.xmlContent != null)
            {
                bXml = true;
            }
            else
            {
                // svBean is rebuilt with the same usedokdb rule as in the constructor before
                // reading the newest document for ssData.Id.
                ParameterStruct mppar = new ParameterBean(m_db).get("usedokdb");

                if (mppar != null && mppar.Wert.Equals("ja"))
                {
                    svBean = new SchriftverkehrBean(m_db, true);
                }
                else
                {
                    svBean = new SchriftverkehrBean(m_db, false);
                }
                ssLast = svBean.getLastDocument(this.ssData.Id);
                if (ssLast.XmlData != null)
                {
                    // The XML is copied into xmlContent, so later calls reuse it without querying
                    // the database.
                    this.xmlContent = ssLast.XmlData.ToArray();
                    bXml = true;
                }
            }
            string sPdf = "";

            String sPdfPath = "";

            // Prüfen auf defaultdir
            DefaultPath = m_mf.settings.sUserDir;
            // The pdfs subfolder is joined with exactly one backslash: "D:\data" and "D:\data\"
            // both give "D:\data\pdfs", which is created on first use.
            if (!DefaultPath.EndsWith("\\"))
            {
                sPdfPath = DefaultPath + "\\pdfs";
            }
            else
            {
                sPdfPath = DefaultPath + "pdfs";
            }
            if (!System.IO.Directory.Exists(sPdfPath))
            {
                System.IO.Directory.CreateDirectory(sPdfPath);
            }

            string fname = "";
            // Art picks the name stem: bb gives Buchungsbestaetigung, anf Anfrage, re Rechnung and
            // ang Angebot, and any other value leaves the stem empty. With Art "re" and Id 42 the
            // file is Rechnung_42.pdf; with an unknown Art it is "_42.pdf".
            if (this.ssData.Art.Equals("bb"))
            {
                fname = "Buchungsbestaetigung";
            }
            else if (this.ssData.Art.Equals("anf"))
            {
                fname = "Anfrage";
            }
            else if (this.ssData.Art.Equals("re"))
            {
                fname = "Rechnung";
            }
            else if (this.ssData.Art.Equals("ang"))
            {
                fname = "Angebot";
            }
            fname += string.Format("_{0}.pdf", this.ssData.Id);

            // ob hier ein Zugferd-PDF zu erstellen ist, prüfen
            if (bXml)
            {
                SaveSettings ss = new SaveSettings();

                // metadata.xml is read from the application folder, with a backslash added only
                // when sAppPath lacks one, and is passed with the XML bytes to the embedded file.
                string xmlMeta = System.IO.File.ReadAllText(m_mf.sAppPath + (m_mf.sAppPath.EndsWith("\\") ? "" : "\\") + "metadata.xml");

                // create an embedded file object
                EmbeddedFile file = new EmbeddedFile("factur-x.xml", this.xmlContent, xmlMeta);

                // set additional properties
                file.CreationDate = System.DateTime.Now;
                file.Description = "ZUGFeRD-Rechnung";
                file.Relationship = "Alternative";
                file.MIMEType = "application/xml";
                file.LastModificationDate = System.DateTime.Now;

                // add it to the array
                ss.EmbeddedFiles = new EmbeddedFile[] {file};

                try
                {
                    // With embedded XML the document is saved as PDF/A. sPdf is set only after the
                    // save returns, so a thrown error leaves it empty, and the message shows the
                    // full exception text.
                    this.textControl1.Save(sPdfPath + "\\" + fname, TXTextControl.StreamType.AdobePDFA, ss);
                    sPdf = sPdfPath + "\\" + fname;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("PDF konnte nicht erstellt werden, Fehler: " + ex.ToString(), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                try
                {
                    // Without XML a plain PDF is written, with the same error handling.
                    this.textControl1.Save(sPdfPath + "\\" + fname, TXTextControl.StreamType.AdobePDF);
                    sPdf = sPdfPath + "\\" + fname;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("PDF konnte nicht erstellt werden, Fehler: " + ex.ToString(), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            return sPdf;
        }

        private void btnPDFPerMail_Click(object sender, EventArgs e)
        {
            this.PDFperMail();
        }

        /// <summary>
        /// Builds a mail draft with the new PDF attached, then closes the editor once the popup
        /// call returns.
        /// </summary>
        private void PDFperMail()
        {
            // When saving fails, no mail is prepared.
            if (!Save())
            {
                return;
            }

            // pdfErstellen saves again. The first Save already stored the current bytes in
            // ssData.DocData, so this second call finds no difference and writes nothing unless
            // the text changed in between.
            String sPdf = this.pdfErstellen();

            MAPI m = new MAPI();

            m.AddAttachment(sPdf); //Path To Attachment

            if (listEmpfaenger != null && listEmpfaenger.Count > 0)
            {
                foreach (string sEmpf in listEmpfaenger)
                {
                    m.AddRecipientTo(sEmpf);
                }
            }

            GastdatenBean gb = new GastdatenBean(m_db);
            // The guest comes from ssData.GastId. When that guest is found, the subject depends on
            // Art, and the guest's address is added after the listed recipients when it is not
            // empty.
            GastdatenStruct gs = gb.getGast(this.ssData.GastId);
            String sSubject = "";
            if (gs != null)
            {
                if (ssData.Art.Equals("bb"))
                {
                    BuchungenBean bb = new BuchungenBean(m_db);
                    BelegungenBean belb = new BelegungenBean(m_db);
                    BuchungposBean bpb = new BuchungposBean(m_db);

                    // For a booking confirmation, the stay dates come from the occupancy of the
                    // first booking position; without positions the subject has no dates.
                    BuchungenStruct bs = bb.getBuchung(ssData.RefId);
                    List<BuchungposStruct> listBuchungspos = bpb.getBuchungposFromBuchungid(bs.Id);
                    if (listBuchungspos != null && listBuchungspos.Count > 0)
                    {
                        BelegungenStruct bls = belb.getBelegung(listBuchungspos[0].Belegungid);
                        sSubject = "Ihre Buchungsbestätigung für Ihren Aufenthalt vom " + bls.Von.ToShortDateString() + " bis " + bls.Bis.ToShortDateString()
                                            + " - " + gs.getGastname() + ", " + gs.Ort;
                    }
                    else
                    {
                        sSubject = "Ihre Buchungsbestätigung -" + gs.getGastname() + ", " + gs.Ort;
                    }
                }
                else if (ssData.Art.Equals("anf"))
                {
                    sSubject = "Ihre Anfrage  - " + gs.getGastname() + ", " + gs.Ort;
                }
                else if (ssData.Art.Equals("re"))
                {
                    RechkopfBean rkb = new RechkopfBean(m_db);
                    // The invoice header is looked up by RefId, RefId2 and the year of Lastchange;
                    // Save has just set Lastchange to now, so this is the current year. When the
                    // invoice names a guest that exists, that guest replaces the one from ssData
                    // for both the subject and the recipient address. The number appears as year,
                    // number and Ausfertigung joined by hyphens.
                    RechkopfStruct rks = rkb.getRechkopf(ssData.RefId, ssData.RefId2, this.ssData.Lastchange.Year);
                    if (rks != null)
                    {
                        if (rks.GastId > 0 && gb.getGast(rks.GastId) != null)
                        {
                            gs = gb.getGast(rks.GastId);
                        }
                        sSubject = "Ihre Rechnung Nr. " + rks.Rechjahr + "-" + rks.Rechnr + "-" + rks.Ausfertigung + "- " + gs.getGastname() + ", " + gs.Ort;
                    }
                    else
                    {
                        sSubject = "Ihre Rechnung - " + gs.getGastname() + ", " + gs.Ort;
                    }
                }
                else if (ssData.Art.Equals("ang"))
                {
                    sSubject = "Ihr Angebot  - " + gs.getGastname() + ", " + gs.Ort;
                }

                if (gs != null)
                {
                    if (gs.EMail.Length > 0)
                    {
                        m.AddRecipientTo(gs.EMail); //Recipient Address
                    }
                }
            }
            else if (ssData.Art.Equals("re"))
            {
                // When ssData has no guest but is an invoice, the invoice's guest supplies only
                // the subject and no address is added. Without such a guest the subject stays
                // empty.
                RechkopfBean rkb = new RechkopfBean(m_db);
                RechkopfStruct rks = rkb.getRechkopf(ssData.RefId, ssData.RefId2, this.ssData.Lastchange.Year);
                if (rks != null && rks.GastId > 0 && gb.getGast(rks.GastId) != null)
                {
                    gs = gb.getGast(rks.GastId);
                    sSubject = "Ihre Rechnung Nr. " + rks.Rechjahr + "-" + rks.Rechnr + "-" + rks.Ausfertigung + "- " + gs.getGastname() + ", " + gs.Ort;
                }

            }

            string sMessage = "";
            // The body is empty and the form handle is passed to the popup. Close then runs
            // FormClosing, and because the saves above cleared bDirty, no prompt appears.
            m.SendMailPopup(sSubject, sMessage, this.Handle);

            this.Close();
        }

        /// <summary>
        /// The tool-strip handlers repeat the ribbon actions: print, PDF, PDF by mail and save.
        /// </summary>
        private void tsbtnDrucken_Click(object sender, EventArgs e)
        {
            this.textControl1.Print("myAccomodation-" + this.Text);
        }

        private void tsbtnPDFErstellen_Click(object sender, EventArgs e)
        {
            this.DoPdfErstellen();
        }

        private void tsbtnPDFperMail_Click(object sender, EventArgs e)
        {
            this.PDFperMail();
        }

        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Disposes the designer container when disposing; the base form releases the controls it
        /// holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the ribbon menu entries in the order save, print, PDF,
        /// PDF by mail, close, and links textControl1 to ribbon1 and both rulers. It also hooks
        /// Changed, FormClosing and the PDF and tool-strip clicks, and adds a red tool-strip label
        /// warning that edits in the document do not change the data part of the e-invoice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchriftverkehrEditor));
            this.btnSpeichern = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator2 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnDrucken = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator1 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnBeenden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textControl1 = new TXTextControl.TextControl();
            this.ribbon1 = new TXTextControl.Windows.Forms.Ribbon.Ribbon();
            this.btnPDFErstellen = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator4 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnPDFPerMail = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator3 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.ribbonFormattingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab();
            this.ribbonViewTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonViewTab();
            this.ribbonInsertTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab();
            this.ribbonPageLayoutTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnDrucken = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPDFErstellen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPDFperMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ribbon1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeichern.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSpeichern.KeyTip = "";
            this.btnSpeichern.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.LargeIcon")));
            this.btnSpeichern.Location = new System.Drawing.Point(0, 0);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(191, 38);
            this.btnSpeichern.TabIndex = 0;
            this.btnSpeichern.Text = "Speichern";
            // 
            // ribbonSeperator2
            // 
            this.ribbonSeperator2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator2.Location = new System.Drawing.Point(0, 38);
            this.ribbonSeperator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator2.Name = "ribbonSeperator2";
            this.ribbonSeperator2.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator2.TabIndex = 0;
            this.ribbonSeperator2.TabStop = false;
            this.ribbonSeperator2.Text = "ribbonSeperator2";
            // 
            // btnDrucken
            // 
            this.btnDrucken.BackColor = System.Drawing.Color.Transparent;
            this.btnDrucken.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDrucken.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDrucken.KeyTip = "";
            this.btnDrucken.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnDrucken.LargeIcon")));
            this.btnDrucken.Location = new System.Drawing.Point(0, 43);
            this.btnDrucken.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(191, 38);
            this.btnDrucken.TabIndex = 0;
            this.btnDrucken.Text = "Drucken";
            // 
            // ribbonSeperator1
            // 
            this.ribbonSeperator1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator1.Location = new System.Drawing.Point(0, 81);
            this.ribbonSeperator1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator1.Name = "ribbonSeperator1";
            this.ribbonSeperator1.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator1.TabIndex = 0;
            this.ribbonSeperator1.TabStop = false;
            this.ribbonSeperator1.Text = "ribbonSeperator1";
            // 
            // btnBeenden
            // 
            this.btnBeenden.BackColor = System.Drawing.Color.Transparent;
            this.btnBeenden.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBeenden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBeenden.KeyTip = "";
            this.btnBeenden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnBeenden.LargeIcon")));
            this.btnBeenden.Location = new System.Drawing.Point(0, 172);
            this.btnBeenden.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(191, 38);
            this.btnBeenden.TabIndex = 0;
            this.btnBeenden.Text = "Beenden";
            // 
            // rulerBar1
            // 
            this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.rulerBar1.Location = new System.Drawing.Point(0, 118);
            this.rulerBar1.Name = "rulerBar1";
            this.rulerBar1.Size = new System.Drawing.Size(1065, 25);
            this.rulerBar1.TabIndex = 4;
            this.rulerBar1.Text = "rulerBar1";
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusBar1.Location = new System.Drawing.Point(0, 1339);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(1065, 22);
            this.statusBar1.TabIndex = 6;
            // 
            // rulerBar2
            // 
            this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Left;
            this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBar2.Location = new System.Drawing.Point(0, 143);
            this.rulerBar2.Name = "rulerBar2";
            this.rulerBar2.Size = new System.Drawing.Size(25, 1196);
            this.rulerBar2.TabIndex = 5;
            this.rulerBar2.Text = "rulerBar2";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textControl1
            // 
            this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl1.FormattingPrinter = "Standard";
            this.textControl1.Location = new System.Drawing.Point(25, 143);
            this.textControl1.Name = "textControl1";
            this.textControl1.Ribbon = this.ribbon1;
            this.textControl1.RulerBar = this.rulerBar1;
            this.textControl1.Size = new System.Drawing.Size(1040, 1196);
            this.textControl1.TabIndex = 8;
            this.textControl1.Text = "SchriftverkehrEditor";
            this.textControl1.UserNames = null;
            this.textControl1.VerticalRulerBar = this.rulerBar2;
            this.textControl1.Changed += new System.EventHandler(this.textControl1_Changed);
            // 
            // ribbon1
            // 
            this.ribbon1.ApplicationMenuItems.AddRange(new System.Windows.Forms.Control[] {
            this.btnSpeichern,
            this.ribbonSeperator2,
            this.btnDrucken,
            this.ribbonSeperator1,
            this.btnPDFErstellen,
            this.ribbonSeperator4,
            this.btnPDFPerMail,
            this.ribbonSeperator3,
            this.btnBeenden});
            this.ribbon1.Controls.Add(this.ribbonFormattingTab1);
            this.ribbon1.Controls.Add(this.ribbonViewTab1);
            this.ribbon1.Controls.Add(this.ribbonInsertTab1);
            this.ribbon1.Controls.Add(this.ribbonPageLayoutTab1);
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.HotTrack = true;
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.SelectedIndex = 1;
            this.ribbon1.Size = new System.Drawing.Size(1065, 118);
            this.ribbon1.TabIndex = 7;
            this.ribbon1.Text = "ribbon2";
            // 
            // btnPDFErstellen
            // 
            this.btnPDFErstellen.BackColor = System.Drawing.Color.Transparent;
            this.btnPDFErstellen.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPDFErstellen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPDFErstellen.KeyTip = "";
            this.btnPDFErstellen.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnPDFErstellen.LargeIcon")));
            this.btnPDFErstellen.Location = new System.Drawing.Point(0, 86);
            this.btnPDFErstellen.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnPDFErstellen.Name = "btnPDFErstellen";
            this.btnPDFErstellen.Size = new System.Drawing.Size(191, 38);
            this.btnPDFErstellen.TabIndex = 0;
            this.btnPDFErstellen.Text = "PDF erstellen";
            this.btnPDFErstellen.ToolTip.Title = "PDF erstellen";
            this.btnPDFErstellen.Click += new System.EventHandler(this.btnPDFErstellen_Click);
            // 
            // ribbonSeperator4
            // 
            this.ribbonSeperator4.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator4.Location = new System.Drawing.Point(0, 124);
            this.ribbonSeperator4.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator4.Name = "ribbonSeperator4";
            this.ribbonSeperator4.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator4.TabIndex = 1;
            this.ribbonSeperator4.TabStop = false;
            this.ribbonSeperator4.Text = "ribbonSeperator4";
            // 
            // btnPDFPerMail
            // 
            this.btnPDFPerMail.BackColor = System.Drawing.Color.Transparent;
            this.btnPDFPerMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPDFPerMail.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPDFPerMail.KeyTip = "";
            this.btnPDFPerMail.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnPDFPerMail.LargeIcon")));
            this.btnPDFPerMail.Location = new System.Drawing.Point(0, 129);
            this.btnPDFPerMail.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnPDFPerMail.Name = "btnPDFPerMail";
            this.btnPDFPerMail.Size = new System.Drawing.Size(191, 38);
            this.btnPDFPerMail.TabIndex = 2;
            this.btnPDFPerMail.Text = "PDF per EMail versenden";
            this.btnPDFPerMail.ToolTip.Title = "PDF erzeugen und per EMail versenden";
            this.btnPDFPerMail.Click += new System.EventHandler(this.btnPDFPerMail_Click);
            // 
            // ribbonSeperator3
            // 
            this.ribbonSeperator3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator3.Location = new System.Drawing.Point(0, 167);
            this.ribbonSeperator3.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator3.Name = "ribbonSeperator3";
            this.ribbonSeperator3.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator3.TabIndex = 0;
            this.ribbonSeperator3.TabStop = false;
            this.ribbonSeperator3.Text = "ribbonSeperator3";
            // 
            // ribbonFormattingTab1
            // 
            this.ribbonFormattingTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonFormattingTab1.Name = "ribbonFormattingTab1";
            this.ribbonFormattingTab1.Size = new System.Drawing.Size(1057, 90);
            this.ribbonFormattingTab1.TabIndex = 1;
            // 
            // ribbonViewTab1
            // 
            this.ribbonViewTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonViewTab1.Name = "ribbonViewTab1";
            this.ribbonViewTab1.Size = new System.Drawing.Size(1057, 90);
            this.ribbonViewTab1.TabIndex = 2;
            // 
            // ribbonInsertTab1
            // 
            this.ribbonInsertTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonInsertTab1.Name = "ribbonInsertTab1";
            this.ribbonInsertTab1.Size = new System.Drawing.Size(1057, 90);
            this.ribbonInsertTab1.TabIndex = 3;
            // 
            // ribbonPageLayoutTab1
            // 
            this.ribbonPageLayoutTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonPageLayoutTab1.Name = "ribbonPageLayoutTab1";
            this.ribbonPageLayoutTab1.Size = new System.Drawing.Size(1057, 90);
            this.ribbonPageLayoutTab1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDrucken,
            this.toolStripSeparator1,
            this.tsbtnPDFErstellen,
            this.toolStripSeparator2,
            this.tsbtnPDFperMail,
            this.toolStripSeparator4,
            this.tsbtnSpeichern,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(25, 143);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1040, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnDrucken
            // 
            this.tsbtnDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDrucken.Image")));
            this.tsbtnDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDrucken.Name = "tsbtnDrucken";
            this.tsbtnDrucken.Size = new System.Drawing.Size(71, 22);
            this.tsbtnDrucken.Text = "Drucken";
            this.tsbtnDrucken.Click += new System.EventHandler(this.tsbtnDrucken_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnPDFErstellen
            // 
            this.tsbtnPDFErstellen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPDFErstellen.Image")));
            this.tsbtnPDFErstellen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPDFErstellen.Name = "tsbtnPDFErstellen";
            this.tsbtnPDFErstellen.Size = new System.Drawing.Size(95, 22);
            this.tsbtnPDFErstellen.Text = "PDF erstellen";
            this.tsbtnPDFErstellen.Click += new System.EventHandler(this.tsbtnPDFErstellen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnPDFperMail
            // 
            this.tsbtnPDFperMail.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPDFperMail.Image")));
            this.tsbtnPDFperMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPDFperMail.Name = "tsbtnPDFperMail";
            this.tsbtnPDFperMail.Size = new System.Drawing.Size(100, 22);
            this.tsbtnPDFperMail.Text = "PDF per EMail";
            this.tsbtnPDFperMail.Click += new System.EventHandler(this.tsbtnPDFperMail_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSpeichern
            // 
            this.tsbtnSpeichern.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSpeichern.Image")));
            this.tsbtnSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSpeichern.Text = "Speichern";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(599, 22);
            this.toolStripLabel1.Text = "Achtung, Änderungen im untenstehenden Dokument haben keine Auswirkung auf den Datenteil der eRechnung!";
            // 
            // SchriftverkehrEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 1361);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.textControl1);
            this.Controls.Add(this.rulerBar2);
            this.Controls.Add(this.rulerBar1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ribbon1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SchriftverkehrEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schriftverkehr-Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchriftverkehrEditor_FormClosing);
            this.ribbon1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
