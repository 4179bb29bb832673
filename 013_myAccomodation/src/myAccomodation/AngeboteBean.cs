/*
 * Manages offers in the angebote table through a database instance the bean holds itself.
 * getAngebot and getAngebotFromGastId map rows into AngeboteStruct, and checkGastExists counts a
 * guest's offers that are not flagged deleted. save looks the id up first and then updates that
 * row or inserts a new one. delete first flags every position of the offer through AngebotPosBean
 * and only then flags the offer; both are status changes, not row removals.
 */
using System;
using System.Collections.Generic;
using DatabaseHandling;

namespace myAccomodation
{
    public class AngeboteBean
    {
        private database m_db;
        private string TABLENAME = "angebote";

        public AngeboteBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~AngeboteBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public bool checkGastExists(int gastid)
        {
            bool result = false;
            // Counts offers of any status except STATUS_GELOESCHT; the single column cnt comes
            // back as the first dbfield.
            dbfield[] res= m_db.aSelectSQL("select count(*) as cnt from " + TABLENAME + " where status <> " + Constants.STATUS_GELOESCHT.ToString() + " and gastid = " + gastid.ToString());
            // A null or empty result counts as no offers, as does a count of 0.
            if (res != null && res.Length > 0)
            {
                // Example: cnt 2 gives true, cnt 0 gives false.
                if ((int)res[0].getValue() > 0)
                    result = true;
            }
            return result;
        }

        public AngeboteStruct getAngebot(int id)
        {
            AngeboteStruct result = null;
            // Returns the offer whatever its status; null if no row has the id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                result = new AngeboteStruct(fdh);
            }
            return result;
        }

        public List<AngeboteStruct> getAngebotFromGastId(int gastid)
        {
            List<AngeboteStruct> result = new List<AngeboteStruct>();
            AngeboteStruct struktur = null;
            // Only offers with status STATUS_GUELTIG are listed; a guest without such offers gets
            // an empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where gastid = " + gastid.ToString() + " and status=" + Constants.STATUS_GUELTIG.ToString()));
            if (fdh.check())
            {
                do
                {
                    struktur = new AngeboteStruct(fdh);
                    result.Add(struktur);
                } while (fdh.next());
            }
            return result;
        }

        public bool delete(int id, int dUserid)
        {
            bool res = false;
            // The helper takes m_db only to copy its connection string, so it works on a database
            // instance of its own.
            AngebotPosBean apb = new AngebotPosBean(m_db);
            // Order matters: the offer is flagged only if flagging its positions reported success,
            // so a failed first step leaves the offer unchanged and returns false.
            if (apb.deleteAllFromAngebotId(id, dUserid))
                res = m_db.execute(string.Format("update " + TABLENAME + " set status={1}, lastchange='{2}', lastchangeuser={3} where id = {0}", id, Constants.STATUS_GELOESCHT, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString(), dUserid));
            return res;
        }

        public bool save(AngeboteStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// With id 0, or an id that getAngebot does not find, the data is inserted; otherwise row
        /// id is updated.
        /// </summary>
        public bool save(AngeboteStruct newdata, int id)
        {
            bool res = false;
            dbfield[] fields = null;
            AngeboteStruct struktur = null;
            if (id > 0)
            {
                struktur = getAngebot(id);
            }
            if (struktur != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // There are 21 names, and fields[i] fills the column at position i, so a new
                // column means changing the count, the array and the index list together in both
                // branches.
                fields = Util.getDbFields(21, new string[] { "mandantid", "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "besonderheit", "lastchange", "lastchangeuser", "status" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.GastId);
                fields[2].setValue(newdata.AnredeId);
                fields[3].setValue(newdata.Anrede);
                fields[4].setValue(newdata.Firma);
                fields[5].setValue(newdata.Vorname);
                fields[6].setValue(newdata.Nachname);
                fields[7].setValue(newdata.Strasse);
                fields[8].setValue(newdata.Plz);
                fields[9].setValue(newdata.Ort);
                fields[10].setValue(newdata.Landid);
                fields[11].setValue(newdata.Staatsangehid);
                fields[12].setValue(newdata.Telefon);
                fields[13].setValue(newdata.TelefonAlt);
                fields[14].setValue(newdata.Mobil);
                fields[15].setValue(newdata.Telefax);
                fields[16].setValue(newdata.EMail);
                fields[17].setValue(newdata.Besonderheit);
                // Lastchange is written as given, without the clamp to Util.getMinDate() that
                // AngebotPosBean applies.
                fields[18].setValue(newdata.Lastchange);
                fields[19].setValue(newdata.Lastchangeuser);
                fields[20].setValue(newdata.Status);
                res = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(21, new string[] { "mandantid", "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "besonderheit", "lastchange", "lastchangeuser", "status" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.GastId);
                fields[2].setValue(newdata.AnredeId);
                fields[3].setValue(newdata.Anrede);
                fields[4].setValue(newdata.Firma);
                fields[5].setValue(newdata.Vorname);
                fields[6].setValue(newdata.Nachname);
                fields[7].setValue(newdata.Strasse);
                fields[8].setValue(newdata.Plz);
                fields[9].setValue(newdata.Ort);
                fields[10].setValue(newdata.Landid);
                fields[11].setValue(newdata.Staatsangehid);
                fields[12].setValue(newdata.Telefon);
                fields[13].setValue(newdata.TelefonAlt);
                fields[14].setValue(newdata.Mobil);
                fields[15].setValue(newdata.Telefax);
                fields[16].setValue(newdata.EMail);
                fields[17].setValue(newdata.Besonderheit);
                fields[18].setValue(newdata.Lastchange);
                fields[19].setValue(newdata.Lastchangeuser);
                fields[20].setValue(newdata.Status);
                res = m_db.save(TABLENAME, fields);
                // After a successful insert the generated id goes into newdata.Id; an update
                // leaves Id unchanged.
                if (res)
                    newdata.Id = m_db.getLastInsertedid();
            }
            return res;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
