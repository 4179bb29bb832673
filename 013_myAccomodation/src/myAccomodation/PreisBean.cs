using System;
using System.Collections.Generic;
using System.Linq;

// Preis mit Gültikeitszeitraum sowie Anzahl der Naechte und Anzahl der Personen

namespace myAccomodation
{
    /// <summary>
    /// Reads and writes rows of the preise table. Each row holds one amount for a service, price
    /// group, arrangement, night count and person count over an inclusive von to bis day range.
    /// save(PreisStruct) keeps these ranges from overlapping by splitting the rows it touches.
    /// </summary>
    public class PreisBean
    {
        database m_db = null;
        private string TABLENAME = "preise";

        public PreisBean(database db)
        {
            // Opens its own connection from the given connection string, so closing this bean
            // never closes the caller's connection. The finalizer closes it.
            m_db = new database(db.getConnectionString());
        }

        ~PreisBean()
        {
            if (null != m_db)
                m_db.Close();
        }


        /// <summary>
        /// Distinct validity periods stored for one service, across all price groups, arrangements
        /// and occupancies. Any exception ends the read and returns the periods collected so far,
        /// possibly none.
        /// </summary>
        public List<PreisZeitraumStruct> getZeitraueme(int dLeistungId)
        {
            database newDb = null;
            List<PreisZeitraumStruct> myList = new List<PreisZeitraumStruct>();
            FormDataHandler fdh = null;

            try {

                newDb = new database(m_db.getConnectionString());

                string sSql = String.Format("select von,bis from {0} where leistungid = {1} group by von,bis",
                    TABLENAME,dLeistungId);

                fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));

