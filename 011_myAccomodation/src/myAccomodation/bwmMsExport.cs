/*
 * Writes the checked list rows as semicolon-separated lines, one per row, for the "bwm Export"
 * format. The constructor builds its own database object and loads salutation and country lookup
 * tables keyed by id. run casts each row's Tag to XmsDatenStruct, counts companions and resolves
 * ids to text through those tables. It then writes each line through MsExportFileHandling. run
 * shows success or failure in a message box and returns the result to the form, which stores the
 * export time only on success.
 */
using myAccomodation;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;

namespace myAccomodation
{
    public class bwmMsExport 
    {
        private database m_db;
        private AnredenBean m_ab;
        private LaenderBean m_lb;
        Hashtable htAnreden, htLaender;
        public string LastError = "";

        public bwmMsExport(database db)
        {
            // A separate database object built from the caller's connection string, so the
            // finalizer's Close acts on this object and not on the form's m_db.
            m_db = new database(db.getConnectionString());
            m_ab = new AnredenBean(m_db);
            m_lb = new LaenderBean(m_db);
            // Loaded once per exporter; ids missing from either table produce empty fields rather
            // than errors.
            htAnreden = m_ab.getAnredenHashtableOnId();
            htLaender = m_lb.getLaenderHashtableOnId();
        }
        ~bwmMsExport()
        {
            if (m_db != null) m_db.Close();
        }

