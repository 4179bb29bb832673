/*
 * A form that moves correspondence rows from the standard "_Dok" database into numbered archive
 * databases and records each moved row in a central index table. The constructor derives the
 * "_Dok" connection from the main database's credentials, shows how many rows are waiting and
 * fills the target list from the stored "lastdokdb" parameter. Creating a new archive raises that
 * number, has the main form set up the database and then reloads the list. Archiving splits the
 * requested count into chunks of at most 100 rows. For each row it copies the row, writes the
 * index entry and deletes the original, then refreshes the waiting count.
 */
using DatabaseHandling;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace myAccomodation
{
    public class SchriftverkehrDBAendern : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only to create the next archive database through checkDokDBExists.
        /// </summary>
        private MainForm m_mf;
        /// <summary>
        /// Main database: supplies server, user, password and base name for the derived databases,
        /// and holds the parameter and index tables.
        /// </summary>
        private database m_db;

        /** Datenbank Schriftverkehr mit Standardnamen, aus welcher die Einträge archiviert werden sollen. */
        private database m_dbSchriftverkehr;

        /// <summary>
        /// Reads parameters from the main database; ps keeps the last "lastdokdb" entry fetched.
        /// </summary>
        private ParameterBean pb;
        private ParameterStruct ps;

        /** Letzter Index der Schriftverkehr-DB, z.B. <db>_Dok42 */
        private int lastdokdb;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDatenbanken;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.Button btnNeueDBAnlegen;
        private System.Windows.Forms.Button btnSchriftverkehrArchivieren;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelArchivierbareEintraege;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAnzahlEintraege;
        private ProgressBar progressBar1;

        /// <summary>
        /// InitializeComponent must run first, because setArchivierbareEintraege and fill write
        /// into controls it creates.
        /// </summary>
        public SchriftverkehrDBAendern(MainForm mf, database db)
        {
            InitializeComponent();

            m_db = db;
            pb = new ParameterBean(m_db);

            m_mf = mf;

            // Appends "_Dok" to the main name, so a main database "Hotel" gives "Hotel_Dok".
            m_dbSchriftverkehr = new database(db.Server, db.User, db.Pwd, db.DB + "_Dok");

            setArchivierbareEintraege();
            fill();
        }

        // Speichert die Anzahl der archivierbaren Einträge in die entsprechende Anzeige
        private void setArchivierbareEintraege()
        {
            dbfield[] anzahl = m_dbSchriftverkehr.aSelectSQL(String.Format("select count(*) from schriftverkehr"));

            // On a null or empty result the label keeps its "<Anzahl>" placeholder.
            if (anzahl != null && anzahl.Length > 0)
            {
                labelArchivierbareEintraege.Text = String.Format("{0}", anzahl[0].getValue());
            }
        }

        private void fill()
        {
            // If the parameter is missing, lastdokdb keeps its current value (0 on first use), so
            // the list stays empty.
            ps = pb.get("lastdokdb");

            if (ps != null)
            {
                lastdokdb = Int32.Parse(ps.Wert);
            }

            /** Lege Combo-Box cbDatenbanken mit den Schriftverkehr-Datenbanken an */
            cbDatenbanken.Items.Clear();

            /** Datenbankindex beginnt immer bei 1, somit von 1 bis lastdokdb gehen 
             * und zu den Namen immer noch '_Dok' dazufügen */
            for (int i = 1; i <= lastdokdb; i++)
            {
                // With main name "Hotel" and lastdokdb 3 this adds Hotel_Dok1, Hotel_Dok2 and
                // Hotel_Dok3, each carrying its index as the value.
                cbDatenbanken.Items.Add(new ComboValue(String.Format("{0}_Dok{1}", m_db.DB, i), i));
            }
        }

        private void btnNeueDBAnlegen_Click(object sender, EventArgs e)
        {
            panel1.Visible = true;
            labelHinweis.Text = "Datenbank wird angelegt...";
            // The handler blocks the UI thread, so Refresh is needed to paint the notice before
            // the work starts.
            panel1.Refresh();
            System.Threading.Thread.Sleep(1);

            // The counter is raised only in memory; fill then reloads it from the stored
            // parameter, so the list shows what is stored.
            lastdokdb++;

            /** Anlegen der nächsten Dok-Datenbank */
            if (m_mf.checkDokDBExists(lastdokdb))
            {
                // The message appears only when checkDokDBExists returns true.
                MessageBox.Show("Datenbank wurde angelegt!", "Datenbank angelegt", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            fill();

            panel1.Visible = false;
        }

        // Speichert Schriftverkehr aus Standard DB in neu ausgewählte archivierungs DB
        private void btnSchriftverkehrArchivieren_Click(object sender, EventArgs e)
        {
            // Without a target database or a count, the handler returns without any message.
            if (cbDatenbanken.SelectedItem == null)
                return;

            if (tbAnzahlEintraege.Text.Length == 0)
                return;

            int anzahl = 0;
            try
            {
                anzahl = Int32.Parse(tbAnzahlEintraege.Text);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                /** Zunächst muss der Eintrag in der Zentralen Schriftverkehrs-DB angelegt werden */
                SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_db);

                panel1.Visible = true;
                labelHinweis.Text = "Archivierung wird durchgeführt...";
                panel1.Refresh();
                System.Threading.Thread.Sleep(1);

                // Connects to the selected archive using the name that fill stored as the item's
                // Bezeichnung.
                database dbSch = new database(m_db.Server, m_db.User, m_db.Pwd, ((ComboValue)cbDatenbanken.SelectedItem).Bezeichnung);

                SchriftverkehrBean baseSchVerkehr = new SchriftverkehrBean(m_dbSchriftverkehr, false);
                SchriftverkehrBean archiveSchVerkehr = new SchriftverkehrBean(dbSch, false);

                /** Aufteilung der Anzahl in Teilmengen von je 100. Damit kann die progressBar
                 * entsprechend angesteuert werden */
                int[] anzahlenAdb = null;
                // Example: 250 gives an array of length 250/100+1 = 3, filled as {100, 100, 50}. A
                // count of 80 gives {80}.
                if (anzahl > 100)
                {
                    anzahlenAdb = new int[(anzahl / 100) + 1];
                    for (int i = 0; i < anzahlenAdb.Length; i++)
                    {
                        anzahlenAdb[i] = 0;
                    }
                    int count = 0;
                    while (anzahl > 0)
                    {
                        if (anzahl > 100)
                        {
                            anzahlenAdb[count++] = 100;
                            anzahl -= 100;
                        }
                        else
                        {
                            anzahlenAdb[count++] = anzahl;
                            anzahl = 0;
                        }
                    }
                } else
                {
                    anzahlenAdb = new int[] { anzahl };
                }

                /** Schleife für die Abarbeitung der maximal 100 Elementen der entsprechenden Teilmengen*/
                foreach (int rowcount in anzahlenAdb)
                {
                    // Progress Bar wird auf die Anzahl der Teilmenge gesetzt
                    progressBar1.Value = 0;
                    progressBar1.Step = 1;
                    // Maximum is reset for each chunk, so the bar restarts at every chunk of up to
                    // 100 rows.
                    progressBar1.Maximum = rowcount;
                    progressBar1.Minimum = 0;

                    /** Schriftverkehr Einträge nach Id geordnet, deshalb die ersten
                     * rowcount zum Archivieren heraussuchen */
                    FormDataHandler baseFDH = new FormDataHandler(m_dbSchriftverkehr.dtrSelectSQL(String.Format(
                        "select TOP({0}) * from schriftverkehr order by id asc", rowcount)));

                    // Processed rows are deleted from the standard database, so each chunk's TOP
                    // query ordered by id picks up the next oldest rows. A row that could not be
                    // archived stays and is selected again by the next chunk.
                    if (baseFDH.check())
                    {
                        // Walks the result set until next() reports no further row.
                        for (; ; )
                        {
                            /** Fülle StandardEintrag in Variable */
                            SchriftverkehrStruct schVerkehr = SchriftverkehrBean.fillFDH(baseFDH);

                            // The original is deleted only after both the archive copy and the
                            // index entry succeed, so a failure at either step leaves the row in
                            // the standard database.
                            if (archiveSchVerkehr.archivieren(schVerkehr))
                            {
                                /** Speichere Index Eintrag in ZentralDB Schriftverkehr-Tabelle */
                                SchriftverkehrIndexStruct si = new SchriftverkehrIndexStruct();

                                /** Status auf 0 (neu) setzen bei archivieren */
                                si.Status = 0;

                                // Stores the numeric index of the archive database, the value fill
                                // assigned to the item.
                                si.DokDB = ((ComboValue)cbDatenbanken.SelectedItem).Value;
                                si.Art = schVerkehr.Art;
                                si.DocType = schVerkehr.DocType;
                                si.DocId = schVerkehr.Id;
                                si.PrevDocId = schVerkehr.PreviousDocumentId;
                                si.GastId = schVerkehr.GastId;
                                si.RefId2 = schVerkehr.RefId2;
                                si.RefId = schVerkehr.RefId;
                                si.Lastchange = schVerkehr.Lastchange;
                                si.LastchangeUserId = schVerkehr.LastchangeUserId;

                                if (sib.save(si))
                                {
                                    /** Lösche Standard-DB Eintrag */
                                    baseSchVerkehr.deleteReal(schVerkehr);
                                }
                            }

                            // Progress Bar wird weitergesetzt
                            progressBar1.PerformStep();

                            // The bar advances for every row, whether it was archived or not.
                            if (!baseFDH.next())
                                break;
                        }
                    }
                    
                }
            }

            catch (Exception ex)
            {
                // Any exception ends the whole run; rows already moved stay in the archive.
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs after success or error, so the notice is hidden and the waiting count
                // always reflects what remains.
                panel1.Visible = false;
                setArchivierbareEintraege();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// panel1 overlaps the other controls and starts hidden; the handlers show it as a busy
        /// notice.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbDatenbanken = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHinweis = new System.Windows.Forms.Label();
            this.btnNeueDBAnlegen = new System.Windows.Forms.Button();
            this.btnSchriftverkehrArchivieren = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelArchivierbareEintraege = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAnzahlEintraege = new System.Windows.Forms.TextBox();
            this.progressBar1 = new ProgressBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Einträge archivieren in:";
            // 
            // cbDatenbanken
            // 
            this.cbDatenbanken.FormattingEnabled = true;
            this.cbDatenbanken.Location = new System.Drawing.Point(224, 90);
            this.cbDatenbanken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDatenbanken.Name = "cbDatenbanken";
            this.cbDatenbanken.Size = new System.Drawing.Size(297, 29);
            this.cbDatenbanken.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelHinweis);
            this.panel1.Location = new System.Drawing.Point(43, 58);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 84);
            this.panel1.TabIndex = 9;
            this.panel1.Visible = false;
            // 
            // labelHinweis
            // 
            this.labelHinweis.AutoSize = true;
            this.labelHinweis.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHinweis.Location = new System.Drawing.Point(20, 27);
            this.labelHinweis.Name = "labelHinweis";
            this.labelHinweis.Size = new System.Drawing.Size(426, 30);
            this.labelHinweis.TabIndex = 0;
            this.labelHinweis.Text = "Die Datenbank wird angelegt, bitte warten ...";
            // 
            // btnNeueDBAnlegen
            // 
            this.btnNeueDBAnlegen.Location = new System.Drawing.Point(295, 14);
            this.btnNeueDBAnlegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNeueDBAnlegen.Name = "btnNeueDBAnlegen";
            this.btnNeueDBAnlegen.Size = new System.Drawing.Size(226, 58);
            this.btnNeueDBAnlegen.TabIndex = 10;
            this.btnNeueDBAnlegen.Text = "Neue Datenbank anlegen";
            this.btnNeueDBAnlegen.UseVisualStyleBackColor = true;
            this.btnNeueDBAnlegen.Click += new System.EventHandler(this.btnNeueDBAnlegen_Click);
            // 
            // btnSchriftverkehrArchivieren
            // 
            this.btnSchriftverkehrArchivieren.Location = new System.Drawing.Point(295, 134);
            this.btnSchriftverkehrArchivieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSchriftverkehrArchivieren.Name = "btnSchriftverkehrArchivieren";
            this.btnSchriftverkehrArchivieren.Size = new System.Drawing.Size(226, 58);
            this.btnSchriftverkehrArchivieren.TabIndex = 11;
            this.btnSchriftverkehrArchivieren.Text = "Archivierung starten";
            this.btnSchriftverkehrArchivieren.UseVisualStyleBackColor = true;
            this.btnSchriftverkehrArchivieren.Click += new System.EventHandler(this.btnSchriftverkehrArchivieren_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 21);
            this.label2.TabIndex = 12;
            this.label2.Text = "Archivierbare Einträge:";
            // 
            // labelArchivierbareEintraege
            // 
            this.labelArchivierbareEintraege.AutoSize = true;
            this.labelArchivierbareEintraege.Location = new System.Drawing.Point(203, 33);
            this.labelArchivierbareEintraege.Name = "labelArchivierbareEintraege";
            this.labelArchivierbareEintraege.Size = new System.Drawing.Size(79, 21);
            this.labelArchivierbareEintraege.TabIndex = 13;
            this.labelArchivierbareEintraege.Text = "<Anzahl>";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(99, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 21);
            this.label3.TabIndex = 14;
            this.label3.Text = "Einträge archivieren";
            // 
            // tbAnzahlEintraege
            // 
            this.tbAnzahlEintraege.Location = new System.Drawing.Point(32, 149);
            this.tbAnzahlEintraege.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbAnzahlEintraege.Name = "tbAnzahlEintraege";
            this.tbAnzahlEintraege.Size = new System.Drawing.Size(61, 29);
            this.tbAnzahlEintraege.TabIndex = 15;
            this.tbAnzahlEintraege.Text = "1000";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 221);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(556, 27);
            this.progressBar1.TabIndex = 16;
            // 
            // SchriftverkehrDBAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 248);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tbAnzahlEintraege);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelArchivierbareEintraege);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSchriftverkehrArchivieren);
            this.Controls.Add(this.btnNeueDBAnlegen);
            this.Controls.Add(this.cbDatenbanken);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SchriftverkehrDBAendern";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schriftverkehr archivieren";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