                if (fdh.check()) {
                    do
                    {
                        myList.Add(new PreisZeitraumStruct((DateTime)fdh.get("von"), (DateTime)fdh.get("bis")));
                    } while (fdh.next());
                }
            }
            catch (Exception) {
            }
            finally {
                if (null != newDb)
                    newDb.Close();
            }
            return myList;
        }

        /// <summary>
        /// Builds one list per combination, keyed "service|persons|price group|arrangement", for
        /// example "7|2|3|0". The night count is always 1. Keys sort as strings, so "10|..." comes
        /// before "7|...".
        /// </summary>
        public SortedDictionary<String, List<PreisStruct>> getPreise(DateTime dtVon, DateTime dtBis,
            
            List<int> preisgruppen,List<int> leistungen,List<int> arrangements)
        {
            SortedDictionary<String, List<PreisStruct>> prList = new SortedDictionary<string, List<PreisStruct>>();
            List<PreisStruct> myList = null;
            SaisonzeitraeumeBean szeitb = new SaisonzeitraeumeBean(m_db);
            LeistungBean leistbean = new LeistungBean(m_db);

            string key = "";

            foreach (int leistg in leistungen) {
                LeistungStruct leistungstruct = leistbean.getLeistung(leistg);

                // Person counts run from MinPers up to but not including MaxPers; MinPers 1 and
                // MaxPers 4 give 1, 2 and 3.
                for (int j = leistungstruct.MinPers; j < leistungstruct.MaxPers; j++) {

                    foreach (int preisg in preisgruppen)
                    {
                        foreach (int arrangement in arrangements)
                        {
                            key = String.Format("{0}|{1}|{2}|{3}", leistg, j, preisg, arrangement);
                            myList = getPreise(preisg, leistg, 1, dtVon, dtBis, j, arrangement);
                            // A duplicate id in any input list produces the same key twice, and
                            // Add then throws ArgumentException.
                            prList.Add(key, myList);
                        }
                    }
                }
            }
            return prList;
        }

        public List<PreisStruct> getPreise(int dPreisgruppeid, int dLeistungid, int dAnzNaechte, DateTime dtVon, DateTime dtBis, int dAnzPers)
        {
            // Arrangement 0 means no arrangement filter: rows of every arrangement are returned,
            // ordered by von, bis and arrangementid.
            return getPreise(dPreisgruppeid, dLeistungid, dAnzNaechte, dtVon, dtBis, dAnzPers, 0);
        }

        /// <summary>
        /// Rows for one price group, service, night count and person count whose period overlaps
        /// dtVon to dtBis, with their details loaded. Any exception ends the read and returns the
        /// rows collected so far.
        /// </summary>
        public List<PreisStruct> getPreise(int dPreisgruppeid, int dLeistungid, int dAnzNaechte, DateTime dtVon, DateTime dtBis, int dAnzPers,int dArrangmentId)
        {
            List<PreisStruct> prList = new List<PreisStruct>();
            PreisStruct pr = null;
            FormDataHandler fdh = null;
            database newDb = null;
            string sSql = "";
            int iAliasArrId = 0;
            string sAliasArrKurzform = "";



            try
            {
                newDb = new database(m_db.getConnectionString());

                // Sonderfall : Was bei diesem Arrangement ausgewiesen wird soll identisch sein zum Zielarrangement
                // Generell soll das sein : kontrolle der felder preise.von sowie preise.bis
                // und select statement an preisbean zurückegben
                if (dArrangmentId > 0)
                {
                    ArrangementBean arrb = new ArrangementBean(m_db);

                    ArrangementStruct arrs = arrb.getArrangement(dArrangmentId);
                    // When the arrangement names another one by short code in SelberPreisWie, that
                    // arrangement's rows are read instead. Each returned row is then marked with
                    // the requested id and short code in aliasArrId and aliasArrKurzform. If the
                    // short code finds nothing, the requested id is queried unchanged.
                    if (arrs != null && arrs.SelberPreisWie != null && arrs.SelberPreisWie.Length > 0)
                    {
                        iAliasArrId = dArrangmentId;
                        sAliasArrKurzform = arrs.Kurzform;
                        ArrangementStruct alias_arrs = arrb.getArrangementOnKuerzel(arrs.MandantId, arrs.SelberPreisWie, true);
                        if (alias_arrs != null)
                        {
                            dArrangmentId = alias_arrs.Id;
                        }
                    }

                    // The four OR clauses match any row whose period overlaps the requested one.
                    // Dates are written with the current culture's short date pattern, so the
                    // database must accept that format.
                    sSql = string.Format("select p.*,a.kurzform from {0} p inner join arrangements a on p.arrangementid = a.id where p.arrangementid = {7} and p.leistungid = {1} and p.preisgruppeid = {2} and p.anznaechte = {3} and (p.von between '{4}' and '{5}' or p.bis between '{4}' and '{5}' or (p.von < '{4}' and p.bis > '{5}') or (p.von > '{4}' and p.bis < '{5}')) and anzpers = {6} order by von,bis",
                        TABLENAME, dLeistungid, dPreisgruppeid, dAnzNaechte, dtVon.ToShortDateString(), dtBis.ToShortDateString(), dAnzPers,dArrangmentId);

                }
                else {

                    sSql = string.Format("select p.*,a.kurzform from {0} p inner join arrangements a on p.arrangementid = a.id where p.leistungid = {1} and p.preisgruppeid = {2} and p.anznaechte = {3} and (p.von between '{4}' and '{5}' or p.bis between '{4}' and '{5}' or (p.von < '{4}' and p.bis > '{5}') or (p.von > '{4}' and p.bis < '{5}')) and anzpers = {6} order by von,bis,arrangementid",
    TABLENAME, dLeistungid, dPreisgruppeid, dAnzNaechte, dtVon.ToShortDateString(), dtBis.ToShortDateString(), dAnzPers);

                }


                fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));

                PreisdetailBean prdetb = new PreisdetailBean(newDb);

                if (fdh.check()) {
                    do
                    {
                        pr = new PreisStruct();
                        pr.Id = (int)fdh.get("id");
                        pr.Mandantid = (int)fdh.get("mandantid");
                        pr.Preisgruppeid = (int)fdh.get("preisgruppeid");
                        pr.Leistungid = (int)fdh.get("leistungid");
                        pr.Betrag = (double)fdh.get("betrag");
                        pr.Von = (DateTime)fdh.get("von");
                        pr.Bis = (DateTime)fdh.get("bis");
                        pr.Arrangementid = (int)fdh.get("arrangementid");
                        pr.Anznaechte = (int)fdh.get("anznaechte");
                        pr.Anzpers = (int)fdh.get("anzpers");
                        pr.ArrangementKurzform = (string)fdh.get("kurzform");
                        if (iAliasArrId > 0) {
                            pr.aliasArrId = iAliasArrId;
                            pr.aliasArrKurzform = sAliasArrKurzform;
                        }
                        pr.setDetails(prdetb.getPreisdetails((int)fdh.get("id")));
                        // 18.09.2021  keine Records die nur am ersten tag des Anreisekalender gültig sind wegzulassen
                        if (pr.Von.Equals(dtBis) && !pr.Von.Equals(dtVon))
                            continue;
                        // A row starting exactly on dtBis is left out unless it also starts on
                        // dtVon. A period that only touches the last requested day is not
                        // returned, but a single-day request still gets it. For a request of day 1
                        // to 10, a row from day 10 to 20 is dropped; for day 10 to 10 it is kept.
                        prList.Add(pr);
                    } while (fdh.next());
                }

            }
            catch (Exception) {
            }
            finally {
                if (null != newDb)
                    newDb.Close();
            }

            return prList;
        }

        /// <summary>
        /// All rows of one service and arrangement that overlap dtVon to dtBis, over every price
        /// group, night count and person count. The SelberPreisWie target replaces the arrangement
        /// as in getPreise, but the rows carry no alias marker.
        /// </summary>
        public List<PreisStruct> getPreise4OTAPreisgenerierung(int dLeistungid, DateTime dtVon, DateTime dtBis, int dArrangmentId)
        {
            List<PreisStruct> prList = new List<PreisStruct>();
            PreisStruct pr = null;
            FormDataHandler fdh = null;
            database newDb = null;
            string sSql = "";

            try
            {
                newDb = new database(m_db.getConnectionString());

                // Sonderfall : Was bei diesem Arrangement ausgewiesen wird soll identisch sein zum Zielarrangement
                // Generell soll das sein : kontrolle der felder preise.von sowie preise.bis
                // und select statement an preisbean zurückegben
                ArrangementBean arrb = new ArrangementBean(m_db);

                ArrangementStruct arrs = arrb.getArrangement(dArrangmentId);
                if (arrs != null && arrs.SelberPreisWie != null && arrs.SelberPreisWie.Length > 0)
                {
                    ArrangementStruct alias_arrs = arrb.getArrangementOnKuerzel(arrs.MandantId, arrs.SelberPreisWie, true);
                    if (alias_arrs != null)
                    {
                        dArrangmentId = alias_arrs.Id;
                    }
                }


                sSql = string.Format("select p.*,a.kurzform from {0} p inner join arrangements a on p.arrangementid = a.id where p.arrangementid = {4} and p.leistungid = {1} and (p.von between '{2}' and '{3}' or p.bis between '{2}' and '{3}' or (p.von < '{2}' and p.bis > '{3}') or (p.von > '{2}' and p.bis < '{3}')) order by von,bis",
                    TABLENAME, dLeistungid, dtVon.ToShortDateString(), dtBis.ToShortDateString(),dArrangmentId);

                fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));

                PreisdetailBean prdetb = new PreisdetailBean(newDb);

                if (fdh.check())
                {
                    do
                    {
                        pr = new PreisStruct();
                        pr.Id = (int)fdh.get("id");
                        pr.Mandantid = (int)fdh.get("mandantid");
                        pr.Preisgruppeid = (int)fdh.get("preisgruppeid");
                        pr.Leistungid = (int)fdh.get("leistungid");
                        pr.Betrag = (double)fdh.get("betrag");
                        pr.Von = (DateTime)fdh.get("von");
                        pr.Bis = (DateTime)fdh.get("bis");
                        pr.Arrangementid = (int)fdh.get("arrangementid");
                        pr.Anznaechte = (int)fdh.get("anznaechte");
                        pr.Anzpers = (int)fdh.get("anzpers");
                        pr.ArrangementKurzform = (string)fdh.get("kurzform");
                        // After the details are loaded, every row starting on dtBis is dropped,
                        // even when dtVon equals dtBis. A single-day request therefore returns
                        // only rows that began earlier.
                        pr.setDetails(prdetb.getPreisdetails((int)fdh.get("id")));
                        // 18.09.2021  keine Records die nur am ersten tag des Anreisekalender gültig sind wegzulassen
                        if (!pr.Von.Equals(dtBis))
                            prList.Add(pr);
                    } while (fdh.next());
                }

            }
            catch (Exception) {
            }
            finally {
                if (null != newDb)
                    newDb.Close();
            }

            return prList;
        }


        /// <summary>
        /// Rows of one service from today to the far end of the allowed range, over all price
        /// groups, arrangements, nights and persons. Details are not loaded.
        /// </summary>
        public List<PreisStruct> getPreise4Recalc(int dLeistungid)
        {
            List<PreisStruct> prList = new List<PreisStruct>();
            PreisStruct pr = null;
            FormDataHandler fdh = null;
            database newDb = null;
            string sSql = "";

            try
            {
                newDb = new database(m_db.getConnectionString());

                sSql = string.Format("select p.*,a.kurzform from {0} p inner join arrangements a on p.arrangementid = a.id where p.leistungid = {1} and (p.von between '{2}' and '{3}' or p.bis between '{2}' and '{3}' or (p.von < '{2}' and p.bis > '{3}') or (p.von > '{2}' and p.bis < '{3}')) order by von,bis",
                        TABLENAME, dLeistungid, DateTime.Today.ToShortDateString(), new DateTime(2100,1,1).ToShortDateString());

                fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));

                if (fdh.check())
                {
                    do
                    {
                        pr = new PreisStruct();
                        pr.Id = (int)fdh.get("id");
                        pr.Mandantid = (int)fdh.get("mandantid");
                        pr.Preisgruppeid = (int)fdh.get("preisgruppeid");
                        pr.Leistungid = (int)fdh.get("leistungid");
                        pr.Betrag = (double)fdh.get("betrag");
                        pr.Von = (DateTime)fdh.get("von");
                        pr.Bis = (DateTime)fdh.get("bis");
                        pr.Arrangementid = (int)fdh.get("arrangementid");
                        pr.Anznaechte = (int)fdh.get("anznaechte");
                        pr.Anzpers = (int)fdh.get("anzpers");
                        pr.ArrangementKurzform = (string)fdh.get("kurzform");
                        prList.Add(pr);
                    } while (fdh.next());
                }

            }
            catch (Exception) {
            }
            finally {
                if (null != newDb)
                    newDb.Close();
            }

            return prList;
        }

        /// <summary>
        /// Returns null when no row has this id. ArrangementKurzform and details stay unfilled.
        /// save(PreisStruct, int, bool) uses this to choose between update and insert.
        /// </summary>
        public PreisStruct getPreis(int id)
        {
            PreisStruct pr = null;          

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check()) {
                pr = new PreisStruct();
                pr.Id = (int)fdh.get("id");
                pr.Mandantid = (int)fdh.get("mandantid");
                pr.Preisgruppeid = (int)fdh.get("preisgruppeid");
                pr.Leistungid = (int)fdh.get("leistungid");
                pr.Betrag = (double)fdh.get("betrag");
                pr.Von = (DateTime)fdh.get("von");
                pr.Bis = (DateTime)fdh.get("bis");
                pr.Arrangementid = (int)fdh.get("arrangementid");
                pr.Anznaechte = (int)fdh.get("anznaechte");
                pr.Anzpers = (int)fdh.get("anzpers");
            }

            return pr;
        }

        /// <summary>
        /// Returns the id of the row matching all eight key values, with von and bis compared as
        /// short-date strings. Returns 0 when none matches; if several match, the first one read
        /// wins.
        /// </summary>
        public int getPreisId(int mandantid,int leistungid,int preisgruppeid,int arrangementid,int anzpers,DateTime von,DateTime bis,int anznaechte )
        {
            int iPreisid = 0;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                String.Format("select id from {0} where mandantid={1} and leistungid={2} and preisgruppeid={3} and arrangementid={4} and anzpers={5} and von='{6}' and bis='{7}' and anznaechte={8} ",
                TABLENAME,mandantid,leistungid,preisgruppeid,arrangementid,anzpers,von.ToShortDateString(),bis.ToShortDateString(),anznaechte)));

            if (fdh.check()) {
               iPreisid = (int)fdh.get("id");
            }

            return iPreisid;
        }


        /// <summary>
        /// Deletes only the price row. Its preisdetails rows remain until deletePreisId is called
        /// for this id.
        /// </summary>
        public Boolean delete(int id)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}",id));
        }

        /// <summary>
        /// Inserts one zero-amount row as a new record (id 0) for newdata's key fields. It spans
        /// the same bounds that save(PreisStruct) accepts. Because it goes through save, channel
        /// rates are written too when they are enabled.
        /// </summary>
        public Boolean init(PreisStruct newdata)
        {
            PreisStruct pdata = null;
            pdata = new PreisStruct(newdata);
            pdata.Von = new DateTime(2018, 1, 1);
            pdata.Bis = new DateTime(2100, 1, 1);
            pdata.Betrag = 0.00;
            return save(pdata, 0, false);
        }
    
        /// <summary>
        /// Sets newdata's Betrag and Details for newdata.Von to Bis by reshaping the overlapping
        /// rows that share its key. Returns false without writing when the range leaves the allowed
        /// bounds or the rows can't be read. newdata.Von can move forward inside the loop, so the
        /// caller's object changes.
        /// </summary>
        public Boolean save(PreisStruct newdata)
        {
            PreisBean preisbean = null;

            List<PreisStruct> prlist,newlist,deletelist;
            PreisStruct prstruct = null;
            DateTime minDate = DateTime.MinValue;

            // ------
            // ungutlich zur saisondefinition hier anfang 01.01.2018 sowie bis Ewigkeit per 01.01.2100 hart fest codiert. macht aber nichts weil zeitraum wird eh eingeschränkt auf maximum der Saisonzeiträume.

            if (newdata.Von.CompareTo(new DateTime(2018, 1, 1)) < 0)
                return false;

            if (newdata.Bis.CompareTo(new DateTime(2100, 1, 1)) > 0)
                return false;
                //----

            preisbean = new PreisBean(m_db);
             
            // If the arrangement prices like another one (SelberPreisWie), these are the other
            // arrangement's rows. The copies made below keep that arrangementid, so it is that
            // arrangement's prices that get rewritten.
            prlist = preisbean.getPreise(newdata.Preisgruppeid,newdata.Leistungid,newdata.Anznaechte,newdata.Von,newdata.Bis.AddDays(1),newdata.Anzpers,newdata.Arrangementid);

            // A read that failed is not taken for "no prices yet": nothing is written.
            if (preisbean.getLastError().Length > 0)
                return false;

            if (prlist.Count == 0) {
                // da keine vorhanden gehen wir davon aus das erstmalig eingesehen wird
                // es wird ein Zeitbereich von 01.01.2018 und 01.01.2100 eingefügt
                // die anderen Felder (leistung preisgruppe ... kommen vom aufruf.
                // sowohl sehr simpel als auch furchtbar hässlich hart codiert
                PreisStruct pdata = new PreisStruct();

                pdata.Preisgruppeid = newdata.Preisgruppeid;
                pdata.Mandantid = newdata.Mandantid;
                pdata.Leistungid = newdata.Leistungid;
                pdata.Anznaechte = newdata.Anznaechte;
                pdata.Anzpers = newdata.Anzpers;
                pdata.Arrangementid = newdata.Arrangementid;
                pdata.Betrag = 0.00;

                PreisBean pb = new PreisBean(m_db);
                // The seed row carries no details. Re-reading afterwards gives the loop an
                // existing row to split instead of nothing.
                pb.init(pdata);    


                prlist = preisbean.getPreise(newdata.Preisgruppeid, newdata.Leistungid, newdata.Anznaechte, newdata.Von, newdata.Bis.AddDays(1), newdata.Anzpers, newdata.Arrangementid);
            }

            prstruct = null;
            // minDate holds the von of the last row kept. Rows arrive ordered by von and then bis,
            // so among rows starting on the same day only the first, with the earliest bis,
            // survives. The others go to deletelist.
            minDate = Util.getMinDate();

            newlist = new List<PreisStruct>();
            deletelist = new List<PreisStruct>();

            foreach (PreisStruct prsTmp in prlist)
            {
                // wenn bis kleiner ist als von wird der Record gelöscht
                if (prsTmp.Bis.CompareTo(prsTmp.Von) < 0)
                {
                    deletelist.Add(prsTmp);
                    prsTmp.bDelete = true;
                    continue;
                }

                // sonderfall : wenn der Record grade der erste eines Bereiches war 
                // auch löschen weil wird sonste wieder neu eingefügt

                if (minDate.Equals(prsTmp.Von))
                {
                    deletelist.Add(prsTmp);
                    prsTmp.bDelete = true;
                    continue;
                }



                // minDate dient als merkfeld fuer das gueltig bis 
                minDate = Util.cloneDate(prsTmp.Von);

                // The range matches exactly, so the row is updated in place and keeps its id.
                if (newdata.Von.CompareTo(prsTmp.Von) == 0)
                {
                    // neue min und max datum sind gleich der bestehenden soll nun gesetzt werden.
                    if (newdata.Bis.CompareTo(prsTmp.Bis) == 0)
                    {
                        prsTmp.Betrag = newdata.Betrag;
                        prsTmp.setDetails(newdata.Details);
                        newlist.Add(prsTmp);
                        continue;
                    }
                }

                // Same start but a different end. Example: row day 1 to 30 at 50, new day 1 to 10
                // at 80. The row keeps its id as day 1 to 10 at 80, and a new row day 11 to 30 at
                // 50 is added.
                if (newdata.Von.CompareTo(prsTmp.Von) == 0)
                {
                    prstruct = new PreisStruct(prsTmp);
                    prstruct.Betrag = newdata.Betrag;
                    prstruct.setDetails(newdata.Details);

                    // die bisher codierung hat ein Tagesweises preisemuster vorgesehen. da das jetzt aber mehrtägig ist
                    // wird festgelegt : wenn der neue von der selbe wie der alte von 
                    // dann ist das unten in der else 
                    // und es reicht festzustellen : wann ist der neue von kleiner als der alte von. 
                    // stimmt das dann konnte der selbe tag mit dem neuen preis beruecksichtigt werden.

                    if (newdata.Bis.CompareTo(prsTmp.Bis) < 0)
                    {
                        // wir passen nur das aktuelle von-bis an 
                        prstruct.Bis = newdata.Bis;
                        newlist.Add(prstruct);                        
                        // und protokollieren den Rest 
                        prstruct = new PreisStruct(prsTmp);
                        prstruct.Von = newdata.Bis.AddDays(1);
                        // wichtig : ist ein neuer Datensatz 
                        prstruct.Id = 0;
                        newlist.Add(prstruct);
                    }
                    else {
                        // The new range runs past this row, so the whole row takes the new price.
                        // newdata.Von moves to the day after this row's bis, and later rows are
                        // compared only against the part not yet covered. New day 1 to 40 over a
                        // row day 1 to 30 makes newdata.Von day 31.
                        prstruct.Bis = prsTmp.Bis;
                        newlist.Add(prstruct);
                        newdata.Von = Util.cloneDate(prsTmp.Bis).AddDays(1);
                    }
                }
                else {                
                    // bis-datum des aktuellen preiszeitraumes in spe ist größer als das neue von datum
                    // wir speichern unsere neuen records und messen am delta zwischen alt und neu welche weiteren Records geschrieben werden müssen
                    
                    // wenn der vorhandene Preiszeitraum früher ist ... 

                    if (newdata.Von.CompareTo(prsTmp.Von) < 0)
                    {
                        // wenn pdata.Von liegt nach den Records
                        // wir splitten den record in 3 unterschiedliche Zeiträume
                        // die 3 zeiträume sind : erstmal zeitraum ab von 01.01.2018 bis zum neuen von, neue Preis, gegebenenfalls rest
                        prstruct = new PreisStruct(prsTmp);

                        // The new range starts before this row. Example: row day 10 to 30 at 50,
                        // new day 5 to 15 at 80. This gives day 5 to 10 at 80 (new row), day 11 to
                        // 15 at 80 (keeps the row id) and day 16 to 30 at 50 (new row). New day 5
                        // to 10 gives day 5 to 10 at 80 (new row) and day 11 to 30 at 50 (keeps the
                        // row id). New day 5 to 30 or later gives day 5 to 30 at 80 (keeps the row
                        // id), and newdata.Von moves past this row's bis as in the same-start case.
                        prstruct.Von = Util.cloneDateTime(newdata.Von);

                        if (newdata.Bis.CompareTo(prsTmp.Bis) >= 0)
                        {
                            prstruct.Bis = Util.cloneDateTime(prsTmp.Bis);
                        }
                        else {
                            prstruct.Bis = Util.cloneDateTime(prsTmp.Von);
                            prstruct.Id = 0;
                        }

                        // wichtig : ist wiederholung des vormals aktuellen Preisdatensatzes hier wirde eh dieser neue Record geschrieben
                        prstruct.Betrag = newdata.Betrag;
                        prstruct.setDetails(newdata.Details);
                        newlist.Add(prstruct);   

                        if (newdata.Bis.CompareTo(prsTmp.Bis) >= 0)
                        {
                            newdata.Von = Util.cloneDate(prsTmp.Bis).AddDays(1);
                            continue;
                        }
                             
                        // zusoberst aktuellen record halten und bis kuerzen
                        prstruct = new PreisStruct(prsTmp);

                        prstruct.Von = prsTmp.Von.AddDays(1);

                        prstruct.Bis = Util.cloneDateTime(newdata.Bis);

                        // wichtig wiederholung des eh aktuellen Preis-Datensatzes hier : sonst wird eh preis des vormals aktuellen Records gegriffen. 
                        prstruct.Betrag = newdata.Betrag;
                        prstruct.setDetails(newdata.Details);

                        if (newdata.Bis.CompareTo(prsTmp.Von) > 0)
                            newlist.Add(prstruct);

                        // folgeperiode falls vorhanden 
                        prstruct = new PreisStruct(prsTmp);

                        prstruct.Von = newdata.Bis.AddDays(1);

                        prstruct.Id = newdata.Bis.CompareTo(prsTmp.Von) > 0 ? 0 : prsTmp.Id;
                        newlist.Add(prstruct);
                    }
                    else {
                        // wenn das neue Von groesser 
                        // dann wird der record aufgesplittet sowohl  das vormals aktuelle bekommt bis = neue
                        if (newdata.Von.CompareTo(prsTmp.Von) > 0)
                        {
                            // ------------------
                            // erstes block_------------------
                            // wir splitten den record in 3 unterschiedliche Zeiträume
                            // die 2 ersten Zeiträume sind : erstmal zeitraum ab von 01.01.2018 bis zum alten bis , alter Preis,
                            prstruct = new PreisStruct(prsTmp);
                            // The new range starts inside this row. Example: row day 1 to 30 at
                            // 50, new day 10 to 20 at 80. The row keeps its id as day 1 to 9 at
                            // 50, and new rows day 10 to 20 at 80 and day 21 to 30 at 50 are
                            // added.
                            prstruct.Bis = Util.cloneDateTime(newdata.Von).Subtract(new TimeSpan(1, 0, 0, 0));
                            newlist.Add(prstruct);

                            // ------------------
                            // zweites block_------------------
                            prstruct = new PreisStruct(prsTmp);

                            prstruct.Betrag = newdata.Betrag;
                            prstruct.setDetails(newdata.Details);
                            prstruct.Von = newdata.Von;
                            prstruct.Id = 0;
                            

                            if (newdata.Bis.CompareTo(prsTmp.Bis) < 0)
                            {
                                prstruct.Bis = newdata.Bis;
                                newlist.Add(prstruct);

                                prstruct = new PreisStruct(prsTmp);
                                prstruct.Von = newdata.Bis.AddDays(1);
                                prstruct.Id = 0;
                                newlist.Add(prstruct);
                            }
                            else {
                                prstruct.Bis = prsTmp.Bis;
                                newlist.Add(prstruct);
                                // As in the same-start case, newdata.Von moves past this row's bis
                                // so the rest is matched against later rows.
                                newdata.Von = Util.cloneDate(prsTmp.Bis).AddDays(1);
                            }
                        }

                    }
                }
            }

            // nun ist alles vorhandene abzuprotokollieren
            Boolean retval = true;

            // Delete results do not affect the return value.
            foreach (PreisStruct prsTmp in deletelist)
            {
                if(prsTmp.bDelete)
                    delete(prsTmp.Id);
            }

            foreach (PreisStruct prsTmp in newlist)
            {
                // Id 0 inserts and an existing id updates. Every entry is attempted even after a
                // failure, and any failure makes the result false.
                if (!save(prsTmp, prsTmp.Id, false))
                    retval = false;

            }

            return retval;
        }

        /// <summary>
        /// Updates row id when id &gt; 0 and the row exists; otherwise it inserts, even for an
        /// unknown nonzero id. It then rewrites the row's details. When OTA_PREISE_AKTIV is set it
        /// also updates channel rates, skipping OtaTomasPreiseBean in recalc mode.
        /// </summary>
        public Boolean save(PreisStruct newdata,int id,bool bDRATATRARecalcMode)
        {
            Boolean retVal = false;
            dbfield[] fields = null;
            PreisStruct origdat = null;

            if (id > 0)
                origdat = getPreis(id);

            if (null != origdat)
            {
                keytype[] keyfield = Util.getKeyField("id", id);
                fields = Util.getDbFields(9, new String[] { "mandantid", "leistungid", "preisgruppeid", "arrangementid", "anzpers", "anznaechte", "von", "bis", "betrag" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Preisgruppeid);
                fields[3].setValue(newdata.Arrangementid);
                fields[4].setValue(newdata.Anzpers);
                fields[5].setValue(newdata.Anznaechte);
                fields[6].setValue(newdata.Von);
                fields[7].setValue(newdata.Bis);
                fields[8].setValue(newdata.Betrag);
                retVal = m_db.update(TABLENAME, fields, keyfield);
            }
            else {            
                fields = Util.getDbFields(9, new String[] { "mandantid", "leistungid", "preisgruppeid", "arrangementid", "anzpers", "anznaechte", "von", "bis", "betrag" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Preisgruppeid);
                fields[3].setValue(newdata.Arrangementid);
                fields[4].setValue(newdata.Anzpers);
                fields[5].setValue(newdata.Anznaechte);
                fields[6].setValue(newdata.Von);
                fields[7].setValue(newdata.Bis);
                fields[8].setValue(newdata.Betrag);
                retVal = m_db.save(TABLENAME, fields);
                // id now refers to the inserted row, so the details below attach to it.
                id = m_db.getLastInsertedid(); 
            }

            if (retVal) {

                PreisdetailBean pdb = new PreisdetailBean(m_db);

                // Details are deleted and written again rather than merged. Since the old rows are
                // gone, PreisdetailBean.save inserts every detail anew. Preisid is set on the
                // caller's detail objects.
                pdb.deletePreisId(id);

                // soll alles neu geschrieben werden
                foreach (PreisdetailStruct pds in newdata.Details)
                {
                    pds.Preisid = id;
                    

                    retVal = pdb.save(pds, pds.Id);
                }


                // Channel rates are written only after the row and details were saved
                // successfully.
                if (Constants.OTA_PREISE_AKTIV)
                {
                    OtaPreiseBean otapbn = new OtaPreiseBean(m_db);
                    otapbn.save(newdata, 0, bDRATATRARecalcMode, true);
                    if (!bDRATATRARecalcMode)
                    {
                        OtaTomasPreiseBean otatomasbn = new OtaTomasPreiseBean(m_db);
                        otatomasbn.save(newdata, 0);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Last error of this bean's own connection. Errors on the connections held by the detail
        /// or helper beans are not visible here.
        /// </summary>
        public  String getLastError()
        {
            return m_db.getLastError();
        }
    }
}
