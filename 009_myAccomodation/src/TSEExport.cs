/*
 * Exports cash data of the Mandant picked in cbMandanten, for the day range dtpVon to dtpBis, into
 * a fixed set of CSV files in Verzeichnis, or streams the device's TAR export into a file the user
 * picks. The CSV click handler runs six export methods in a fixed order. Each method builds its
 * SQL with the Mandant id and the two dates, deletes its old output files, and turns each result
 * row into one or more lines through a row struct. All methods share the m_db connection, which
 * the form opens in its constructor and closes when the form closes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace myAccomodation
{
    public partial class TSEExport : Form
    {
        /// <summary>
        /// Connection owned by this form; every query and the TSE settings lookup go through it.
        /// </summary>
        private database m_db = null;

        /// <summary>
        /// Folder of the DSFinV-K files: C:\tmp\DSFinV-K\, on systems without drive letters
        /// /tmp/DSFinV-K/.
        /// </summary>
        public static string Verzeichnis = Path.DirectorySeparatorChar == '\\' ? @"C:\tmp\DSFinV-K\" : "/tmp/DSFinV-K/";

        public TSEExport(database db)
        {
            InitializeComponent();
            // Opens a separate connection from the caller's connection string, so closing it in
            // TSEExport_FormClosing leaves the caller's db object alone.
            m_db = new database(db.getConnectionString());
            // Must run after InitializeComponent, because it fills cbMandanten, which only exists
            // from then on.
            fillMandanten();
        }

        private void btnExportStarten_Click(object sender, EventArgs e)
        {
            // With no Mandant selected, for instance when fillMandanten found none, the click does
            // nothing at all.
            if(cbMandanten.SelectedItem != null)
            {
                // All CSV files go to the folder Verzeichnis. It must exist before the file
                // handlers below open their files.
                if(Directory.Exists(Path.GetDirectoryName(Verzeichnis.TrimEnd('\\', '/')))==false)
                {
                    // Trimming the trailing separator first makes GetDirectoryName return the
                    // parent rather than the folder itself, so "/tmp/DSFinV-K/" gives "/tmp",
                    // which is created before the folder below.
                    Directory.CreateDirectory(Path.GetDirectoryName(Verzeichnis.TrimEnd('\\', '/')));
                }
                if (Directory.Exists(Verzeichnis) == false)
                {
                    Directory.CreateDirectory(Verzeichnis);
                }
                // Items are always ComboValue objects built in fillMandanten, so the cast holds;
                // Value is the Mandant id.
                int mandantid = ((ComboValue)cbMandanten.SelectedItem).Value;
                progressBar1.Value = 0;
                // Six steps, one per export method below, so the bar is full once exportBonPos has
                // returned.
                progressBar1.Maximum = 6;
                progressBar1.Minimum = 0;
                progressBar1.Step = 1;
                // Each export method catches its own exceptions and shows them in a message box
                // without rethrowing, so a failed step does not stop the later ones and the final
                // message still appears.
                this.exportStammAbschluss(mandantid);
                progressBar1.PerformStep();
                this.exportWaehrungen(mandantid);
                progressBar1.PerformStep();
                this.exportZahlarten(mandantid);
                progressBar1.PerformStep();
                this.exportBonkopf(mandantid);
                progressBar1.PerformStep();
                this.exportBonkopfUst(mandantid);
                progressBar1.PerformStep();
                this.exportBonPos(mandantid);
                progressBar1.PerformStep();
                System.Windows.Forms.MessageBox.Show("Export fertig!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // Closes the form after the export, which also triggers TSEExport_FormClosing and
                // closes m_db.
                this.Close();
            }
        }

        /// <summary>
        /// Rebuilds the Mandant list from MandantenBean, showing each Name and keeping its Id as
        /// the value.
        /// </summary>
        private void fillMandanten()
        {
            cbMandanten.Items.Clear();
            MandantenBean bean = new MandantenBean(m_db, null);
            foreach (MandantenStruct aktStr in bean.getMandanten())
            {
                cbMandanten.Items.Add(new ComboValue(aktStr.Name, aktStr.Id));
            }
            if (cbMandanten.Items.Count > 0)
            {
                // Preselects the first Mandant so that the export buttons can run without a manual
                // choice.
                cbMandanten.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes cashpointclosing.csv, location.csv and cashregister.csv, one line in each per
        /// returned row of the query.
        /// </summary>
        private void exportStammAbschluss(int mandantid)
        {
            StringBuilder sql = new StringBuilder();

            // minbon and maxbon combine year and number as rechjahr*10000+rechnr, so bills sort by
            // year first and then by number; for example rechjahr 5 and rechnr 42 give 50042,
            // which holds as long as rechnr stays below 10000.
            sql.Append("select t.tseseriennr,t.id,t.datum,s.steuernr,s.ustid,t.umsatzBar+t.umsatzUnBar as Einnahmen,t.umsatzBar,t.entnahmeBar,t.tseseriennr,s.firma1,s.nachname,s.vorname,s.strasse,s.plz,s.ort,min((k.rechjahr*10000)+k.rechnr) as minbon,max((k.rechjahr*10000)+k.rechnr) as maxbon ");
            sql.Append("from tagesabschluss t ");
            sql.Append("inner join inhaber s on (t.mandantid=s.mandantid) ");
            sql.Append("inner join kassbuch a on a.tagabschlid=t.id and a.mandantid=t.mandantid ");
            sql.Append("inner join rechkopf k on k.kassbuchid=a.id and k.mandantid=a.mandantid ");
            // Placeholders 0 to 5 fill the date range as day.month.year with two-digit day and
            // month and a four-digit year, from 00:00:00 of dtpVon's day to 23:59:59 of dtpBis's
            // day; {6} limits the bills to status Constants.STATUS_GUELTIG and {7} is the Mandant
            // id for every joined table.
            sql.AppendFormat(" where t.mandantid={7} and s.mandantid={7} and a.mandantid={7} and k.mandantid={7} and k.status={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59') ",this.dtpVon.Value.Year,this.dtpVon.Value.Month,this.dtpVon.Value.Day,this.dtpBis.Value.Year,this.dtpBis.Value.Month,this.dtpBis.Value.Day, Constants.STATUS_GUELTIG,mandantid);
            // Grouping by t.id yields one row per daily closing, with min and max taken over its
            // valid bills.
            sql.Append("group by t.id,t.datum,s.steuernr,s.ustid,t.umsatzBar+t.umsatzUnBar,t.umsatzBar,t.entnahmeBar,t.tseseriennr,s.firma1,s.nachname,s.vorname,s.strasse,s.plz,s.ort");

            ExportFileHandler exportAbschlussFileHandler = null;
            ExportFileHandler exportLocationFileHandler = null;
            ExportFileHandler exportRegisterFileHandler = null;
            try
            {
                // Old output is deleted first so that each run starts these files from empty.
                if (File.Exists(Verzeichnis + "cashpointclosing.csv"))
                {
                    File.Delete(Verzeichnis + "cashpointclosing.csv");
                }
                if (File.Exists(Verzeichnis + "location.csv"))
                {
                    File.Delete(Verzeichnis + "location.csv");
                }
                if (File.Exists(Verzeichnis + "cashregister.csv"))
                {
                    File.Delete(Verzeichnis + "cashregister.csv");
                }
                exportAbschlussFileHandler = new ExportFileHandler(Verzeichnis + "cashpointclosing.csv");
                exportLocationFileHandler = new ExportFileHandler(Verzeichnis + "location.csv");
                exportRegisterFileHandler = new ExportFileHandler(Verzeichnis + "cashregister.csv");
                // Rows are read through FormDataHandler: check() reports whether there is a first
                // row and next() moves on, hence the do-while below, which writes nothing on an
                // empty result.
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                StammAbschlussStruct myAbschlussStruct = null;
                StammOrteStruct myOrteStruct = null;
                StammKassenStruct myKassenStruct = null;
                if (tabellenHandler.check())
                {
                    do
                    {
                        // All three structs read the same current row, so each closing gives
                        // exactly one line in each of the three files.
                        myAbschlussStruct = new StammAbschlussStruct(tabellenHandler);
                        exportAbschlussFileHandler.writeString(myAbschlussStruct.ToString());
                        myOrteStruct = new StammOrteStruct(tabellenHandler);
                        exportLocationFileHandler.writeString(myOrteStruct.ToString());
                        myKassenStruct = new StammKassenStruct(tabellenHandler);
                        exportRegisterFileHandler.writeString(myKassenStruct.ToString());
                    } while (tabellenHandler.next());
                }
            }
            catch(Exception e)
            {
                // Errors are only shown; the files opened so far are still closed in the finally
                // block.
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                // Handlers stay null when the exception came before they were created, so each one
                // is checked before Close.
                if (exportAbschlussFileHandler != null)
                {
                    exportAbschlussFileHandler.Close();
                }
                if (exportLocationFileHandler != null)
                {
                    exportLocationFileHandler.Close();
                }
                if (exportRegisterFileHandler != null)
                {
                    exportRegisterFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Writes cash_per_currency.csv with one line per daily closing of the Mandant in the date
        /// range.
        /// </summary>
        private void exportWaehrungen(int mandantid)
        {
            StringBuilder sql = new StringBuilder();

            // Grouping by t.id makes sumein and sumaus the totals of a single closing, cash plus
            // non-cash income and cash withdrawals respectively.
            sql.AppendFormat("select t.id,t.datum,t.tseseriennr,sum(t.umsatzBar+t.umsatzUnBar) as sumein,sum(t.entnahmeBar) as sumaus from tagesabschluss t where t.mandantid={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59') group by t.id,t.datum,t.tseseriennr", this.dtpVon.Value.Year, this.dtpVon.Value.Month, this.dtpVon.Value.Day, this.dtpBis.Value.Year, this.dtpBis.Value.Month, this.dtpBis.Value.Day, mandantid);
            
            ExportFileHandler exportFileHandler = null;
            try
            {
                if (File.Exists(Verzeichnis + "cash_per_currency.csv"))
                {
                    File.Delete(Verzeichnis + "cash_per_currency.csv");
                }
                exportFileHandler = new ExportFileHandler(Verzeichnis + "cash_per_currency.csv");
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                WaehrungenStruct myWaehrungStruct = null;
                if (tabellenHandler.check())
                {
                    do
                    {
                        myWaehrungStruct = new WaehrungenStruct(tabellenHandler);
                        exportFileHandler.writeString(myWaehrungStruct.ToString());
                    } while (tabellenHandler.next());
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (exportFileHandler != null)
                {
                    exportFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Writes payment.csv with two lines per daily closing, one from ToString_Bar and one from
        /// ToString_Unbar.
        /// </summary>
        private void exportZahlarten(int mandantid)
        {
            StringBuilder sql = new StringBuilder();
            // Unlike the other queries there is no grouping, so each matching tagesabschluss row
            // is read as it stands.
            sql.AppendFormat("select t.id,t.datum,t.tseseriennr,(t.umsatzBar+t.umsatzUnBar) as Einnahmen,t.umsatzBar,t.entnahmeBar from tagesabschluss t where t.mandantid={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59')", this.dtpVon.Value.Year, this.dtpVon.Value.Month, this.dtpVon.Value.Day, this.dtpBis.Value.Year, this.dtpBis.Value.Month, this.dtpBis.Value.Day, mandantid);
            
            ExportFileHandler exportFileHandler = null;
            try
            {
                if (File.Exists(Verzeichnis + "payment.csv"))
                {
                    File.Delete(Verzeichnis + "payment.csv");
                }
                exportFileHandler = new ExportFileHandler(Verzeichnis + "payment.csv");
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                ZahlartStruct myZahlartStruct = null;
                if (tabellenHandler.check())
                {
                    do
                    {
                        myZahlartStruct = new ZahlartStruct(tabellenHandler);
                        // Both lines come from the same struct and row and are always written in
                        // this order.
                        exportFileHandler.writeString(myZahlartStruct.ToString_Bar());
                        exportFileHandler.writeString(myZahlartStruct.ToString_Unbar());
                    } while (tabellenHandler.next());
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (exportFileHandler != null)
                {
                    exportFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Writes four files from one query over the bills of each cash book entry:
        /// transactions.csv, datapayment.csv, transactions_tse.csv and tse.csv.
        /// </summary>
        private void exportBonkopf(int mandantid)
        {
            StringBuilder sql = new StringBuilder();
            // Columns from TSETransaktionen are aliased or taken by name, such as tseid, next to
            // a.* and the rechkopf columns, so the four structs below can each pick their fields
            // from the same row.
            sql.Append("select a.*,rk.id,rk.rechnr,rk.gastid,rk.nachname,rk.vorname,rk.ort,rk.strasse,rk.plz,t.datum as AbschlDatum,s.Start,s.Ende,b.username,s.id as tseid,s.Transaktionsnummer,s.SignaturCounter,s.ProcessData,s.Signatur,s.SerialNumber,s.SignatureAlg,s.TimeFormat,s.PublicKey ");
            sql.Append("from kassbuch a ");
            sql.Append("inner join tagesabschluss t on a.tagabschlid=t.id and a.mandantid=t.mandantid ");
            // Left joins keep bills without a matching TSE transaction or user; those rows still
            // reach transactions.csv and datapayment.csv.
            sql.Append("left join TSETransaktionen s on (s.ClientId=t.tseseriennr and s.id=a.tsetransid) ");
            sql.Append("left join users b on b.id=a.lastchangeuserid ");
            // Inner join to rechkopf makes one row per bill of a cash book entry; cash book
            // entries without a bill drop out.
            sql.Append("inner join rechkopf rk on rk.kassbuchid=a.id ");
            sql.AppendFormat(" where t.mandantid={6} and a.mandantid={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59') ", this.dtpVon.Value.Year, this.dtpVon.Value.Month, this.dtpVon.Value.Day, this.dtpBis.Value.Year, this.dtpBis.Value.Month, this.dtpBis.Value.Day, mandantid);

            ExportFileHandler exportBonFileHandler = null;
            ExportFileHandler exportPoolFileHandler = null;
            ExportFileHandler exportTransactionFileHandler = null;
            ExportFileHandler exportTseFileHandler = null;
            try
            {
                if (File.Exists(Verzeichnis + "transactions.csv"))
                {
                    File.Delete(Verzeichnis + "transactions.csv");
                }
                if (File.Exists(Verzeichnis + "datapayment.csv"))
                {
                    File.Delete(Verzeichnis + "datapayment.csv");
                }
                if (File.Exists(Verzeichnis + "transactions_tse.csv"))
                {
                    File.Delete(Verzeichnis + "transactions_tse.csv");
                }
                if (File.Exists(Verzeichnis + "tse.csv"))
                {
                    File.Delete(Verzeichnis + "tse.csv");
                }
                exportBonFileHandler = new ExportFileHandler(Verzeichnis + "transactions.csv");
                exportPoolFileHandler = new ExportFileHandler(Verzeichnis + "datapayment.csv");
                exportTransactionFileHandler = new ExportFileHandler(Verzeichnis + "transactions_tse.csv");
                exportTseFileHandler = new ExportFileHandler(Verzeichnis + "tse.csv");
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                BonkopfStruct myBonStruct = null;
                BonkopfZahlartenStruct myPoolStruct = null;
                TseTransaktionenStruct myTransaktionStruct = null;
                StammTSEStruct myTSEStruct = null;
                if (tabellenHandler.check())
                {
                    do
                    {
                        myBonStruct = new BonkopfStruct(tabellenHandler);
                        exportBonFileHandler.writeString(myBonStruct.ToString());
                        myPoolStruct = new BonkopfZahlartenStruct(tabellenHandler);
                        exportPoolFileHandler.writeString(myPoolStruct.ToString());
                        myTransaktionStruct = new TseTransaktionenStruct(tabellenHandler);
                        // Rows whose struct sets bNotUse write nothing to transactions_tse.csv,
                        // while the bill line above is still written.
                        if (myTransaktionStruct.bNotUse == false)
                        {
                            exportTransactionFileHandler.writeString(myTransaktionStruct.ToString());
                        }
                        // tse.csv is filled per row as well, subject to the same kind of bNotUse
                        // check.
                        myTSEStruct = new StammTSEStruct(tabellenHandler);
                        if (myTSEStruct.bNotUse == false)
                        {
                            exportTseFileHandler.writeString(myTSEStruct.ToString());
                        }
                    } while (tabellenHandler.next());
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (exportBonFileHandler != null)
                {
                    exportBonFileHandler.Close();
                }
                if (exportPoolFileHandler != null)
                {
                    exportPoolFileHandler.Close();
                }
                if (exportTransactionFileHandler != null)
                {
                    exportTransactionFileHandler.Close();
                }
                if (exportTseFileHandler != null)
                {
                    exportTseFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Writes transactions_vat.csv and vat.csv with up to three lines per bill, one for each of
        /// the three VAT rate columns.
        /// </summary>
        private void exportBonkopfUst(int mandantid)
        {
            StringBuilder sql = new StringBuilder();
            // The sums run over a group keyed by rk.id together with the rates and closing
            // columns, so they hold one bill's gross, net and three VAT amounts.
            sql.Append("select t.tseseriennr,t.datum as AbschlDatum,a.tagabschlid,rk.id,rk.rechnr,rk.mwstSatz1,rk.mwstSatz2,rk.mwstSatz3,sum(rk.bruttobetrag) as BruttoSumme,sum(rk.nettobetrag) as NettoSumme,sum(rk.MwstBetrag1) as MwstSumme1,sum(rk.MwstBetrag2) as MwstSumme2,sum(rk.MwstBetrag3) as MwstSumme3 ");
            sql.Append("from kassbuch a ");
            sql.Append("inner join tagesabschluss t on a.tagabschlid=t.id and a.mandantid=t.mandantid ");
            sql.Append("inner join rechkopf rk on rk.kassbuchid=a.id ");
            sql.AppendFormat(" where t.mandantid={6} and a.mandantid={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59') ", this.dtpVon.Value.Year, this.dtpVon.Value.Month, this.dtpVon.Value.Day, this.dtpBis.Value.Year, this.dtpBis.Value.Month, this.dtpBis.Value.Day, mandantid);
            sql.Append("group by t.tseseriennr,a.tagabschlid,t.datum,rk.id,rk.rechnr,rk.mwstSatz1,rk.mwstSatz2,rk.mwstSatz3");

            ExportFileHandler exportLinesFileHandler = null;
            ExportFileHandler exportItemamountsFileHandler = null;
            try
            {
                if (File.Exists(Verzeichnis + "transactions_vat.csv"))
                {
                    File.Delete(Verzeichnis + "transactions_vat.csv");
                }
                if (File.Exists(Verzeichnis + "vat.csv"))
                {
                    File.Delete(Verzeichnis + "vat.csv");
                }
                exportLinesFileHandler = new ExportFileHandler(Verzeichnis + "transactions_vat.csv");
                exportItemamountsFileHandler = new ExportFileHandler(Verzeichnis + "vat.csv");
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                if (tabellenHandler.check())
                {
                    do
                    {
                        // ToString(n) with n from 1 to 3 renders the line for VAT rate n; an empty
                        // string means there is no line for that rate, and the checks below skip
                        // it.
                        BonkopfUstStruct myLinesStruct = new BonkopfUstStruct(tabellenHandler);
                        string myString = myLinesStruct.ToString(1);
                        if (myString.Length > 0)
                        {
                            exportLinesFileHandler.writeString(myString);
                        }
                        myString = myLinesStruct.ToString(2);
                        if (myString.Length > 0)
                        {
                            exportLinesFileHandler.writeString(myString);
                        }
                        myString = myLinesStruct.ToString(3);
                        if (myString.Length > 0)
                        {
                            exportLinesFileHandler.writeString(myString);
                        }

                        // Built from the same row as the line above, with the same 1 to 3 rate
                        // selection and the same empty-string skip, but written to vat.csv.
                        StammUstStruct myItemamountsStruct = new StammUstStruct(tabellenHandler);
                        myString = myItemamountsStruct.ToString(1);
                        if (myString.Length > 0)
                        {
                            exportItemamountsFileHandler.writeString(myString);
                        }
                        myString = myItemamountsStruct.ToString(2);
                        if (myString.Length > 0)
                        {
                            exportItemamountsFileHandler.writeString(myString);
                        }
                        myString = myItemamountsStruct.ToString(3);
                        if (myString.Length > 0)
                        {
                            exportItemamountsFileHandler.writeString(myString);
                        }
                    } while (tabellenHandler.next());
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (exportLinesFileHandler != null)
                {
                    exportLinesFileHandler.Close();
                }
                if (exportItemamountsFileHandler != null)
                {
                    exportItemamountsFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Writes lines.csv, lines_vat.csv and itemamounts.csv, one line in each per bill position
        /// in the date range.
        /// </summary>
        private void exportBonPos(int mandantid)
        {
            StringBuilder sql = new StringBuilder();
            // rp.* supplies the position fields, and tagabschlid and AbschlDatum link each
            // position to its daily closing.
            sql.Append("select rp.*,a.tagabschlid,t.Datum as AbschlDatum ");
            sql.Append("from kassbuch a ");
            sql.Append("inner join tagesabschluss t on a.tagabschlid=t.id and a.mandantid=t.mandantid ");
            sql.Append("inner join rechkopf rk on rk.kassbuchid=a.id ");
            sql.Append("inner join rechpos rp on rp.rechkopfid=rk.id ");
            sql.AppendFormat(" where t.mandantid={6} and a.mandantid={6} and (t.datum between '{2:00}.{1:00}.{0:0000} 00:00:00' and '{5:00}.{4:00}.{3:0000} 23:59:59') ", this.dtpVon.Value.Year, this.dtpVon.Value.Month, this.dtpVon.Value.Day, this.dtpBis.Value.Year, this.dtpBis.Value.Month, this.dtpBis.Value.Day, mandantid);
            // Sorting by id gives a fixed order for the position lines across runs.
            sql.Append("order by id");

            ExportFileHandler exportLinesFileHandler = null;
            ExportFileHandler exportLineVatFileHandler = null;
            ExportFileHandler exportItemamountsFileHandler = null;
            try
            {
                if (File.Exists(Verzeichnis + "lines.csv"))
                {
                    File.Delete(Verzeichnis + "lines.csv");
                }
                if (File.Exists(Verzeichnis + "lines_vat.csv"))
                {
                    File.Delete(Verzeichnis + "lines_vat.csv");
                }
                if (File.Exists(Verzeichnis + "itemamounts.csv"))
                {
                    File.Delete(Verzeichnis + "itemamounts.csv");
                }
                exportLinesFileHandler = new ExportFileHandler(Verzeichnis + "lines.csv");
                exportLineVatFileHandler = new ExportFileHandler(Verzeichnis + "lines_vat.csv");
                exportItemamountsFileHandler = new ExportFileHandler(Verzeichnis + "itemamounts.csv");
                FormDataHandler tabellenHandler = new FormDataHandler(this.m_db.dtrSelectSQL(sql.ToString()));
                BonposStruct myLinesStruct = null;
                BonposUstStruct myLinevatStruct = null;
                BonposPreisfindungStruct myItemamountsStruct = null;
                if (tabellenHandler.check())
                {
                    do
                    {
                        // The three structs read the same position row, so the three files stay
                        // line for line in step.
                        myLinesStruct = new BonposStruct(tabellenHandler);
                        exportLinesFileHandler.writeString(myLinesStruct.ToString());
                        myLinevatStruct = new BonposUstStruct(tabellenHandler);
                        exportLineVatFileHandler.writeString(myLinevatStruct.ToString());
                        myItemamountsStruct = new BonposPreisfindungStruct(tabellenHandler);
                        exportItemamountsFileHandler.writeString(myItemamountsStruct.ToString());
                    } while (tabellenHandler.next());
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                if (exportLinesFileHandler != null)
                {
                    exportLinesFileHandler.Close();
                }
                if (exportLineVatFileHandler != null)
                {
                    exportLineVatFileHandler.Close();
                }
                if (exportItemamountsFileHandler != null)
                {
                    exportItemamountsFileHandler.Close();
                }
            }
        }

        /// <summary>
        /// Runs on every close, including the Close after a CSV export, and releases the connection
        /// opened in the constructor.
        /// </summary>
        private void TSEExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        
        /// <summary>
        /// Streams the TSE's TAR export, after a Yes/No confirmation that defaults to No, into a
        /// file chosen in a save dialog, and shows progress in percent.
        /// </summary>
        private void btnTarExportStarten_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Achtung, der TAR-Export sollte nur bei einer Kassenprüfung durchgeführt werden! Der Export kann nicht wiederholt werden, wenn Sie fortfahren verwahren Sie die Exportdatei unbedingt auf! Wollen Sie fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    // Unlike the CSV button there is no null check here; with nothing selected the
                    // cast throws, and the catch below shows the message in label4.
                    int mandantid = ((ComboValue)cbMandanten.SelectedItem).Value;
                    // Settings are looked up per Mandant; null means none are stored, which is
                    // reported in label4.
                    TSESettingsStruct tseSettings = new TSESettingsBean(m_db).getOnMandantId(mandantid);
                    if (tseSettings!= null)
                    {
                        // Only the first character of Laufwerk is passed to TSEHandler; an empty
                        // Laufwerk throws, and the exception ends up in label4.
                        TSEHandler tseHandler = new TSEHandler(tseSettings.Laufwerk.ToCharArray()[0], tseSettings.AdminPIN);
                        // Nothing is exported unless doInit succeeds for the stored ClientId.
                        if (tseHandler.doInit(tseSettings.ClientId))
                        {
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.FileName = "tse.tar";
                            saveFileDialog.Filter = "TAR archive (*.tar)|*.tar|All files (*.*)|*.*";
                            // Cancelling the dialog skips the export, but the finally block still
                            // sets the bar to 100.
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                progressBar1.Value = 0;
                                progressBar1.Visible = true;
                                // The using block closes the file once exportTar returns or
                                // throws, even when no data was written.
                                using (FileStream file = (FileStream)saveFileDialog.OpenFile())
                                {
                                    // The total size is read before the export so that each chunk
                                    // can be turned into a percentage.
                                    ulong exportSize = tseHandler.getWorm().Info().tarExportSize();
                                    // A size of 0 means there is nothing to export; the file
                                    // chosen above is still created, and only the info message
                                    // follows.
                                    if (exportSize > 0)
                                    {
                                        ulong exportedSize = 0;
                                        // exportTar calls this callback for each chunk; the lambda
                                        // captures file, exportedSize and exportSize, so it writes
                                        // to the open stream and keeps a running byte count.
                                        tseHandler.getWorm().exportTar(new WormAccess.WormExportTarCallback((IntPtr chunk, uint chunkLength, IntPtr callbackData) =>
                                        {
                                            byte[] chunkData = new byte[chunkLength];
                                            // Copies chunkLength bytes from the native buffer into
                                            // the managed array before writing them, since
                                            // FileStream.Write takes only a managed array.
                                            System.Runtime.InteropServices.Marshal.Copy(chunk, chunkData, 0, (int)chunkLength);
                                            file.Write(chunkData, 0, chunkData.Length);
                                            exportedSize += chunkLength;
                                            // Percentage of bytes written so far: for example 50
                                            // of 200 bytes gives 100*50/200 = 25. The designer
                                            // leaves Maximum at the ProgressBar default of 100,
                                            // which this scale matches.
                                            progressBar1.Value = (int)((100 * exportedSize) / exportSize);
                                            // The callback returns 0 after every chunk.
                                            return 0;
                                        }));
                                    }
                                    else
                                    {
                                        MessageBox.Show("Es sind aktuell keine Daten für den TAR-Export vorhanden!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            label4.Text = "INIT von TSE-Stick fehlgeschlagen, Vorgang wird abgebrochen!";
                        }
                    }
                    else
                    {
                        label4.Text = "Keine TSE-Konfiguration vorhanden, Vorgang wird abgebrochen!";
                    }
                } 
                catch(Exception exception)
                {
                    // Any failure in this block, whether settings, init, dialog, file or export,
                    // ends here and only its message is shown.
                    label4.Text = exception.Message;
                }
                finally
                {
                    // Runs whatever the outcome, so the bar ends full after success, failure or a
                    // cancelled dialog.
                    progressBar1.Value=100;
                }
            }
        }
    }
}
