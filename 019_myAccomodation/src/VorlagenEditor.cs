/*
 * Provides a template editor form around a TX Text Control document, with a side panel of
 * placeholder variables read from the database. The constructor wires the application-menu buttons
 * and fills the panel from the variablen table. Clicking a panel entry inserts a $rubrik.variable$
 * placeholder at the selection. Loading sets fileName and the baseline text orgContent, and saving
 * picks the stream format from the file suffix and sets bSaved. Text changes clear bSaved, and
 * FormClosing compares the current text with orgContent to offer a save, keeping the form open if
 * that save does not complete.
 */
using System;
using System.Windows.Forms;
using DatabaseHandling;

namespace myAccomodation
{
    public partial class VorlagenEditor : Form
    {
        /// <summary>
        /// Path of the current document, set by loading or by the save dialogs and cleared by
        /// btnNeu_Click; when it is empty, Speichern falls back to the control's own save dialog.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// Suggested file name for the save dialogs; when it is non-empty, Speichern always asks
        /// for a path, even if fileName is already set.
        /// </summary>
        string fileNamePattern = "";
        /// <summary>
        /// Starting folder for both save dialogs.
        /// </summary>
        string defaultPath = "";
        /// <summary>
        /// Database handle passed to the constructor; here it is used only to read the variable
        /// list.
        /// </summary>
        database m_db;
        /// <summary>
        /// True after a save; textControl1_Changed resets it, and FormClosing offers to save only
        /// while it is false.
        /// </summary>
        bool bSaved = false;
        /// <summary>
        /// Plain text of the last loaded document, which FormClosing compares against; it starts
        /// empty, so a new document with any text counts as changed.
        /// </summary>
        string orgContent = "";

        public VorlagenEditor(database db)
        {
            InitializeComponent();

            m_db = db;

            // The designer does not attach statusBar1, so it is linked here once
            // InitializeComponent has created the controls.
            textControl1.StatusBar = statusBar1; // Statuszeile wird angeknüpft
            textControl1.RulerBar = this.rulerBar1;
            textControl1.VerticalRulerBar = this.rulerBar2;

            // The application-menu buttons get their Click handlers here instead of in
            // InitializeComponent.
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
            this.btnLaden.Click += new System.EventHandler(this.btnLaden_Click);
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            this.btnSpeichernUnter.Click += new System.EventHandler(this.btnSpeichernUnter_Click);
            this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);

            // Must run after m_db is assigned, because it queries the database straight away.
            fillVariablen();
        }

        void fillVariablen()
        {
            // Reads every row of variablen; check() guards an empty result, so the do-while body
            // runs only when a first row exists.
            FormDataHandler rowData = new FormDataHandler(m_db.dtrSelectSQL("select * from variablen"));
            if (rowData.check())
            {
                int iIndex = 0;
                int iIndex2 = 0;
                do
                {
                    // Maps the rubrik code to an explorer-bar group index in designer order: 0
                    // Allgemein, 1 Anfrage, 2 Angebot, 3 Buchungsbestätigung, 4 Rechnung, 5
                    // Mailing.
                    if (((string)rowData.get("rubrik")).Equals("cmn"))
                    {
                        iIndex = 0;
                    } else
                        if (((string)rowData.get("rubrik")).Equals("gast"))
                    {
                        iIndex = 1;
                    } else
                        if (((string)rowData.get("rubrik")).Equals("ang") || ((string)rowData.get("rubrik")).Equals("angzl"))
                    {
                        iIndex = 2;
                    } else
                        if (((string)rowData.get("rubrik")).Equals("bb") || ((string)rowData.get("rubrik")).Equals("bp") || ((string)rowData.get("rubrik")).Equals("bpd"))
                    {
                        // Booking codes are also listed under Mailing: a row with rubrik "bp"
                        // becomes one item in group 3 and a second one in group 5.
                        iIndex = 3;
                        iIndex2 = 5;
                    } else
                        if (((string)rowData.get("rubrik")).Equals("re") || ((string)rowData.get("rubrik")).Equals("rp"))
                    {
                        iIndex = 4;
                    }

                    addItem(iIndex, (string)rowData.get("variable"), (string)rowData.get("rubrik"), (string)rowData.get("bezeichner"));
                    if (iIndex2 > 0 )
                    {
                        addItem(iIndex2, (string)rowData.get("variable"), (string)rowData.get("rubrik"), (string)rowData.get("bezeichner"));
                        // Reset so that the next row goes to Mailing only if it matches a booking
                        // code too.
                        iIndex2 = 0;
                    }
                } while (rowData.next());
            }
        }

        /// <summary>
        /// Builds one clickable entry whose caption "rubrik.bezeichner" is only for display, while
        /// the VarStruct in Tag carries the values used for insertion; dGroup must index one of the
        /// six designer groups.
        /// </summary>
        void addItem(int dGroup, string sValue, string sRubrik, string sBezeichner)
        {
            Janus.Windows.ExplorerBar.ExplorerBarItem item = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            item.Text = sRubrik + "." + sBezeichner;

            VarStruct varValue = new VarStruct(sRubrik, sValue);

            item.Tag = varValue;

            explorerBarVariablen.Groups[dGroup].Items.Add(item);

        }

