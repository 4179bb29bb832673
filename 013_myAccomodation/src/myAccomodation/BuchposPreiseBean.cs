/*
 * Keeps the price rows of a booking position in the table buchungpos_preise, reading them through
 * FormDataHandler and writing them as dbfield arrays. When a price is replaced, the old rows stay
 * in the table and their status is switched to the deleted constant, so readers filter on the
 * valid status. savePreis drives the flow: prepare4edit loads the valid rows into ht4edit keyed by
 * content hash, the new price is either matched against that table or inserted, and each loaded
 * row left unmatched is marked deleted. The bean owns a private database connection built from the
 * caller's connection string and closes it in its finalizer.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    /// <summary>
    /// Summary description for BuchposPreiseBean.
    /// </summary>
    public class BuchposPreiseBean
    {
        /// <summary>
        /// Table name used in every statement below; it is public static and not readonly.
        /// </summary>
        public static string TABLENAME = "buchungpos_preise";
        /// <summary>
        /// Opens a separate database object from the caller's connection string, so closing m_db
        /// later does not close the caller's object.
        /// </summary>
        public BuchposPreiseBean(database db)
        {
            m_db = new database(db.getConnectionString());

        }
        /// <summary>
        /// Finalizer; the class has no Dispose, so the connection is closed only when the garbage
        /// collector runs this.
        /// </summary>
        ~BuchposPreiseBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        /// <summary>
        /// Lädt alle aktuellen Einträge in die HashTable
        /// </summary>
        /// <param name="buchposid"></param>
        /// <returns></returns>
        private bool prepare4edit(int buchposid)
        {
            // Refills ht4edit with the valid rows of buchposid, one per content hash. Rows arrive
            // newest first (order by id desc), so the highest id of each hash is kept and each
            // older duplicate is saved with the deleted status. Example: ids 9 and 4 with equal
            // hashes keep 9 and mark 4 deleted. Always returns true.
            bool b = true;

            //diesselben werden aus der Datenbank gelöscht
            System.Collections.Generic.List<BuchungposPreisStruct> bpL = getBuchungposPreisFromBuchposid(buchposid);
            // Cleared so entries and Edited flags from an earlier call cannot carry over into this
            // one.
            ht4edit.Clear();
            foreach(BuchungposPreisStruct bp in bpL)
            {
                if (!ht4edit.ContainsKey(bp.getHash()))
                {
                    ht4edit.Add(bp.getHash(), bp);
                }
                else
                {
                    bp.Status = Constants.STATUS_GELOESCHT;
                    save(bp,bp.Id);
                }
            }
            return b;
        }

        /// <summary>
        /// Speichert das Preis und läscht alle anderen evtl. zugehörigen Preis-Einträge
        /// </summary>
        /// <param name="ps"></param>
        /// <param name="buchposid"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool savePreis(PreisStruct ps, int buchposid,int userid)
        {
            // b only turns false when inserting a new row fails; the status updates further down
            // do not change it.
            bool b = true;
            if (ps != null)
            {
                // Must run before the match below, because both the hash lookup and the deletion
                // loop read ht4edit.
                prepare4edit(buchposid);
                
                //das aktuelle Preis Speichern
                BuchungposPreisStruct bp = new BuchungposPreisStruct();
                // Id 0 makes save insert a new row instead of updating one.
                bp.Id = 0;
                bp.Lastchange = DateTime.Now;
                bp.Lastchangeuser = userid;
                bp.Preisid = ps.Id;
                bp.Anznaechte = ps.Anznaechte;
                bp.Anzpers = ps.Anzpers;
                bp.Arrangementid = ps.Arrangementid;
                bp.Leistungid = ps.Leistungid;
                bp.Mandantid = ps.Mandantid;
                bp.Preisgruppeid = ps.Preisgruppeid;
                bp.Status = Constants.STATUS_GUELTIG;
                bp.Betrag = ps.Betrag;
                bp.Buchposid = buchposid;
                // A valid row with the same content already exists, so it is kept as it is and
                // flagged Edited to protect it from the deletion loop, and no new row is written.
                // Example: existing rows 7 (hash A) and 3 (hash B) with a new price of hash A keep
                // 7 and mark 3 deleted.
                if (ht4edit.ContainsKey(bp.getHash()))
                {
                    ((BuchungposPreisStruct)ht4edit[bp.getHash()]).Edited = true;
                }
                else if (!save(bp))
                {
                    b = false;
                }
               

            }

            //diesselben werden aus der Datenbank gelöscht
            foreach (System.Collections.DictionaryEntry de in ht4edit)
            {
                // Each row loaded by prepare4edit that did not match the new price gets the
                // deleted status; the update results are ignored.
                BuchungposPreisStruct bp = (BuchungposPreisStruct)de.Value;
                if (!bp.Edited)
                {
                    bp.Status = Constants.STATUS_GELOESCHT;
                    save(bp, bp.Id);
                }
            }
            return b;
        }

        public BuchungposPreisStruct getBuchungposPreis(int id)
        {
            BuchungposPreisStruct blpreis = null;
            // Returns null when no row has this id; the id is concatenated into the SQL text.
            System.Data.DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                blpreis = new BuchungposPreisStruct(fdh);
            }

            return blpreis;
        }

        public System.Collections.Generic.List<BuchungposPreisStruct> getBuchungposPreisFromBuchposid(int buchposid)
        {
            System.Collections.Generic.List<BuchungposPreisStruct> l = new System.Collections.Generic.List<BuchungposPreisStruct>();
            // Only rows with the valid status, newest first; prepare4edit relies on this order.
            // Returns an empty list when nothing matches.
            System.Data.DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and buchposid = " + buchposid.ToString() + " order by id desc");
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                // The first row is read once check() succeeds, and next() advances until it
                // returns false.
                do
                {
                    l.Add(new BuchungposPreisStruct(fdh));
                } while (fdh.next());
            }
            return l;
        }

        public bool delete(int id)
        {
            // Physical delete, unlike the status-based removal used by savePreis and
            // deleteOnBuchposid.
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        public static bool deleteOnBuchposid(database db, int buchposid, int dUserId)
        {

           // Soft delete of every row of the booking position, whatever its current status. The
           // timestamp is written as text in the current culture's short date and long time
           // formats.
           return db.execute(string.Format("update {0} set status={5}, lastchange='{1} {2}', lastchangeuser={3} where buchposid = {4}",
                    TABLENAME,
                    DateTime.Now.ToShortDateString(),
                    DateTime.Now.ToLongTimeString(),
                    dUserId,
                    buchposid,
                    Constants.STATUS_GELOESCHT));
        }
        /// <summary>
        /// Speichert die Daten oder legt sie an
        /// </summary>
        /// <param name="newdata">Object mit den Werten, die geschrieben werden sollen</param>
        /// <returns>erfolg der Aktion</returns>
        public bool save(BuchungposPreisStruct newdata)
        {
            // Id 0 always leads to an insert.
            return this.save(newdata, 0);
        }
        /// <summary>
        /// Speichert die Daten oder legt sie an
        /// </summary>
        /// <param name="newdata">Object mit den Werten, die geschrieben werden sollen</param>
        /// <param name="id">id der Daten</param>
        /// <returns>erfolg der Aktion</returns>
        public bool save(BuchungposPreisStruct newdata, int id)
        {
            // Updates only when id is positive and a row with that id is found. Otherwise a new
            // row is inserted, so an unknown id yields a fresh row and newdata.Id is overwritten.
            bool b = false;
            dbfield[] dbf = null;
            BuchungposPreisStruct l = null;
            if (id > 0)
            {
                l = getBuchungposPreis(id);
            }
            
            if (l != null)
            {
                keytype[] kt = Util.getKeyField("id", id);
                // The twelve names map by position to dbf[0] through dbf[11], so the setValue
                // calls must keep the same order. Id is not among them and serves only as the key.
                dbf = Util.getDbFields(12, new string[]{
				"buchposid",
				"preisid",
				"mandantid",
				"leistungid",
				"preisgruppeid",
				"arrangementid",
				"anzpers",
				"anznaechte",
				"betrag",
				"lastchange",
				"lastchangeuser",
				"status"}, null);
                dbf[0].setValue(newdata.Buchposid);
                dbf[1].setValue(newdata.Preisid);
                dbf[2].setValue(newdata.Mandantid);
                dbf[3].setValue(newdata.Leistungid);
                dbf[4].setValue(newdata.Preisgruppeid);
                dbf[5].setValue(newdata.Arrangementid);
                dbf[6].setValue(newdata.Anzpers);
                dbf[7].setValue(newdata.Anznaechte);
                dbf[8].setValue(newdata.Betrag);
                dbf[9].setValue(newdata.Lastchange);
                dbf[10].setValue(newdata.Lastchangeuser);
                dbf[11].setValue(newdata.Status);
                // Update keyed by id; newdata.Id itself is not changed here.
                b = (m_db.update(BuchposPreiseBean.TABLENAME, dbf, kt));
            }
            else
            {
                // Same column list and order as the update branch.
                dbf = Util.getDbFields(12, new string[]{
				"buchposid",
				"preisid",
				"mandantid",
				"leistungid",
				"preisgruppeid",
				"arrangementid",
				"anzpers",
				"anznaechte",
				"betrag",
				"lastchange",
				"lastchangeuser",
				"status"}, null);
                dbf[0].setValue(newdata.Buchposid);
                dbf[1].setValue(newdata.Preisid);
                dbf[2].setValue(newdata.Mandantid);
                dbf[3].setValue(newdata.Leistungid);
                dbf[4].setValue(newdata.Preisgruppeid);
                dbf[5].setValue(newdata.Arrangementid);
                dbf[6].setValue(newdata.Anzpers);
                dbf[7].setValue(newdata.Anznaechte);
                dbf[8].setValue(newdata.Betrag);
                dbf[9].setValue(newdata.Lastchange);
                dbf[10].setValue(newdata.Lastchangeuser);
                dbf[11].setValue(newdata.Status);
                b= (m_db.save(BuchposPreiseBean.TABLENAME, dbf));
                if (b)
                {
                    // Writes the generated id back into the caller's object.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return b;
        }

        /// <summary>
        /// give last error back
        /// </summary>
        /// <returns></returns>
        public string getLastError()
        {
            // Returns the last error reported by this bean's own connection.
            return m_db.getLastError();
        }


        private database m_db;
        /// <summary>
        /// Maps content hash to loaded row and is shared between prepare4edit and savePreis; its
        /// contents are rebuilt at the start of each savePreis call that has a price.
        /// </summary>
        private Hashtable ht4edit = new Hashtable();
    }
}
