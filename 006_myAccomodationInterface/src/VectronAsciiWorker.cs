/*
 * Exchanges data with a cash register through plain text files. ReadZiBuch books register revenue
 * onto guest stays (Belegungen), and UpdateResInfo writes the list of currently checked-in stays
 * for the register. ReadZiBuch moves the import file to a .wrk copy and reads its records line by
 * line. It turns each 9200 record into up to three booking positions for board, refund and other
 * revenue, which it adds to a matching existing position or saves as new ones, depending on the
 * kommulierung setting; afterwards the copy is renamed to .done. UpdateResInfo writes a .tmp file
 * and swaps it in for the export file. Both report through writeLog to the worker form and a log
 * file.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using myAccomodation;
using System.Windows.Forms;

/**
 * @class	VectronAsciiWorker
 * @brief	Konkrete Worker-Klasse zur Implementatio des Vectron-ASCII Protokolls. Für Kassen, die
 * 			von www.vectronic.de vertrieben werden.
 * @see		Worker
 *
 * @fn		bool ReadZiBuch()
 * @brief	Liest das ASCII-File der Kasse (Ziel/Bezahlbuch) ein und bucht die Umsätze
 * 			als Zusatzleistungen zur jeweiligen Belegung.
 *
 * @fn		bool UpdateResInfo()
 * @brief	Schreibt die Resinfo-Datei mit allen eingecheckten Belegungen für die Kasse.
 *
 * @var 	m_db
 * @brief	Datenbank-Zugriff
 * @var		m_konfig
 * @brief	Konfiguration des Interface, z.B. Name der Eingabe- und Ausgabe-Datei
 * @var		m_f
 * @brief	Meldungen werden über das eigene Formular (log, exit button) mit Zeit,
 * 			Meldung und Level/Prioritaet ausgegeben. Mit exit kann man das Programm
 * 			beenden.
 *
 * @fn		void writeLog(string sEvent, string sLevel, int dImageIdx)
 * @brief	Schreibt Meldung in die Logdatei und in die eigene ListView.
 */
namespace myAccomodationInterface
{
    /// <summary>
    /// The worker's only state is its three fields, so ReadZiBuch and UpdateResInfo can be called
    /// repeatedly and in any order.
    /// </summary>
    public class VectronAsciiWorker
    {
        private database m_db;
        /// <summary>
        /// Holds the import and export file names, the three revenue article ids, mandantid and the
        /// kommulierung mode used throughout this class.
        /// </summary>
        private XmlKonfig m_konfig;
        /// <summary>
        /// writeLog passes every message to this form through insertInList.
        /// </summary>
        private WorkerForm m_f;

        public VectronAsciiWorker(database db, XmlKonfig k, WorkerForm m)
        {
            // Keeps a separate connection instead of holding db, so the finalizer can close it
            // without affecting the caller.
            m_db = new database(db.getConnectionString());
            m_konfig = k;
            m_f = m;
        }

        /// <summary>
        /// Finalizers run at garbage collection, so the connection stays open until the runtime
        /// collects this worker.
        /// </summary>
        ~VectronAsciiWorker()
        {
            if(m_db != null)
                m_db.Close();
        }