        public string Filename
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string DefaultPath
        {
            get { return defaultPath; }
            set { defaultPath = value; }
        }

        public string FilenamePattern
        {
            get { return fileNamePattern; }
            set { fileNamePattern = value; }
        }

        /// <summary>
        /// The title also becomes part of the print job name in btnDrucken_Click.
        /// </summary>
        public void setTitel(string sValue)
        {
            this.Text = sValue;
        }

        public TXTextControl.TextControl getTextControl()
        {
            return this.textControl1;
        }

        /// <summary>
        /// Loads a template from a given path, unlike btnLaden_Click, where the user picks the
        /// file. It refreshes fileName, the title and orgContent so that closing without edits does
        /// not prompt. It returns the settings so the caller can inspect the result.
        /// </summary>
        public TXTextControl.LoadSettings LoadWordFile(string sFile)
        {           
            TXTextControl.LoadSettings oSettings = new TXTextControl.LoadSettings();
            // Only a ".dot" suffix loads the binary Word format, as in SchriftverkehrEditor, which
            // renders the templates; ".dotx" does not end in ".dot" and is read as WordprocessingML.
            if ( sFile.EndsWith(".dot"))
            {
                textControl1.Load(sFile, TXTextControl.StreamType.MSWord, oSettings);
            } else
            {
                textControl1.Load(sFile, TXTextControl.StreamType.WordprocessingML, oSettings);
            }
            // LoadedFile holds the path the control actually read.
            fileName = oSettings.LoadedFile;
            setTitel(fileName);
            orgContent = textControl1.Text;
            return oSettings;
        }

        private void btnBeenden_Click(object sender, System.EventArgs e)
        {
            // Schließt den Editor
            this.Close();
        }

        private void btnNeu_Click(Object sender, System.EventArgs e)
        {
            // Setzt den Inhalt der Textkontrolle zurück.
            this.textControl1.ResetText();                        
            // orgContent and bSaved stay as they are, so on closing the reset text is compared
            // with the previously loaded content.
            fileName = "";
        }

        private void btnLaden_Click(Object sender, System.EventArgs e)
        {
            TXTextControl.LoadSettings oSettings = new TXTextControl.LoadSettings();
            // No path is passed, so the chosen file's path comes back in LoadedFile; the combined
            // flags accept WordprocessingML and the internal format.
            textControl1.Load(TXTextControl.StreamType.WordprocessingML | TXTextControl.StreamType.InternalUnicodeFormat, oSettings);
            fileName = oSettings.LoadedFile;
            setTitel(fileName);
            orgContent = textControl1.Text;
        }


        /// <summary>
        /// Unlike Speichern, this always shows the dialog and never asks about embedding images;
        /// cancelling returns before bSaved changes.
        /// </summary>
        private void btnSpeichernUnter_Click(Object sender, System.EventArgs e)
        {
            // Speichert den aktuellen Inhalt der Textkontrolle in eine Datei.  
            
            saveFileDialog1.CheckPathExists = true;

            // Initialpath setzen
            saveFileDialog1.InitialDirectory = defaultPath;

            // Defaultextension setzen 
            saveFileDialog1.DefaultExt = ".dotx";

            // Filter zum darstellen der Dateien mit unterschiedlichen Endungen
            saveFileDialog1.Filter = "Word Vorlagen | *.dotx";

            // Defaultname zum Speichern bei als Vorlagen
            saveFileDialog1.FileName = fileNamePattern;

            // ermittelt/setzt den Pfad der Datei
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                fileName = saveFileDialog1.FileName;
            }
            else
            {
                return;
            }

            // Den Standard WordprocessingML Datentypen verwenden.
            // Bei einem leeren Dokumentenname den Standarddialog mit den entsprechenden Dateitypen zur Auswahl anzeigen.

            if (fileName.Length > 0)
            {
                // A ".doc" name is written in the internal Unicode format, and ".dot" in the
                // binary Word format.
                if (fileName.EndsWith(".doc"))
                {
                    this.textControl1.Save(fileName, TXTextControl.StreamType.InternalUnicodeFormat);
                    bSaved = true;
                }
                else
                {
                    this.textControl1.Save(fileName,
                                            fileName.EndsWith(".dot") ? TXTextControl.StreamType.MSWord : TXTextControl.StreamType.WordprocessingML);
                    bSaved = true;
                }
            }
            else
            {
                textControl1.Save(TXTextControl.StreamType.WordprocessingML | TXTextControl.StreamType.InternalUnicodeFormat);
                bSaved = true;
            }