        /// <summary>
        /// Any exception, including the rethrow from MsExportFileHandling when the file cannot be
        /// opened, is caught here, stored in LastError and turned into a false result; the file is
        /// closed in every case.
        /// </summary>
        public bool run(string csFile, ListView.CheckedListViewItemCollection data)
        {
            bool bRet = true;
            MsExportFileHandling mfh = null;
            string sLine = "";

            try
            {
                mfh = new MsExportFileHandling(csFile);
                foreach (ListViewItem item in data)
                {
                    XmsDatenStruct xds = (XmsDatenStruct)item.Tag;

                    // Companions are counted in order, and counting stops at the first slot with
                    // neither first nor last name; the inner condition repeats the outer one, so
                    // each level adds exactly 1. Example: B1 and B3 filled, B2 empty gives 2, so
                    // B3 is not written.
                    int iGuests = 1;
                    if (xds.B1Vorname.Length > 0 || xds.B1Nachname.Length > 0)
                    {
                        iGuests += (xds.B1Vorname.Length > 0 || xds.B1Nachname.Length > 0) ? 1 : 0;
                        if (xds.B2Vorname.Length > 0 || xds.B2Nachname.Length > 0)
                        {
                            iGuests += (xds.B2Vorname.Length > 0 || xds.B2Nachname.Length > 0) ? 1 : 0;
                            if (xds.B3Vorname.Length > 0 || xds.B3Nachname.Length > 0)
                            {
                                iGuests += (xds.B3Vorname.Length > 0 || xds.B3Nachname.Length > 0) ? 1 : 0;
                                if (xds.B4Vorname.Length > 0 || xds.B4Nachname.Length > 0)
                                {
                                    iGuests += (xds.B4Vorname.Length > 0 || xds.B4Nachname.Length > 0) ? 1 : 0;
                                    if (xds.B5Vorname.Length > 0 || xds.B5Nachname.Length > 0)
                                    {
                                        iGuests += (xds.B5Vorname.Length > 0 || xds.B5Nachname.Length > 0) ? 1 : 0;
                                        if (xds.B6Vorname.Length > 0 || xds.B6Nachname.Length > 0)
                                        {
                                            iGuests += (xds.B6Vorname.Length > 0 || xds.B6Nachname.Length > 0) ? 1 : 0;
                                            if (xds.B7Vorname.Length > 0 || xds.B7Nachname.Length > 0)
                                            {
                                                iGuests += (xds.B7Vorname.Length > 0 || xds.B7Nachname.Length > 0) ? 1 : 0;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    string sHauptanrede = "";
                    string sB1Anrede = "";
                    string sB2Anrede = "";
                    string sB3Anrede = "";
                    string sB4Anrede = "";
                    string sB5Anrede = "";
                    string sB6Anrede = "";
                    string sB7Anrede = "";

                    // An id of 0 or below, or an id absent from the table, leaves the looked-up
                    // salutation empty; the free-text HAnrede field is written next to it either
                    // way.
                    if (xds.HAnredeId > 0 && htAnreden.ContainsKey(xds.HAnredeId))
                        sHauptanrede = ((AnredenStruct)htAnreden[xds.HAnredeId]).Anrede;

                    if (xds.B1AnredeId > 0 && htAnreden.ContainsKey(xds.B1AnredeId))
                        sB1Anrede = ((AnredenStruct)htAnreden[xds.B1AnredeId]).Anrede;
                    if (xds.B2AnredeId > 0 && htAnreden.ContainsKey(xds.B2AnredeId))
                        sB2Anrede = ((AnredenStruct)htAnreden[xds.B2AnredeId]).Anrede;
                    if (xds.B3AnredeId > 0 && htAnreden.ContainsKey(xds.B3AnredeId))
                        sB3Anrede = ((AnredenStruct)htAnreden[xds.B3AnredeId]).Anrede;
                    if (xds.B4AnredeId > 0 && htAnreden.ContainsKey(xds.B4AnredeId))
                        sB4Anrede = ((AnredenStruct)htAnreden[xds.B4AnredeId]).Anrede;
                    if (xds.B5AnredeId > 0 && htAnreden.ContainsKey(xds.B5AnredeId))
                        sB5Anrede = ((AnredenStruct)htAnreden[xds.B5AnredeId]).Anrede;
                    if (xds.B6AnredeId > 0 && htAnreden.ContainsKey(xds.B6AnredeId))
                        sB6Anrede = ((AnredenStruct)htAnreden[xds.B6AnredeId]).Anrede;
                    if (xds.B7AnredeId > 0 && htAnreden.ContainsKey(xds.B7AnredeId))
                        sB7Anrede = ((AnredenStruct)htAnreden[xds.B7AnredeId]).Anrede;

                    string sHLandcode = "";

                    // The country is written as its Code2 value, and is empty when the id is
                    // unknown.
                    if (xds.HLandid > 0 && htLaender.ContainsKey(xds.HLandid))
                        sHLandcode = ((LaenderStruct)htLaender[xds.HLandid]).Code2;

                    // The base part has 13 fields: booking id and position id joined by a hyphen,
                    // arrival, departure, guest count, looked-up and free-text salutation, first
                    // and last name, street, postcode, place, country code and birth date; dates
                    // use the current culture's short format.
                    sLine = string.Format("{0}-{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13}",
                        xds.BuchungId, xds.BuchposId, xds.Anreise.ToShortDateString(), xds.Abreise.ToShortDateString(),
                        iGuests, sHauptanrede, xds.HAnrede, xds.HVorname, xds.HNachname,
                        xds.HStrasse, xds.HPlz, xds.HOrt, sHLandcode, xds.HGebDatum.ToShortDateString() );

                    // Each companion adds 5 fields (looked-up salutation, free-text salutation,
                    // first name, last name, birth date), so a line has 13 + 5 × (iGuests − 1)
                    // fields; with 3 guests that is 23.
                    if (iGuests > 1)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB1Anrede, xds.B1Anrede, xds.B1Vorname, xds.B1Nachname, xds.B1GebDatum.ToShortDateString() );
                    if (iGuests > 2)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB2Anrede, xds.B2Anrede, xds.B2Vorname, xds.B2Nachname, xds.B2GebDatum.ToShortDateString());

                    if (iGuests > 3)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB3Anrede, xds.B3Anrede, xds.B3Vorname, xds.B3Nachname, xds.B3GebDatum.ToShortDateString());
                    if (iGuests > 4)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB4Anrede, xds.B4Anrede, xds.B4Vorname, xds.B4Nachname, xds.B4GebDatum.ToShortDateString());
                    if (iGuests > 5)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB5Anrede, xds.B5Anrede, xds.B5Vorname, xds.B5Nachname, xds.B5GebDatum.ToShortDateString());
                    if (iGuests > 6)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB6Anrede, xds.B6Anrede, xds.B6Vorname, xds.B6Nachname, xds.B6GebDatum.ToShortDateString());
                    if (iGuests > 7)
                        sLine += string.Format(";{0};{1};{2};{3};{4}",
                            sB7Anrede, xds.B7Anrede, xds.B7Vorname, xds.B7Nachname, xds.B7GebDatum.ToShortDateString());

                    // Lines end in CRLF.
                    mfh.write(sLine + "\r\n");

                }

            }
            catch (Exception ex)
            {
                LastError = ex.ToString();
                bRet = false;
            }
            finally
            {
                if (mfh != null)
                    mfh.Close();
            }
            // Messages are shown here, so the caller needs only the return value; on failure the
            // message includes LastError, which holds the full exception text.
            if (bRet == true)
            {
                MessageBox.Show(String.Format("Die Daten wurde erfolgreich unter {0} abgelegt!", csFile),
                    "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(String.Format("Beim Export ist ein Fehler aufgetreten: {0}!", LastError ),
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return bRet;
        }
    }
}
