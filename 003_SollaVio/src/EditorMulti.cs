/*
 * An MDI main window that hosts several EditorChild documents and shares one ribbon, status bar
 * and pair of ruler bars among them. New gives each child a numeric id from dCnt and registers it
 * under that id in three hashtables: the child itself, its application-menu button, and its
 * toolstrip button with a separator. ed1 is the active child, and the load, save and print
 * handlers act only on it. The ribbon is attached to one child at a time through setRibbon.
 * Clicking a menu or toolstrip entry makes that child active, and DocumentClosing removes a
 * child's entries and picks another child to be active.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using TXTextControl.Windows.Forms;
using TXTextControl.Windows.Forms.Ribbon;



namespace SollaVio
{
    /// <summary>
    /// Main window hosting several editor documents.
    /// </summary>
    public class EditorMulti : System.Windows.Forms.Form
    {

        #region Member Variables
        /// <summary>
        /// Maps document id to its EditorChild; New adds entries and DocumentClosing removes them.
        /// </summary>
        Hashtable editors = new Hashtable();
        /// <summary>
        /// Maps document id to the RibbonButton that New puts in the application menu's help pane.
        /// </summary>
        Hashtable ribbons = new Hashtable();
        /// <summary>
        /// Maps document id to a DocumentItems pair holding that document's toolstrip button and
        /// separator.
        /// </summary>
        Hashtable toolstrips = new Hashtable();

        /// <summary>
        /// The active document; load, save, print and TitleChanged all read it.
        /// </summary>
        public EditorChild ed1 = null;

        /// <summary>
        /// Next document id; it starts at 1, so every id is positive, which lets ChangeToDocument
        /// treat 0 as "no document". It only ever grows, so ids are not reused.
        /// </summary>
        int dCnt = 1;
        #endregion

        #region Auto-Generated Variables
        private RibbonButton btnNeu;
        private TXTextControl.Windows.Forms.Ribbon.Ribbon ribbon1;
        private RibbonFormattingTab ribbonFormattingTab1;
        private RibbonViewTab ribbonViewTab1;
        private RibbonPageLayoutTab ribbonPageLayoutTab1;
        private RibbonInsertTab ribbonInsertTab1;
        private RibbonGroup ribbonGroup1;
        private System.Windows.Forms.Control control1;
        private System.Windows.Forms.Control control2;
        private RibbonGroup ribbonGroup2;
        private RibbonSeperator ribbonSeperator1;
        private RibbonButton btnLaden;
        private RibbonButton btnSpeichern;
        private RibbonButton btnSpeichernUnter;
        private RibbonSeperator ribbonSeperator2;
        private RibbonButton btnDrucken;
        private RibbonSeperator ribbonSeperator3;
        private RibbonButton btnBeenden;
        public System.Windows.Forms.ToolStrip tsDokumente;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBarH;
        private TXTextControl.RulerBar rulerBarV;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public EditorMulti()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the buttons are created
            // there.
            btnBeenden.Click += new EventHandler(btnBeenden_Click);
            btnNeu.Click += new EventHandler(btnNeu_Click);
            btnLaden.Click += new EventHandler(btnLaden_Click);
            btnSpeichern.Click += new EventHandler(btnSpeichern_Click);
            btnSpeichernUnter.Click += new EventHandler(btnSpeichernUnter_Click);
            btnDrucken.Click += new EventHandler(btnDrucken_Click);

        }

        public void setTitel(string sTitle)
        {
            this.Text = sTitle;
        }

        /// <summary>
        /// Generates a new document and displays it
        /// </summary>
        private void EditorMulti_Load(object sender, System.EventArgs e)
        {
            // Opening the window always creates a first document, so ed1 is set before any button
            // is used.
            New();
        }


        /// <summary>
        /// Takes the id of the closing child. Its editors entry is removed first, so the loop below
        /// can only choose a remaining child; Hashtable order is unspecified, so the new active
        /// child is whichever the enumeration yields first. With no children left, ed1 keeps its
        /// old reference.
        /// </summary>
        public void DocumentClosing(int id)
        {
            editors.Remove(id);
            if (ed1 != null && ed1.Id == id)
            {
                foreach (DictionaryEntry de in editors)
                {
                    ed1 = (SollaVio.EditorChild)de.Value;
                    ed1.setRibbon(ribbon1);
                    ed1.BringToFront();
                    break;
                }
            }
            // Removes the document's menu button and both toolstrip items; the lookups use the id
            // before those tables are touched.
            ribbon1.ApplicationMenuHelpPaneItems.Remove((RibbonButton)ribbons[id]);
            tsDokumente.Items.Remove(((DocumentItems)toolstrips[id]).tsiContent);
            tsDokumente.Items.Remove(((DocumentItems)toolstrips[id]).tsiSeparator);
        }

        #region eventhandler file button events
        private void ChangeToDocument(object sender, System.EventArgs e)
        {
            int id = 0;
            // Tells the sender apart by its full type name; the Tag on either kind holds the boxed
            // int id set in New. Any other sender leaves id at 0 and nothing changes.
            if (sender.GetType().ToString().Equals("TXTextControl.Windows.Forms.Ribbon.RibbonButton"))
            {
                RibbonButton rb=(RibbonButton)sender;
                id = (int)rb.Tag;
            }
            else if (sender.GetType().ToString().Equals("System.Windows.Forms.ToolStripButton"))
            {
                ToolStripItem tsb = (ToolStripItem)sender;
                id = (int)tsb.Tag;
            }

            if(id > 0)
            {
                // Detaches the ribbon from every child before attaching it to the chosen one, so
                // only one child is bound to it.
                foreach (DictionaryEntry de in editors)
                {
                    ((SollaVio.EditorChild)de.Value).setRibbon(null);
                }
                ed1 = (SollaVio.EditorChild)editors[id];
                ed1.setRibbon(ribbon1);
                ed1.BringToFront();
            }
        }

        private void btnNeu_Click(object sender, System.EventArgs e)
        {
            New();
        }

        private void New()
        {
            // The child gets this form and its id; the same id is the key in all three hashtables.
            ed1 = new EditorChild(this, dCnt);
            // TitleChanged keeps the toolstrip label in step with the child's text.
            ed1.TextChanged += new EventHandler(TitleChanged);
            ed1.setRibbon(ribbon1);
            ed1.setStatusBar(statusBar1);
            ed1.setRulerBarH(rulerBarH);
            ed1.setRulerBarV(rulerBarV);

            ed1.MdiParent = this;

            RibbonButton rb = new RibbonButton();
            // Every menu button shows the same text; only the Tag tells documents apart.
            rb.Text = "Dokument";
            rb.Tag = dCnt;
            rb.Click += new EventHandler(ChangeToDocument);
            ribbon1.ApplicationMenuHelpPaneItems.Add(rb);
            ribbons.Add(dCnt, rb);
            // For dCnt 3 the toolstrip button reads "Dokument3".
            ToolStripItem tsb = tsDokumente.Items.Add(String.Format("Dokument{0}",dCnt));
            tsb.Tag = dCnt;
            tsb.Click += new EventHandler(ChangeToDocument);
            // Each document adds exactly two toolstrip items, which getCntEditors relies on.
            ToolStripItem tsSep = new ToolStripSeparator();
            tsDokumente.Items.Add(tsSep);
            toolstrips.Add(dCnt, new DocumentItems(tsb, tsSep));

            ed1.Id = dCnt;
            ed1.Show();

            // Post-increment stores the child under the current id and then advances it: the first
            // call stores at 1 and leaves dCnt at 2.
            editors.Add(dCnt++, ed1);
        }

        private void btnBeenden_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnLaden_Click(object sender, System.EventArgs e)
        {

            // Creates a document if none is open, so the file has an ed1 to load into; otherwise
            // it replaces the active document's content.
            if (editors.Count == 0)
            {
                New();
            }

            openFileDialog1.Filter = "doc Dateien (*.doc;*.dot;*.docx;*.dotx)|*.doc;*.dot;*.docx;*.dotx|Alle Dateien (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The check is case-sensitive and has no dot: "a.dot" loads as MSWord, while
                // "a.docx" and "A.DOC" fall to the Office Open XML branch.
                if(openFileDialog1.FileName.EndsWith("doc") || openFileDialog1.FileName.EndsWith("dot"))
                    ed1.TextControl.Load(openFileDialog1.FileName, TXTextControl.StreamType.MSWord);
                else
                    ed1.TextControl.Load(openFileDialog1.FileName, TXTextControl.StreamType.OfficeOpenXML);
                // The stored name lets Speichern save back to the same file without a dialog.
                ed1.Filename = openFileDialog1.FileName;
                ed1.setTitel(ed1.Filename);
            }
        }

        private void btnSpeichernUnter_Click(object sender, EventArgs e)
        {
            string destination = "";

            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.DefaultExt = ".dotx";
            saveFileDialog1.Filter = "doc Dateien (*.doc;*.dot;*.docx;*.dotx)|*.doc;*.dot;*.docx;*.dotx|Alle Dateien (*.*)|*.*";

            // Cancelling returns without touching the document.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                destination = saveFileDialog1.FileName;
            }
            else
                return;

            if (destination.Length > 0)
            {
                TXTextControl.SaveSettings ss = new TXTextControl.SaveSettings();
                // Written as Office Open XML whatever extension the chosen name has.
                ed1.TextControl.Save(destination, TXTextControl.StreamType.OfficeOpenXML, ss);

                ed1.Filename = destination;
                ed1.setTitel(ed1.Filename);
            }
        }


        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            TXTextControl.SaveSettings ss = new TXTextControl.SaveSettings();

            // An empty Filename means the document has no file yet.
            if (ed1.Filename.Length > 0)
            {
                // The dot in the suffix keeps ".docx" out of the MSWord branch.
                if(ed1.Filename.EndsWith(".doc") || ed1.Filename.EndsWith(".dot"))
                    ed1.TextControl.Save(ed1.Filename, TXTextControl.StreamType.MSWord, ss);
                else
                    ed1.TextControl.Save(ed1.Filename, TXTextControl.StreamType.OfficeOpenXML, ss);
            }
            else
            {
                // The path-less overload, with both formats combined as flags, leaves the path
                // choice to the control, which reports it back in ss.SavedFile.
                ed1.TextControl.Save(TXTextControl.StreamType.OfficeOpenXML | TXTextControl.StreamType.MSWord, ss);
            }

            // Only a non-empty SavedFile updates the stored name and title, on both branches.
            if (!String.IsNullOrEmpty(ss.SavedFile))
            {
                ed1.Filename = ss.SavedFile;
                ed1.setTitel(ed1.Filename);
            }
        }

        private void btnDrucken_Click(object sender, EventArgs e)
        {
            // Prints the active document, passing an empty string as the document name.
            ed1.TextControl.Print("");
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Updates the toolstrip label of ed1, the active document, not of the sender; ed1.Id must
        /// still be a key in toolstrips.
        /// </summary>
        private void TitleChanged(System.Object sender, System.EventArgs e)
        {
            ((DocumentItems)toolstrips[ed1.Id]).tsiContent.Text = ed1.Text;
            // Resets the main window's title to a fixed text after each child title change.
            this.Text ="Editor Version 2.0";
        }
        #endregion

        #region public methods
        public int getCntEditors()
        {
            // Each document owns two toolstrip items, a button and a separator, so three documents
            // give six items and a result of 3.
            return tsDokumente.Items.Count / 2;
        }

        #endregion

        #region Vom Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        } // Dispose


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorMulti));
            this.btnNeu = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbon1 = new TXTextControl.Windows.Forms.Ribbon.Ribbon();
            this.ribbonSeperator1 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnLaden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.btnSpeichern = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.btnSpeichernUnter = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator2 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnDrucken = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator3 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnBeenden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonFormattingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab();
            this.ribbonViewTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonViewTab();
            this.ribbonPageLayoutTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab();
            this.ribbonInsertTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab();
            this.ribbonGroup1 = new TXTextControl.Windows.Forms.Ribbon.RibbonGroup();
            this.control1 = new System.Windows.Forms.Control();
            this.control2 = new System.Windows.Forms.Control();
            this.ribbonGroup2 = new TXTextControl.Windows.Forms.Ribbon.RibbonGroup();
            this.tsDokumente = new System.Windows.Forms.ToolStrip();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.rulerBarH = new TXTextControl.RulerBar();
            this.rulerBarV = new TXTextControl.RulerBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ribbon1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNeu
            // 
            this.btnNeu.BackColor = System.Drawing.Color.Transparent;
            this.btnNeu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNeu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNeu.KeyTip = "";
            this.btnNeu.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnNeu.LargeIcon")));
            this.btnNeu.Location = new System.Drawing.Point(0, 0);
            this.btnNeu.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(191, 38);
            this.btnNeu.TabIndex = 0;
            this.btnNeu.Text = "Neu";
            // 
            // ribbon1
            // 
            this.ribbon1.ApplicationMenuItems.AddRange(new System.Windows.Forms.Control[] {
            this.btnNeu,
            this.ribbonSeperator1,
            this.btnLaden,
            this.btnSpeichern,
            this.btnSpeichernUnter,
            this.ribbonSeperator2,
            this.btnDrucken,
            this.ribbonSeperator3,
            this.btnBeenden});
            this.ribbon1.Controls.Add(this.ribbonFormattingTab1);
            this.ribbon1.Controls.Add(this.ribbonViewTab1);
            this.ribbon1.Controls.Add(this.ribbonPageLayoutTab1);
            this.ribbon1.Controls.Add(this.ribbonInsertTab1);
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.HotTrack = true;
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.SelectedIndex = 1;
            this.ribbon1.Size = new System.Drawing.Size(1232, 145);
            this.ribbon1.TabIndex = 1;
            // 
            // ribbonSeperator1
            // 
            this.ribbonSeperator1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator1.Location = new System.Drawing.Point(0, 0);
            this.ribbonSeperator1.Name = "ribbonSeperator1";
            this.ribbonSeperator1.Size = new System.Drawing.Size(0, 5);
            this.ribbonSeperator1.TabIndex = 0;
            this.ribbonSeperator1.TabStop = false;
            this.ribbonSeperator1.Text = "ribbonSeperator1";
            // 
            // btnLaden
            // 
            this.btnLaden.BackColor = System.Drawing.Color.Transparent;
            this.btnLaden.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLaden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnLaden.KeyTip = "";
            this.btnLaden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnLaden.LargeIcon")));
            this.btnLaden.Location = new System.Drawing.Point(0, 0);
            this.btnLaden.Name = "btnLaden";
            this.btnLaden.Size = new System.Drawing.Size(83, 38);
            this.btnLaden.TabIndex = 0;
            this.btnLaden.Text = "Laden";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeichern.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSpeichern.KeyTip = "";
            this.btnSpeichern.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.LargeIcon")));
            this.btnSpeichern.Location = new System.Drawing.Point(0, 0);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(103, 38);
            this.btnSpeichern.TabIndex = 0;
            this.btnSpeichern.Text = "Speichern";
            // 
            // btnSpeichernUnter
            // 
            this.btnSpeichernUnter.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeichernUnter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpeichernUnter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSpeichernUnter.KeyTip = "";
            this.btnSpeichernUnter.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichernUnter.LargeIcon")));
            this.btnSpeichernUnter.Location = new System.Drawing.Point(0, 0);
            this.btnSpeichernUnter.Name = "btnSpeichernUnter";
            this.btnSpeichernUnter.Size = new System.Drawing.Size(146, 38);
            this.btnSpeichernUnter.TabIndex = 0;
            this.btnSpeichernUnter.Text = "Speichern unter ...";
            // 
            // ribbonSeperator2
            // 
            this.ribbonSeperator2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator2.Location = new System.Drawing.Point(0, 0);
            this.ribbonSeperator2.Name = "ribbonSeperator2";
            this.ribbonSeperator2.Size = new System.Drawing.Size(0, 5);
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
            this.btnDrucken.Location = new System.Drawing.Point(0, 0);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(95, 38);
            this.btnDrucken.TabIndex = 0;
            this.btnDrucken.Text = "Drucken";
            // 
            // ribbonSeperator3
            // 
            this.ribbonSeperator3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator3.Location = new System.Drawing.Point(0, 0);
            this.ribbonSeperator3.Name = "ribbonSeperator3";
            this.ribbonSeperator3.Size = new System.Drawing.Size(0, 5);
            this.ribbonSeperator3.TabIndex = 0;
            this.ribbonSeperator3.TabStop = false;
            this.ribbonSeperator3.Text = "ribbonSeperator3";
            // 
            // btnBeenden
            // 
            this.btnBeenden.BackColor = System.Drawing.Color.Transparent;
            this.btnBeenden.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBeenden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBeenden.KeyTip = "";
            this.btnBeenden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnBeenden.LargeIcon")));
            this.btnBeenden.Location = new System.Drawing.Point(0, 0);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(97, 38);
            this.btnBeenden.TabIndex = 0;
            this.btnBeenden.Text = "Beenden";
            // 
            // ribbonFormattingTab1
            // 
            this.ribbonFormattingTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonFormattingTab1.Name = "ribbonFormattingTab1";
            this.ribbonFormattingTab1.Size = new System.Drawing.Size(1224, 117);
            this.ribbonFormattingTab1.TabIndex = 1;
            // 
            // ribbonViewTab1
            // 
            this.ribbonViewTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonViewTab1.Name = "ribbonViewTab1";
            this.ribbonViewTab1.Size = new System.Drawing.Size(1381, 117);
            this.ribbonViewTab1.TabIndex = 4;
            // 
            // ribbonPageLayoutTab1
            // 
            this.ribbonPageLayoutTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonPageLayoutTab1.Name = "ribbonPageLayoutTab1";
            this.ribbonPageLayoutTab1.Size = new System.Drawing.Size(1381, 117);
            this.ribbonPageLayoutTab1.TabIndex = 3;
            // 
            // ribbonInsertTab1
            // 
            this.ribbonInsertTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonInsertTab1.Name = "ribbonInsertTab1";
            this.ribbonInsertTab1.Size = new System.Drawing.Size(1381, 117);
            this.ribbonInsertTab1.TabIndex = 2;
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.AutoSize = true;
            this.ribbonGroup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ribbonGroup1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonGroup1.DialogBoxLauncher.ContextMenuStrip = null;
            this.ribbonGroup1.DialogBoxLauncher.Enabled = true;
            this.ribbonGroup1.DialogBoxLauncher.Visible = true;
            this.ribbonGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonGroup1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonGroup1.KeyTip = "";
            this.ribbonGroup1.Location = new System.Drawing.Point(0, 0);
            this.ribbonGroup1.MinimumSize = new System.Drawing.Size(32, 92);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.RowCount = 3;
            this.ribbonGroup1.ShowSeperator = true;
            this.ribbonGroup1.Size = new System.Drawing.Size(32, 92);
            this.ribbonGroup1.TabIndex = 0;
            // 
            // control1
            // 
            this.control1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.control1.Location = new System.Drawing.Point(0, 0);
            this.control1.Name = "control1";
            this.control1.Size = new System.Drawing.Size(0, 0);
            this.control1.TabIndex = 0;
            this.control1.Text = "Dokument1";
            // 
            // control2
            // 
            this.control2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.control2.Location = new System.Drawing.Point(0, 0);
            this.control2.Name = "control2";
            this.control2.Size = new System.Drawing.Size(0, 0);
            this.control2.TabIndex = 0;
            this.control2.Text = "control2";
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.AutoSize = true;
            this.ribbonGroup2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ribbonGroup2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonGroup2.DialogBoxLauncher.ContextMenuStrip = null;
            this.ribbonGroup2.DialogBoxLauncher.Enabled = true;
            this.ribbonGroup2.DialogBoxLauncher.Visible = true;
            this.ribbonGroup2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonGroup2.KeyTip = "";
            this.ribbonGroup2.Location = new System.Drawing.Point(0, 0);
            this.ribbonGroup2.Name = "ribbonGroup2";
            this.ribbonGroup2.RowCount = 3;
            this.ribbonGroup2.ShowSeperator = true;
            this.ribbonGroup2.Size = new System.Drawing.Size(32, 0);
            this.ribbonGroup2.TabIndex = 0;
            // 
            // tsDokumente
            // 
            this.tsDokumente.Location = new System.Drawing.Point(0, 145);
            this.tsDokumente.Name = "tsDokumente";
            this.tsDokumente.Size = new System.Drawing.Size(1232, 25);
            this.tsDokumente.TabIndex = 4;
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusBar1.Location = new System.Drawing.Point(0, 1320);
            this.statusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(1232, 22);
            this.statusBar1.TabIndex = 6;
            // 
            // rulerBarH
            // 
            this.rulerBarH.Dock = System.Windows.Forms.DockStyle.Top;
            this.rulerBarH.Location = new System.Drawing.Point(0, 170);
            this.rulerBarH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rulerBarH.Name = "rulerBarH";
            this.rulerBarH.Size = new System.Drawing.Size(1232, 25);
            this.rulerBarH.TabIndex = 7;
            this.rulerBarH.Text = "rulerBar1";
            // 
            // rulerBarV
            // 
            this.rulerBarV.Alignment = TXTextControl.RulerBarAlignment.Vertical;
            this.rulerBarV.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBarV.Location = new System.Drawing.Point(0, 195);
            this.rulerBarV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rulerBarV.Name = "rulerBarV";
            this.rulerBarV.Size = new System.Drawing.Size(25, 1125);
            this.rulerBarV.TabIndex = 8;
            this.rulerBarV.Text = "rulerBar2";
            // 
            // EditorMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 1342);
            this.Controls.Add(this.rulerBarV);
            this.Controls.Add(this.rulerBarH);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.tsDokumente);
            this.Controls.Add(this.ribbon1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EditorMulti";
            this.Text = "EditorMulti";
            this.Load += new System.EventHandler(this.EditorMulti_Load);
            this.ribbon1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