            bSaved = true;

        }

        private void btnSpeichern_Click(Object sender, System.EventArgs e)
        {
            Speichern();
        }

        /// <summary>
        /// Shared by the Save button and FormClosing. FormClosing relies on bSaved staying
        /// unchanged when the user cancels, so each cancel path returns before the final
        /// assignment.
        /// </summary>
        void Speichern()
        {
            // With a pattern, the user picks the path on every save; without one, an existing
            // fileName is written directly with no dialog.
            if (fileNamePattern.Length > 0)
            {
                saveFileDialog1.CheckPathExists = true;

                // Initialpath setzen
                saveFileDialog1.InitialDirectory = defaultPath;

                // Defaultextension setzen 
                saveFileDialog1.DefaultExt = ".dotx";

                // Filter zum darstellen der Dateien mit unterschiedlichen Endungen
                saveFileDialog1.Filter = "Word Vorlagen | *.dotx";

                // Defaultname zum Speichern bei als Vorlagen
                saveFileDialog1.FileName = fileNamePattern;

                // ermittelt/setzt den Pfad der Datei
                DialogResult result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    fileName = saveFileDialog1.FileName;
                }
                else
                {
                    return;
                }
            }

            // Den Standard WordprocessingML Datentypen verwenden.
            // Bei einem leeren Dokumentenname den Standarddialog mit den entsprechenden Dateitypen zur Auswahl anzeigen.
            if (fileName.Length > 0)
            {
                // The question comes up only when the document has images: Yes stores every image
                // inside the file, and No stores only a reference to its file.
                if ( textControl1.Images.Count > 0 )
                {
                    if (MessageBox.Show("Sollen die Bilder im Dokument eingebettet werden? Bilder die nicht eingebettet wurden, werden auf anderen System im Dokument nicht angezeigt! Bei Vorlagen die für Mailings dienen müssen die Bilder unbedingt eingebettet werden!", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        foreach(TXTextControl.Image oImage in textControl1.Images)
                        {
                            oImage.SaveMode = TXTextControl.ImageSaveMode.SaveAsData;
                        }
                    } else
                    {
                        foreach (TXTextControl.Image oImage in textControl1.Images)
                        {
                            oImage.SaveMode = TXTextControl.ImageSaveMode.SaveAsFileReference;
                        }
                    }
                }

                // Only names ending in ".doc" use the internal format; ".dot" is written in the
                // Word format that LoadWordFile reads it with; ".dotx" and every other suffix are
                // written as WordprocessingML.
                if (fileName.EndsWith(".doc"))
                {
                    this.textControl1.Save(fileName, TXTextControl.StreamType.InternalUnicodeFormat);
                    bSaved = true;
                } else
                {
                    this.textControl1.Save(fileName,
                                    fileName.EndsWith(".dot") ? TXTextControl.StreamType.MSWord : TXTextControl.StreamType.WordprocessingML);
                    bSaved = true;
                }
            }
            else
            {
                // With no path known, the control's own save dialog picks one; SaveSettings
                // reports it in SavedFile, and an empty value means the user cancelled.
                TXTextControl.SaveSettings oSaveSettings = new TXTextControl.SaveSettings();
                textControl1.Save(TXTextControl.StreamType.WordprocessingML | TXTextControl.StreamType.InternalUnicodeFormat, oSaveSettings);
                if (String.IsNullOrEmpty(oSaveSettings.SavedFile))
                    return;
            }

            bSaved = true;

        }

        /// <summary>
        /// The job name is the title with a prefix, so the title "Editor" prints as
        /// "myAccomodation-Editor".
        /// </summary>
        private void btnDrucken_Click(Object sender, System.EventArgs e)
        {
            // Druckt den aktuellen Inhalt des TX Texcontrol aus
            this.textControl1.Print("myAccomodation-" + this.Text);
        }

        /// <summary>
        /// Replaces the current selection with the placeholder, or inserts it at the caret; for
        /// rubrik "re" the text is "$re." plus the tag's sVariable plus "$". Update repaints the
        /// control.
        /// </summary>
        private void explorerBarVariablen_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
        {
            textControl1.Selection.Text = "$" + ((VarStruct)e.Item.Tag).sRubrik + "." + ((VarStruct)e.Item.Tag).sVariable + "$";
            textControl1.Update();
         }

        /// <summary>
        /// Prompts only when nothing was saved since the last change and the plain text differs
        /// from orgContent, so formatting-only edits never prompt. Answering No closes without
        /// saving; after Yes, a cancelled save keeps the form open.
        /// </summary>
        private void VorlagenEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( !bSaved)
                if (!orgContent.Equals(textControl1.Text))
                    if (MessageBox.Show("Sollen die Änderungen gespeichert werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        Speichern();
                        if (!bSaved)
                            e.Cancel = true;
                    }
        }

        /// <summary>
        /// Wired in InitializeComponent; every edit, including an inserted placeholder, marks the
        /// document as unsaved.
        /// </summary>
        private void textControl1_Changed(object sender, EventArgs e)
        {
            bSaved = false;
        }
    }
}