        /**
         * @fn public bool ReadZiBuch()
         * @brief Liest das ASCII-File der Kasse (Ziel/Bezahlbuch) ein. 
         * @n 9200 – Umsatzsatz mit den Feldern
         * @n 101 – BelegungId
         * @n 121 – Verpflegungsumsatz
         * @n 122 – Rückerstattung
         * @n 123 – sonstige Umsätze
         * @n 901 – Datum
         * @n 9201, 9300, 9301, 9302 werden ignoriert
         */
        public bool ReadZiBuch()
        {
            writeLog("Starte ReadZiBuch", "Hinweis", 0);
            bool rc = false;
            FileStream file = null;
            // One bean serves every lookup and save of booking positions in this run.
            BuchungposZusatzleistungenBean buchungposzusatzleistungenBean = new BuchungposZusatzleistungenBean(m_db);
            // These three positions are rebuilt for each 9200 line: 1 for board revenue (field
            // 121), 2 for refunds (122) and 3 for other revenue (123).
            BuchungposZusatzleistungenStruct buchungposzusatzleistung1 = null;
            BuchungposZusatzleistungenStruct buchungposzusatzleistung2 = null;
            BuchungposZusatzleistungenStruct buchungposzusatzleistung3 = null;
            ZusatzleistungenBean zusatzleistungenBean = new ZusatzleistungenBean(m_db);
            // Each stays null when its configured id is 0 or less. A 9200 line carrying that
            // revenue kind then throws when the price unit is read, and none of that line's
            // positions is saved.
            ZusatzleistungenStruct zusatzleistung1 = null, zusatzleistung2 = null, zusatzleistung3 = null;

            if(m_konfig.einst.umsatzartikelidv > 0)
                zusatzleistung1 = zusatzleistungenBean.getZusatzleistung(m_konfig.einst.umsatzartikelidv);

            if(m_konfig.einst.umsatzartikelidr > 0)
                zusatzleistung2 = zusatzleistungenBean.getZusatzleistung(m_konfig.einst.umsatzartikelidr);

            if(m_konfig.einst.umsatzartikelidx > 0)
                zusatzleistung3 = zusatzleistungenBean.getZusatzleistung(m_konfig.einst.umsatzartikelidx);

            try
            {
                // check datei
                if(System.IO.File.Exists(m_konfig.einst.importdatei))
                {
                    // FileShare.None makes the open throw while the register or any other process
                    // still holds the file. The outer catch logs that, and the file stays in place
                    // for the next call.
                    file = System.IO.File.Open(m_konfig.einst.importdatei, FileMode.Open, FileAccess.Read, FileShare.None);
                    if(file != null)
                    {
                        // The stream is only a probe and must be closed before the File.Move below
                        // can move the file.
                        file.Close();
                        // The working copy is the import name plus ".wrk", for example
                        // "zibuch.txt" becomes "zibuch.txt.wrk".
                        string fileNameCopy = m_konfig.einst.importdatei + ".wrk";
                        if(System.IO.File.Exists(fileNameCopy))
                        {
                            // A .wrk file left from an earlier run is renamed by appending a dot
                            // and the current time as yyyyMMdd_HHmmss, so the move below does not
                            // collide with it and its lines stay kept for inspection.
                            string outFileName = String.Format("{0}.{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}", fileNameCopy, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                            System.IO.File.Move(fileNameCopy, outFileName);
                            writeLog(String.Format("Es war noch eine WRK-Datei vorhanden, diese wurde in {0} umbenannt!", outFileName), "FEHLER", 1);
                        }

                        // After this move the import path is free, and a later call cannot read
                        // the same lines again from the import file.
                        System.IO.File.Move(m_konfig.einst.importdatei, fileNameCopy);
                        StreamReader inFile = null;
                        try
                        {
                            inFile = new StreamReader(fileNameCopy);
                            string line = "";

                            // Umsätze V(erpflegung) R(ückvergütung / ERM) und sonstige Umsätze
                            // Das Feld "101" beinhaltet die BelegungId
                            //

        			        while((line = inFile.ReadLine()) != null)
                            {
                                // The record id is the first five characters, comma included, so
                                // "9200," does not also match longer ids. A line shorter than five
                                // characters throws here. The catch below then stops reading the
                                // rest, and the finally block still marks the file done.
                                string satzkennung = line.Substring(0, 5);

                                // Records 9300 to 9302 are read and dropped without a log entry.
                                if(satzkennung.Equals("9300,") || satzkennung.Equals("9301,") || satzkennung.Equals("9302,"))
                                {
                                    // ignorieren 9300-9302 AWC status & start/startneu & ende
                                }
                                else if(satzkennung.Equals("9200,"))
                                {
                                    // Each 9200 line books only its own fields, on three new positions.
                                    buchungposzusatzleistung1 = new BuchungposZusatzleistungenStruct();
                                    buchungposzusatzleistung2 = new BuchungposZusatzleistungenStruct();
                                    buchungposzusatzleistung3 = new BuchungposZusatzleistungenStruct();
                                    // A record is a ';'-separated list of "code,value" fields; for
                                    // example "101,'1234'" gives code "101" and value "'1234'".
                                    string[] fields = line.Split(';');
                                    // This try covers one line. An exception logs the line and
                                    // reading goes on with the next line; positions saved before
                                    // the exception stay saved.
                                    try
                                    {
                                        foreach(string field in fields)
                                        {
                                            // Only the first two parts are used, so a value that
                                            // itself contains a comma is cut at that comma.
                                            string[] fieldPairs = field.Split(',');
                                            if(fieldPairs[0].Equals("302"))
                                            {
                                            }
                                            else if(fieldPairs[0].Equals("101"))
                                            {
                                                // The quotes are stripped before parsing: "'1234'"
                                                // gives stay id 1234.
                                                int reservierungId = Int32.Parse(fieldPairs[1].Replace("'", ""));
                                                BelegungenBean belegungenBean = new BelegungenBean(m_db);
                                                BelegungenStruct belegung = belegungenBean.getBelegung(reservierungId);
                                                buchungposzusatzleistung1.LeistungseinheitId = belegung.Leistungseinheitid;
                                                buchungposzusatzleistung2.LeistungseinheitId = belegung.Leistungseinheitid;
                                                buchungposzusatzleistung3.LeistungseinheitId = belegung.Leistungseinheitid;
                                                ;
                                                // All three positions get the Buchungid of the first
                                                // booking position of the stay. A stay without
                                                // booking positions makes the index throw, and the
                                                // line is logged without any booking.
                                                List<BuchungposStruct> buchungenBelegung = new BuchungposBean(m_db).getBuchungposFromBelegungid(reservierungId);
                                                buchungposzusatzleistung1.Buchungid = buchungenBelegung[0].Buchungid;
                                                buchungposzusatzleistung2.Buchungid = buchungenBelegung[0].Buchungid;
                                                buchungposzusatzleistung3.Buchungid = buchungenBelegung[0].Buchungid;
                                                buchungposzusatzleistung1.BelegungId = reservierungId;
                                                buchungposzusatzleistung2.BelegungId = reservierungId;
                                                buchungposzusatzleistung3.BelegungId = reservierungId;
                                            }
                                            else if(fieldPairs[0].Equals("112"))             // kann überlesen werden
                                            {
                                                // weiterer Resinfo Text, z.B. Zahlungsart im Klartext
                                                // wird aber bereits verarbeitet im Kontostand
                                            }
                                            else if(fieldPairs[0].Equals("121"))             // V=Verpflegungs
                                            {
                                                // A manual price of one unit: total and unit price
                                                // both take the register amount.
                                                buchungposzusatzleistung1.ManuellerPreis = true;
                                                buchungposzusatzleistung1.Anzahl = 1;
                                                // Dots become commas before Double.Parse with the
                                                // current culture. Under a culture with a comma
                                                // decimal separator, "12.50" becomes "12,50" and
                                                // parses as 12.5.
                                                buchungposzusatzleistung1.GPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung1.EPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung1.ZusatzleistungId = m_konfig.einst.umsatzartikelidv;
                                                // Price unit and account come from the board article
                                                // loaded above, which must not be null here.
                                                buchungposzusatzleistung1.PreiseinheitId = zusatzleistung1.PreiseinheitId;
                                                buchungposzusatzleistung1.KontoId = zusatzleistung1.KontoId;
                                            }
                                            else if(fieldPairs[0].Equals("122"))             // R=Rückerstattung
                                            {
                                                // Same filling as the board position, but with the
                                                // refund article (umsatzartikelidr).
                                                buchungposzusatzleistung2.ManuellerPreis = true;
                                                buchungposzusatzleistung2.Anzahl = 1;
                                                buchungposzusatzleistung2.GPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung2.EPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung2.ZusatzleistungId = m_konfig.einst.umsatzartikelidr;
                                                buchungposzusatzleistung2.PreiseinheitId = zusatzleistung2.PreiseinheitId;
                                                buchungposzusatzleistung2.KontoId = zusatzleistung2.KontoId;
                                            }
                                            else if(fieldPairs[0].Equals("123"))             // sonstige Umsätze
                                            {
                                                // Same filling again, with the article for other
                                                // revenue (umsatzartikelidx).
                                                buchungposzusatzleistung3.ManuellerPreis = true;
                                                buchungposzusatzleistung3.Anzahl = 1;
                                                buchungposzusatzleistung3.GPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung3.EPreis = Double.Parse(fieldPairs[1].Replace(".", ","));
                                                buchungposzusatzleistung3.ZusatzleistungId = m_konfig.einst.umsatzartikelidx;
                                                buchungposzusatzleistung3.PreiseinheitId = zusatzleistung3.PreiseinheitId;
                                                buchungposzusatzleistung3.KontoId = zusatzleistung3.KontoId;
                                            }
                                            else if(fieldPairs[0].Equals("141"))                // uninteressant Zwischenmehrwertsteuerbetrag 1 (Netto)
                                            {
                                            }
                                            else if(fieldPairs[0].Equals("142"))                // uninteressant Umsatz in Sonderpreisgruppe '9'
                                            {
                                            }
                                            else if(fieldPairs[0].Equals("201"))                // Inhaber des Bezahlbuches, kann wieder überlesen werden
                                            {
                                            }
                                            else if(fieldPairs[0].Equals("901"))                // 901: Befüll- von Datum der Kasse Ziel-/Befüll Buch
                                            {
                                                // Field 901 supplies one date that becomes both Von
                                                // and Bis of all three positions, so each new
                                                // position covers a single day.
                                                buchungposzusatzleistung1.Von = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung1.Bis = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung1.Lastchange = DateTime.Now;
                                                buchungposzusatzleistung2.Von = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung2.Bis = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung2.Lastchange = DateTime.Now;
                                                buchungposzusatzleistung3.Von = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung3.Bis = DateTime.Parse(fieldPairs[1]);
                                                buchungposzusatzleistung3.Lastchange = DateTime.Now;
                                            }
                                            else if(fieldPairs[0].Equals("902"))                    // 902: Umsatzdatum vom Ziel/Bezahl Buch
                                            {
                                            }
                                            else if(fieldPairs[0].Equals("912"))					// 912: Endedatum
                                            {
                                            }
                                        }

                                        // Keeps the unit price of the other-revenue position equal
                                        // to its total.
                                        buchungposzusatzleistung3.EPreis = buchungposzusatzleistung3.GPreis;

                                        // A position is booked only if its amount is not 0, so a
                                        // line with only a 121 field books just the board
                                        // position.
                                        if(buchungposzusatzleistung1.GPreis != 0)
                                        {
                                            // kommulierung = 1 : alle gleichen Zusatzleistungen pro Belegung in einer Buchung zusammenfassen
                                            // kommulierung = 2 : Zusatzleistungen kommulieren bis der Zeitraum den Leistungzeitraum der Zusatzleistung des Leisungsgegenstandes
                                            //                    umfasst. Danach wird eine neue Buchung eröffnet

                                            bool updated = false;
                                            // With kommulierung 0, every amount becomes a new
                                            // position; any other value first searches the
                                            // booking's existing positions for one to add to.
                                            if(m_konfig.einst.kommulierung != 0)
                                            {
                                                // alle Buchungspositionen holen
                                                List<BuchungposZusatzleistungenStruct> allFoundBPZs = buchungposzusatzleistungenBean.getBuchungposZusatzleistungenFromBuchungid(buchungposzusatzleistung1.Buchungid, true);

                                                foreach(BuchungposZusatzleistungenStruct b in allFoundBPZs)
                                                {
                                                    // A match needs the same article, unit,
                                                    // Beschreibung2 and stay.
                                                    if(b.ZusatzleistungId == buchungposzusatzleistung1.ZusatzleistungId &&
                                                       b.LeistungseinheitId == buchungposzusatzleistung1.LeistungseinheitId &&
                                                       b.Beschreibung2.Equals(buchungposzusatzleistung1.Beschreibung2) &&
                                                       b.BelegungId == buchungposzusatzleistung1.BelegungId)
                                                    {
                                                        // Mode 1 adds only to a position whose Von and Bis
                                                        // equal the new ones, so each day keeps its own
                                                        // position; a match with other dates is skipped and
                                                        // the search goes on.
                                                        if(m_konfig.einst.kommulierung == 1)		// Komulierung an ein und derselben Buchung
                                                        {
                                                            if(b.Von.Equals(buchungposzusatzleistung1.Von) && b.Bis.Equals(buchungposzusatzleistung1.Bis))
                                                            {
                                                                // For example, 10.00 already booked for that day
                                                                // plus 5.50 from the register gives 15.50.
                                                                b.GPreis = b.GPreis + buchungposzusatzleistung1.GPreis;
                                                                b.EPreis = b.EPreis + buchungposzusatzleistung1.EPreis;
                                                                // A single-day position without a first description
                                                                // gets the weekday name of its date.
                                                                if(b.Von.Equals(b.Bis) && b.Beschreibung1.Length == 0)
                                                                    b.Beschreibung1 = Util.getWochentagLang((int)b.Von.DayOfWeek);

                                                                // This overload takes the existing id, and unlike
                                                                // the save further down it updates position b
                                                                // instead of adding a new one.
                                                                if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung1.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung1.KontoId), buchungposzusatzleistung1.BelegungId), "Hinweis", 0);
                                                                    updated = true;
                                                                }
                                                                // Only the first position with matching dates is
                                                                // changed. If the save failed, updated stays false
                                                                // and the amount is booked as a new position below.
                                                                break;
                                                            }
                                                        }
                                                        else	// Komulierung im Zeitraum
                                                        {
                                                            // Modes other than 0 and 1 widen the first matching
                                                            // position to include the new date. For example, Von
                                                            // Monday and Bis Tuesday plus a Thursday amount
                                                            // becomes Monday to Thursday.
                                                            if(b.Von.CompareTo(buchungposzusatzleistung1.Von) > 0)
                                                                b.Von = buchungposzusatzleistung1.Von;
                                                            if(b.Bis.CompareTo(buchungposzusatzleistung1.Bis) < 0)
                                                                b.Bis = buchungposzusatzleistung1.Bis;

                                                            b.GPreis = b.GPreis + buchungposzusatzleistung1.GPreis;
                                                            b.EPreis = b.EPreis + buchungposzusatzleistung1.EPreis;
                                                            if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                            {
                                                                writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung1.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung1.KontoId), buchungposzusatzleistung1.BelegungId), "Hinweis", 0);
                                                                updated = true;
                                                            }
                                                            // The loop ends after the first matching position
                                                            // whether or not the save worked; a failed save
                                                            // leads to a new position below.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // Buchungspos neu anlegen 
                                            if(!updated)
                                            {
                                                // Only the board position gets the weekday name as
                                                // its first description when it is created in mode
                                                // 1.
                                                if(m_konfig.einst.kommulierung == 1)		// Komulierung an ein und derselben Buchung
                                                    buchungposzusatzleistung1.Beschreibung1 = Util.getWochentagLang((int)buchungposzusatzleistung1.Von.DayOfWeek);

                                                // This overload stores a new position under
                                                // mandantid; the log line shows the amount with two
                                                // decimals and the tax rate of its account.
                                                if(buchungposzusatzleistungenBean.save(buchungposzusatzleistung1, m_konfig.einst.mandantid))
                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", buchungposzusatzleistung1.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung1.KontoId), buchungposzusatzleistung1.BelegungId), "Hinweis", 0);
                                            }
                                        }

                                        //
                                        if(buchungposzusatzleistung2.GPreis != 0)
                                        {
                                            // kommulierung = 1 : alle gleichen Zusatzleistungen pro Belegung in einer Buchung zusammenfassen
                                            // kommulierung = 2 : Zusatzleistungen kommulieren bis der Zeitraum den Leistungzeitraum der Zusatzleistung des Leisungsgegenstandes
                                            //                    umfasst. Danach wird eine neue Buchung eröffnet

                                            bool updated = false;
                                            // Same merge rules as for the board position, but no
                                            // weekday description is set on the refund position.
                                            if(m_konfig.einst.kommulierung != 0)
                                            {
                                                // alle Buchungspositionen holen
                                                List<BuchungposZusatzleistungenStruct> allFoundBPZs = buchungposzusatzleistungenBean.getBuchungposZusatzleistungenFromBuchungid(buchungposzusatzleistung2.Buchungid, true);

                                                foreach(BuchungposZusatzleistungenStruct b in allFoundBPZs)
                                                {
                                                    if(b.ZusatzleistungId == buchungposzusatzleistung2.ZusatzleistungId &&
                                                       b.LeistungseinheitId == buchungposzusatzleistung2.LeistungseinheitId &&
                                                       b.Beschreibung2.Equals(buchungposzusatzleistung2.Beschreibung2) &&
                                                       b.BelegungId == buchungposzusatzleistung2.BelegungId)
                                                    {
                                                        if(m_konfig.einst.kommulierung == 1)		// Komulierung an ein und derselben Buchung
                                                        {
                                                            if(b.Von.Equals(buchungposzusatzleistung2.Von) && b.Bis.Equals(buchungposzusatzleistung2.Bis))
                                                            {
                                                                b.GPreis = b.GPreis + buchungposzusatzleistung2.GPreis;
                                                                b.EPreis = b.EPreis + buchungposzusatzleistung2.EPreis;

                                                                if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung2.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung2.KontoId), buchungposzusatzleistung2.BelegungId), "Hinweis", 0);
                                                                    updated = true;
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        else	// Komulierung im Zeitraum
                                                        {
                                                            if(b.Von.CompareTo(buchungposzusatzleistung2.Von) > 0)
                                                                b.Von = buchungposzusatzleistung2.Von;
                                                            if(b.Bis.CompareTo(buchungposzusatzleistung2.Bis) < 0)
                                                                b.Bis = buchungposzusatzleistung2.Bis;

                                                            b.GPreis = b.GPreis + buchungposzusatzleistung2.GPreis;
                                                            b.EPreis = b.EPreis + buchungposzusatzleistung2.EPreis;
                                                            if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                            {
                                                                writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung2.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung2.KontoId), buchungposzusatzleistung2.BelegungId), "Hinweis", 0);
                                                                updated = true;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // Buchungspos neu anlegen 
                                            if(!updated)
                                            {
                                                // The refund amount is stored as a new position when
                                                // no existing one took it.
                                                if(buchungposzusatzleistungenBean.save(buchungposzusatzleistung2, m_konfig.einst.mandantid))
                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", buchungposzusatzleistung2.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung2.KontoId), buchungposzusatzleistung2.BelegungId), "Hinweis", 0);
                                            }
                                        }
                                        //
                                        if(buchungposzusatzleistung3.GPreis != 0)
                                        {
                                            // kommulierung = 1 : alle gleichen Zusatzleistungen pro Belegung in einer Buchung zusammenfassen
                                            // kommulierung = 2 : Zusatzleistungen kommulieren bis der Zeitraum den Leistungzeitraum der Zusatzleistung des Leisungsgegenstandes
                                            //                    umfasst. Danach wird eine neue Buchung eröffnet

                                            bool updated = false;
                                            // Same merge rules for the other-revenue position,
                                            // also without a weekday description.
                                            if(m_konfig.einst.kommulierung != 0)
                                            {
                                                // alle Buchungspositionen holen
                                                List<BuchungposZusatzleistungenStruct> allFoundBPZs = buchungposzusatzleistungenBean.getBuchungposZusatzleistungenFromBuchungid(buchungposzusatzleistung3.Buchungid, true);

                                                foreach(BuchungposZusatzleistungenStruct b in allFoundBPZs)
                                                {
                                                    if(b.ZusatzleistungId == buchungposzusatzleistung3.ZusatzleistungId &&
                                                       b.LeistungseinheitId == buchungposzusatzleistung3.LeistungseinheitId &&
                                                       b.Beschreibung2.Equals(buchungposzusatzleistung3.Beschreibung2) &&
                                                       b.BelegungId == buchungposzusatzleistung3.BelegungId)
                                                    {
                                                        if(m_konfig.einst.kommulierung == 1)		// Komulierung an ein und derselben Buchung
                                                        {
                                                            if(b.Von.Equals(buchungposzusatzleistung3.Von) && b.Bis.Equals(buchungposzusatzleistung3.Bis))
                                                            {
                                                                b.GPreis = b.GPreis + buchungposzusatzleistung3.GPreis;
                                                                b.EPreis = b.EPreis + buchungposzusatzleistung3.EPreis;

                                                                if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung3.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung3.KontoId), buchungposzusatzleistung3.BelegungId), "Hinweis", 0);
                                                                    updated = true;
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        else	// Komulierung im Zeitraum
                                                        {
                                                            if(b.Von.CompareTo(buchungposzusatzleistung3.Von) > 0)
                                                                b.Von = buchungposzusatzleistung3.Von;
                                                            if(b.Bis.CompareTo(buchungposzusatzleistung3.Bis) < 0)
                                                                b.Bis = buchungposzusatzleistung3.Bis;

                                                            b.GPreis = b.GPreis + buchungposzusatzleistung3.GPreis;
                                                            b.EPreis = b.EPreis + buchungposzusatzleistung3.EPreis;
                                                            if(buchungposzusatzleistungenBean.save(b, b.Id, m_konfig.einst.mandantid))
                                                            {
                                                                writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})", buchungposzusatzleistung3.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung3.KontoId), buchungposzusatzleistung3.BelegungId), "Hinweis", 0);
                                                                updated = true;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // Buchungspos neu anlegen 
                                            if(!updated)
                                            {
                                                // The other-revenue amount is stored as a new
                                                // position when no existing one took it.
                                                if(buchungposzusatzleistungenBean.save(buchungposzusatzleistung3, m_konfig.einst.mandantid))
                                                    writeLog(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", buchungposzusatzleistung3.GPreis, KontenBean.getSteuersatzFromKonto(m_db, buchungposzusatzleistung3.KontoId), buchungposzusatzleistung3.BelegungId), "Hinweis", 0);
                                            }
                                        }
                                    }
                                    catch(Exception e2)
                                    {
                                        // The raw line is logged with the exception so it can be
                                        // rebooked by hand.
                                        writeLog("Fehler " + e2.ToString() + " bei Satzverarbeitung in Zeile: [" + line + "]", "FEHLER", 1);
                                    }
                                }
                                else if(satzkennung.Equals("9201,"))
                                {
                                    // unbedeutend
                                }
                                else
                                {
                                    // Unknown record ids are logged and skipped; reading
                                    // continues.
                                    writeLog("Fehler: Unbekanntes Satzkennzeichen bei Satzverarbeitung in Zeile: [" + line + "]", "FEHLER", 1);
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            // Reached by read errors or a too-short line. The rest of the file is
                            // then not processed.
                            writeLog(e.ToString(), "FEHLER", 1);
                        }
                        finally
                        {
                            // Runs after success and after errors alike, so the working copy is
                            // closed and moved out of the way either way.
                            if(inFile != null)
                                inFile.Close();

                            // datei aus dem weg räumen
                            try
                            {
                                // Every ".wrk" in the path is replaced by ".done." plus the time
                                // as yyyyMMdd_HHmmss and milliseconds, so "zibuch.txt.wrk" becomes
                                // "zibuch.txt.done.<time>".
                                string fileNameDone = fileNameCopy.Replace(".wrk", String.Format(".done.{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}{6:000}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond));
                                System.IO.File.Move(fileNameCopy, fileNameDone);
                                writeLog(string.Format("Als verarbeitet markiert: {0}", fileNameDone), "Hinweis", 0);
                            }
                            catch(Exception e3)
                            {
                                writeLog(e3.ToString(), "FEHLER", 1);
                            }
                        }
                    }
                    else
                        writeLog("Konnte Datei " + m_konfig.einst.importdatei + " nicht exklusiv öffnen", "Fehler", 1);
                }
            }
            catch(Exception e)
            {
                // Catches errors of the exclusive open and of the file moves before reading
                // starts.
                writeLog(e.ToString(), "FEHLER", 1);
            }
            return rc;
        }

        /**
         * @fn public bool UpdateResInfo()
         * @brief Schreibt die Resinfo-Datei mit allen eingecheckten Belegungen für die Kasse
         */
        public bool UpdateResInfo()
        {
            bool rc = true;
            // The list is written to "<export>.tmp" first, so the export file is only replaced by
            // a finished file.
            string tmpFile = m_konfig.einst.exportdatei + ".tmp";
            StreamWriter file = null;
            try
            {
                // false opens the temporary file for overwriting, so each call starts it empty.
                file = new StreamWriter(tmpFile, false, System.Text.Encoding.Default);
                if(file != null)
                {
                    // Update Resinfo zu allen Belegungen des Mandaten, die zum aktuellen Zeitpunkt eingecheckt sind
                    BelegungenBean belegungenBean = new BelegungenBean(m_db);
                    // Maps a unit id to its number. A missing key yields null, which String.Format
                    // writes as an empty value.
                    Hashtable leistungseinheiten = new LeistungseinheitBean(m_db).getNummern(m_konfig.einst.mandantid);
                    // Only stays checked in at this moment for the configured mandantid are
                    // listed.
                    List<BelegungenStruct> belegungen = belegungenBean.getCheckedInBelegungen(m_konfig.einst.mandantid, DateTime.Now);
                    writeLog(String.Format("Es werden {0} Sätze verarbeitet...", belegungen.Count), "Hinweis", 0);
                    // The header record comes before the stay records, even when there are none.
                    file.WriteLine("9100,0,1,1;");
                    foreach(BelegungenStruct item in belegungen)
                    {
                        // Resinfo Satz je Belegung
                        string belinfo = item.Info.Replace("[", "").Replace("]", "").Replace(", ", " ").Replace(",", "");
                        // One 9101 record per stay: the stay id, the unit number in field 101 and
                        // the cleaned info text in field 201.
                        string outLine = String.Format("9101,'{0}',101,'{1}';201,'{2}';", item.Id, leistungseinheiten[item.Leistungseinheitid], belinfo);
                        file.WriteLine(outLine);
                    }
                    // The writer must be closed before the file can be moved below.
                    file.Close();
                    writeLog(String.Format("Vearbeitung beendet, Datei {0} wurde geschlossen", tmpFile), "Hinweis", 0);
                    if(File.Exists(m_konfig.einst.exportdatei))
                    {
                        try
                        {
                            // If deleting fails, the move below throws because the target still
                            // exists. Both errors are only logged, and rc stays true.
                            File.Delete(m_konfig.einst.exportdatei);
                            writeLog(String.Format("Alte Datei {0} wurde gelöscht", m_konfig.einst.exportdatei), "Hinweis", 0);
                        }
                        catch(Exception e1)
                        {
                            writeLog(e1.ToString(), "FEHLER", 1);
                        }
                    }

                    try
                    {
                        // In the moment between the delete and this move there is no export file.
                        System.IO.File.Move(tmpFile, m_konfig.einst.exportdatei);
                        writeLog(String.Format("{0} wurde in {1} umbenannt", tmpFile, m_konfig.einst.exportdatei), "Hinweis", 0);
                    }
                    catch(Exception ee)
                    {
                        writeLog(ee.ToString(), "FEHLER", 1);
                    }
                }
                else
                    rc = false;
            }
            catch(Exception e)
            {
                writeLog(e.ToString(), "FEHLER", 1);
                // Also covers a failure to create the temporary file; a partly written .tmp file
                // may then remain.
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// Writes each message to the form list and appends it to the log file named
        /// "&lt;export&gt;.log".
        /// </summary>
        private void writeLog(string sEvent, string sLevel, int dImageIdx)
        {
            string logFileName = m_konfig.einst.exportdatei + ".log";
            StreamWriter file = null;

            try
            {
                // The form entry comes first, so it is still shown when the log file cannot be
                // opened.
                m_f.insertInList(sEvent, sLevel, dImageIdx);
                file = new StreamWriter(logFileName, true, System.Text.Encoding.Default);
                file.WriteLine(String.Format("{0};{1};{2};{3}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), sEvent, sLevel));
            }
            catch(Exception e)
            {
                // Logging failures cannot be logged again, so they are shown in a message box.
                MessageBox.Show(e.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if(file != null)
                    file.Close();
            }
        }
    }
}
