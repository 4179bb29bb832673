/*
 * Reads and writes rows of the omsDaten table, each mapped to an OmsDatenStruct. Each query method
 * builds an SQL select string, wraps the reader in a FormDataHandler and passes each row through
 * assignValues, returning either the first row or a list. getList and getMeldescheinOnBuchungId
 * return only rows with the valid status, while the other lookups return rows whatever their
 * status. Deletion only sets the status column. save either updates an existing row found by id or
 * inserts a new one and copies the new key back into the struct, all through one private database
 * object that the finalizer closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OmsDatenBean
    {
        /// <summary>
        /// A separate database object built from the caller's connection string, so the finalizer's
        /// Close acts on this object and not on the one passed to the constructor.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Concatenated into every SQL string this class builds and passed as the table name to
        /// m_db.update and m_db.save.
        /// </summary>
        private string TABLENAME = "omsDaten";

        public OmsDatenBean(database db)
        {
            // Only the connection string of db is used and db itself is not kept; a null db throws
            // NullReferenceException here.
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the bean, which happens at no fixed time,
        /// so the connection stays open at least as long as the bean is reachable.
        /// </summary>
        ~OmsDatenBean()
        {
            if (m_db != null) {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns the rows of the given tenant whose status equals Constants.STATUS_GUELTIG, in
        /// whatever order the database returns them since there is no order by; an empty list,
        /// never null, when nothing matches.
        /// </summary>
        public List<OmsDatenStruct> getList(int mandantid)
        {
            List<OmsDatenStruct> result = new List<OmsDatenStruct>();
            OmsDatenStruct os = null;
            // For mandantid 3 this produces "select * from omsDaten where status=" followed by the
            // value of STATUS_GUELTIG and " and mandantid = 3".
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1} and mandantid = {2}", TABLENAME, Constants.STATUS_GUELTIG, mandantid)));
            // assignValues runs once before the first next() call, so check() must leave fdh on
            // the first row when it returns true; the loop ends when next() returns false.
            if (fdh.check())
            {
                do
                {
                    os = assignValues(ref fdh);
                    result.Add(os);
                } while (fdh.next());
            }
            return result;
        }

        /// <summary>
        /// Looks up one row by primary key without checking status, so a row marked deleted is
        /// still returned; null when no row has that id. save relies on this lookup to choose
        /// between update and insert.
        /// </summary>
        public OmsDatenStruct getMeldeschein(int id)
        {
            OmsDatenStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fdh.check())
            {
                // Only the first row is mapped and next() is never called.
                result = assignValues(ref fdh);
            }
            return result;
        }

        /// <summary>
        /// Returns every row of the tenant with the given msnr, sorted by satzart and not filtered
        /// by status. An empty msnr returns an empty list without any query, and a null msnr throws
        /// NullReferenceException at the Length check.
        /// </summary>
        public List<OmsDatenStruct> getMeldescheinOnMsNr(int mandantid, string msnr)
        {
            List<OmsDatenStruct> result = new List<OmsDatenStruct>();
            if (msnr.Length > 0)
            {
                OmsDatenStruct os = null;
                // Each single quote in msnr is doubled, so the value ab'c is sent as 'ab''c' and
                // the quote stays part of the SQL literal.
                FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid + " and msnr = '" + msnr.Replace("'", "''") + "' order by satzart"));
                if (fdh.check())
                {
                    do
                    {
                        os = assignValues(ref fdh);
                        result.Add(os);
                    } while (fdh.next());
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the first row whose refid matches, whatever its status, or null; any further
        /// matching rows are ignored.
        /// </summary>
        public OmsDatenStruct getMeldescheinOnRefId(int refid)
        {
            OmsDatenStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where refid = " + refid));
            if (fdh.check())
            {
                result = assignValues(ref fdh);
            }
            return result;
        }

        /// <summary>
        /// Returns the valid-status rows of a booking. With bAll true every satzart is included;
        /// with bAll false only rows whose satzart equals Constants.OMS_SATZART_LOCAL.
        /// </summary>
        public List<OmsDatenStruct> getMeldescheinOnBuchungId(int buchungid, bool bAll)
        {
            List<OmsDatenStruct> result = new List<OmsDatenStruct>();
            OmsDatenStruct os = null;
            FormDataHandler fdh = null;
            if (bAll)
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG + " and buchungid = " + buchungid));
            } else
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG + " and satzart = '" + Constants.OMS_SATZART_LOCAL + "' and buchungid = " + buchungid));
            }
            if (fdh.check())
            {
                do
                {
                    os = assignValues(ref fdh);
                    result.Add(os);
                } while (fdh.next());
            }
            return result;
        }
        /// <summary>
        /// Returns the rows of a booking position whose satzart is Constants.OMS_SATZART_LOCAL;
        /// status is not checked, so rows marked deleted are included.
        /// </summary>
        public List<OmsDatenStruct> getMeldescheinOnBuchposId(int buchposid)
        {
            List<OmsDatenStruct> result = new List<OmsDatenStruct>();
            OmsDatenStruct os = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where satzart = '" + Constants.OMS_SATZART_LOCAL + "' and buchposid = " + buchposid));
            if (fdh.check())
            {
                do
                {
                    os = assignValues(ref fdh);
                    result.Add(os);
                } while (fdh.next());
            }
            return result;
        }


        /// <summary>
        /// The same query as getMeldescheinOnBuchposId but for satzart Constants.OMS_SATZART_XCHG,
        /// again without a status filter.
        /// </summary>
        public List<OmsDatenStruct> getMeldescheinOnBuchposIdXchg(int buchposid)
        {
            List<OmsDatenStruct> result = new List<OmsDatenStruct>();
            OmsDatenStruct os = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where satzart = '" + Constants.OMS_SATZART_XCHG + "' and buchposid = " + buchposid));
            if (fdh.check())
            {
                do
                {
                    os = assignValues(ref fdh);
                    result.Add(os);
                } while (fdh.next());
            }
            return result;
        }



        /// <summary>
        /// Maps the current row onto a new struct. Every column except lastchange, lastchangeuserid
        /// and sendelektrgastkartenemail is cast directly, so it must be non-NULL and of the cast type, or
        /// InvalidCastException is thrown. hemailerlaubt must come back as a bool.
        /// </summary>
        private OmsDatenStruct assignValues(ref FormDataHandler fdh)
        {
            OmsDatenStruct os = new OmsDatenStruct();
            os.Id = (int)fdh.get("id");
            os.BuchungId = (int)fdh.get("buchungid");
            os.BuchposId = (int)fdh.get("buchposid");
            os.MsArt = (string)fdh.get("msart");
            os.Satzart = (string)fdh.get("satzart");
            os.MandantId = (int)fdh.get("mandantid");
            os.MsNr = (string)fdh.get("msnr");
            os.Anreise = (DateTime)fdh.get("anreise");
            os.Abreise = (DateTime)fdh.get("abreise");
            os.HGastId = (int)fdh.get("hgastid");
            os.Firma = (string)fdh.get("firma");
            os.Reisegruppe = (string)fdh.get("reisegruppe");
            os.HAnredeId = (int)fdh.get("hanredeid");
            os.HAnrede = (string)fdh.get("hanrede");
            os.HVorname = (string)fdh.get("hvorname");
            os.HNachname = (string)fdh.get("hnachname");
            os.HStrasse = (string)fdh.get("hstrasse");
            os.HPlz = (string)fdh.get("hplz");
            os.HOrt = (string)fdh.get("hort");
            os.HLandid = (int)fdh.get("hlandid");
            os.HStaatsangehid = (int)fdh.get("hstaatsangehid");
            os.HPassnummer = (string)fdh.get("hpassnummer");
            os.HEmail = (string)fdh.get("hemail");
            // hemailerlaubt is read with a direct bool cast, while sendelektrgastkartenemail below
            // goes through Convert.ToBoolean; save writes the first as a bool and the second as 1
            // or 0.
            os.HEmailErlaubt = (bool)fdh.get("hemailerlaubt");
            os.HGebDatum = (DateTime)fdh.get("hgebdatum");
            os.HKlassifizierung = (int)fdh.get("hklassifizierung");
            os.B1GastId = (int)fdh.get("b1gastid");
            os.B1AnredeId = (int)fdh.get("b1anredeid");
            os.B1Anrede = (string)fdh.get("b1anrede");
            os.B1Vorname = (string)fdh.get("b1vorname");
            os.B1Nachname = (string)fdh.get("b1nachname");
            os.B1Staatsangehid = (int)fdh.get("b1staatsangehid");
            os.B1Passnummer = (string)fdh.get("b1passnummer");
            os.B1GebDatum = (DateTime)fdh.get("b1gebdatum");
            os.B1Klassifizierung = (int)fdh.get("b1klassifizierung");
            os.B2Vorname = (string)fdh.get("b2vorname");
            os.B2GebDatum = (DateTime)fdh.get("b2gebdatum");
            os.B2Klassifizierung = (int)fdh.get("b2klassifizierung");
            os.B3Vorname = (string)fdh.get("b3vorname");
            os.B3GebDatum = (DateTime)fdh.get("b3gebdatum");
            os.B3Klassifizierung = (int)fdh.get("b3klassifizierung");
            os.B4Vorname = (string)fdh.get("b4vorname");
            os.B4GebDatum = (DateTime)fdh.get("b4gebdatum");
            os.B4Klassifizierung = (int)fdh.get("b4klassifizierung");
            os.B5Vorname = (string)fdh.get("b5vorname");
            os.B5GebDatum = (DateTime)fdh.get("b5gebdatum");
            os.B5Klassifizierung = (int)fdh.get("b5klassifizierung");
            os.Aufenthaltsart = (int)fdh.get("aufenthaltsart");
            os.AufmerksamDurch = (int)fdh.get("aufmerksamdurch");
            os.Anreiseart = (int)fdh.get("anreiseart");
            os.AGVersNr = (string)fdh.get("agversnr");
            os.WieOft = (int)fdh.get("wieoft");
            os.KfzKennzeichen = (string)fdh.get("kfzkennzeichen");
            os.GruppeKlassifizierung0 = (int)fdh.get("gklass0");
            os.GruppeKlassifizierungAnzahl0 = (int)fdh.get("gklassanzahl0");
            os.GruppeKlassifizierung1 = (int)fdh.get("gklass1");
            os.GruppeKlassifizierungAnzahl1 = (int)fdh.get("gklassanzahl1");
            os.GruppeKlassifizierung2 = (int)fdh.get("gklass2");
            os.GruppeKlassifizierungAnzahl2 = (int)fdh.get("gklassanzahl2");
            os.GruppeKlassifizierung3 = (int)fdh.get("gklass3");
            os.GruppeKlassifizierungAnzahl3 = (int)fdh.get("gklassanzahl3");
            os.GruppeKlassifizierung4 = (int)fdh.get("gklass4");
            os.GruppeKlassifizierungAnzahl4 = (int)fdh.get("gklassanzahl4");
            os.GruppeKlassifizierung5 = (int)fdh.get("gklass5");
            os.GruppeKlassifizierungAnzahl5 = (int)fdh.get("gklassanzahl5");
            os.GruppeKlassifizierung6 = (int)fdh.get("gklass6");
            os.GruppeKlassifizierungAnzahl6 = (int)fdh.get("gklassanzahl6");
            os.GruppeKlassifizierung7 = (int)fdh.get("gklass7");
            os.GruppeKlassifizierungAnzahl7 = (int)fdh.get("gklassanzahl7");
            os.GruppeKlassifizierung8 = (int)fdh.get("gklass8");
            os.GruppeKlassifizierungAnzahl8 = (int)fdh.get("gklassanzahl8");
            os.GruppeKlassifizierung9 = (int)fdh.get("gklass9");
            os.GruppeKlassifizierungAnzahl9 = (int)fdh.get("gklassanzahl9");
            os.OrtId = (int)fdh.get("ortid");
            os.HausId = (int)fdh.get("hausid");
            os.Testzugang = (int)fdh.get("testzugang");
            os.Status = (int)fdh.get("status");
            // A null or DBNull lastchange becomes DateTime.MinValue instead of throwing, and
            // fdh.get is called up to three times for this one column.
            os.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
            // A null or DBNull lastchangeuserid becomes 0.
            os.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
            // sendelektrgastkartenemail is stored as 1 or 0; a null or DBNull value becomes false.
            os.SendElektrGastkartenEMail = fdh.get("sendelektrgastkartenemail") != null && fdh.get("sendelektrgastkartenemail") != DBNull.Value && Convert.ToBoolean(fdh.get("sendelektrgastkartenemail"));
            os.RefId = (int)fdh.get("refid");
            return os;
        }

        /// <summary>
        /// Soft delete that keeps the row. getMeldeschein, getMeldescheinOnMsNr,
        /// getMeldescheinOnRefId and both buchposid lookups still return it, because they do not
        /// check status. Returns whatever m_db.execute reports.
        /// </summary>
        public bool delete(int id)
        {
            // TABLENAME is concatenated before formatting and the placeholders are out of order:
            // {0} takes id and {1} takes the status, so delete(7) sets the deleted status on the
            // row with id = 7.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Passes id 0, so the update path runs only if a row with id 0 exists; otherwise the
        /// struct is inserted and newdata.Id is overwritten with the new key. newdata.Id itself is
        /// not consulted.
        /// </summary>
        public bool save(OmsDatenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Chooses between update and insert by looking up id. A negative id skips the lookup and
        /// always inserts, and an id whose row exists, deleted or not, is updated. Returns the
        /// result of m_db.update or m_db.save; on false, getLastError returns the database's last
        /// error message.
        /// </summary>
        public bool save(OmsDatenStruct newdata, int id)
        {
            bool result = false;
            dbfield[] dbFields = null;
            OmsDatenStruct ns = null;
            if (id >= 0)
            {
                ns = getMeldeschein(id);
            }
            if (ns != null)
            {
                // Only the id column forms the key. newdata.Id is not among the written columns,
                // so the row keeps its id even when newdata.Id differs.
                keytype[] keytype = Util.getKeyField("id", id);
                // The count 80 and the names are passed together, and each dbFields[i] below must
                // carry the value for the name at position i. Adding or reordering a column means
                // changing the count, this list, the index assignments and the identical list in
                // the insert branch together.
                dbFields = Util.getDbFields(80, new string[] { "satzart", "msart", "mandantid", "buchungid", "buchposid", "msnr", "anreise", "abreise", "hgastid", "firma", "reisegruppe", "hanredeid", "hanrede", "hvorname", "hnachname", "hstrasse", "hplz", "hort", "hlandid", "hstaatsangehid", "hpassnummer", "hemail", "hemailerlaubt", "hgebdatum", "hklassifizierung", "b1gastid", "b1anredeid", "b1anrede", "b1vorname", "b1nachname", "b1staatsangehid", "b1passnummer", "b1gebdatum", "b1klassifizierung", "b2vorname", "b2gebdatum", "b2klassifizierung", "b3vorname", "b3gebdatum", "b3klassifizierung", "b4vorname", "b4gebdatum", "b4klassifizierung", "b5vorname", "b5gebdatum", "b5klassifizierung", "aufenthaltsart", "aufmerksamdurch", "anreiseart", "agversnr", "wieoft", "kfzkennzeichen", "gklass0", "gklassanzahl0", "gklass1", "gklassanzahl1", "gklass2", "gklassanzahl2", "gklass3", "gklassanzahl3", "gklass4", "gklassanzahl4", "gklass5", "gklassanzahl5", "gklass6", "gklassanzahl6", "gklass7", "gklassanzahl7", "gklass8", "gklassanzahl8", "gklass9", "gklassanzahl9", "ortid", "hausid", "testzugang", "status", "lastchange", "lastchangeuserid", "refid", "sendelektrgastkartenemail" });
                dbFields[0].setValue(newdata.Satzart);
                dbFields[1].setValue(newdata.MsArt);
                dbFields[2].setValue(newdata.MandantId);
                dbFields[3].setValue(newdata.BuchungId);
                dbFields[4].setValue(newdata.BuchposId);
                dbFields[5].setValue(newdata.MsNr);
                dbFields[6].setValue(newdata.Anreise);
                dbFields[7].setValue(newdata.Abreise);
                dbFields[8].setValue(newdata.HGastId);
                dbFields[9].setValue(newdata.Firma);
                dbFields[10].setValue(newdata.Reisegruppe);
                dbFields[11].setValue(newdata.HAnredeId);
                dbFields[12].setValue(newdata.HAnrede);
                dbFields[13].setValue(newdata.HVorname);
                dbFields[14].setValue(newdata.HNachname);
                dbFields[15].setValue(newdata.HStrasse);
                dbFields[16].setValue(newdata.HPlz);
                dbFields[17].setValue(newdata.HOrt);
                dbFields[18].setValue(newdata.HLandid);
                dbFields[19].setValue(newdata.HStaatsangehid);
                dbFields[20].setValue(newdata.HPassnummer);
                dbFields[21].setValue(newdata.HEmail);
                dbFields[22].setValue(newdata.HEmailErlaubt);
                dbFields[23].setValue(newdata.HGebDatum);
                dbFields[24].setValue(newdata.HKlassifizierung);
                dbFields[25].setValue(newdata.B1GastId);
                dbFields[26].setValue(newdata.B1AnredeId);
                dbFields[27].setValue(newdata.B1Anrede);
                dbFields[28].setValue(newdata.B1Vorname);
                dbFields[29].setValue(newdata.B1Nachname);
                dbFields[30].setValue(newdata.B1Staatsangehid);
                dbFields[31].setValue(newdata.B1Passnummer);
                dbFields[32].setValue(newdata.B1GebDatum);
                dbFields[33].setValue(newdata.B1Klassifizierung);
                dbFields[34].setValue(newdata.B2Vorname);
                dbFields[35].setValue(newdata.B2GebDatum);
                dbFields[36].setValue(newdata.B2Klassifizierung);
                dbFields[37].setValue(newdata.B3Vorname);
                dbFields[38].setValue(newdata.B3GebDatum);
                dbFields[39].setValue(newdata.B3Klassifizierung);
                dbFields[40].setValue(newdata.B4Vorname);
                dbFields[41].setValue(newdata.B4GebDatum);
                dbFields[42].setValue(newdata.B4Klassifizierung);
                dbFields[43].setValue(newdata.B5Vorname);
                dbFields[44].setValue(newdata.B5GebDatum);
                dbFields[45].setValue(newdata.B5Klassifizierung);
                dbFields[46].setValue(newdata.Aufenthaltsart);
                dbFields[47].setValue(newdata.AufmerksamDurch);
                dbFields[48].setValue(newdata.Anreiseart);
                dbFields[49].setValue(newdata.AGVersNr);
                dbFields[50].setValue(newdata.WieOft);
                dbFields[51].setValue(newdata.KfzKennzeichen);
                dbFields[52].setValue(newdata.GruppeKlassifizierung0);
                dbFields[53].setValue(newdata.GruppeKlassifizierungAnzahl0);
                dbFields[54].setValue(newdata.GruppeKlassifizierung1);
                dbFields[55].setValue(newdata.GruppeKlassifizierungAnzahl1);
                dbFields[56].setValue(newdata.GruppeKlassifizierung2);
                dbFields[57].setValue(newdata.GruppeKlassifizierungAnzahl2);
                dbFields[58].setValue(newdata.GruppeKlassifizierung3);
                dbFields[59].setValue(newdata.GruppeKlassifizierungAnzahl3);
                dbFields[60].setValue(newdata.GruppeKlassifizierung4);
                dbFields[61].setValue(newdata.GruppeKlassifizierungAnzahl4);
                dbFields[62].setValue(newdata.GruppeKlassifizierung5);
                dbFields[63].setValue(newdata.GruppeKlassifizierungAnzahl5);
                dbFields[64].setValue(newdata.GruppeKlassifizierung6);
                dbFields[65].setValue(newdata.GruppeKlassifizierungAnzahl6);
                dbFields[66].setValue(newdata.GruppeKlassifizierung7);
                dbFields[67].setValue(newdata.GruppeKlassifizierungAnzahl7);
                dbFields[68].setValue(newdata.GruppeKlassifizierung8);
                dbFields[69].setValue(newdata.GruppeKlassifizierungAnzahl8);
                dbFields[70].setValue(newdata.GruppeKlassifizierung9);
                dbFields[71].setValue(newdata.GruppeKlassifizierungAnzahl9);
                dbFields[72].setValue(newdata.OrtId);
                dbFields[73].setValue(newdata.HausId);
                dbFields[74].setValue(newdata.Testzugang);
                dbFields[75].setValue(newdata.Status);
                // Lastchange and LastchangeUserId are written as the caller set them; nothing here
                // stamps the current time or user.
                dbFields[76].setValue(newdata.Lastchange);
                dbFields[77].setValue(newdata.LastchangeUserId);
                dbFields[78].setValue(newdata.RefId);
                // Stored as 1 or 0, which assignValues turns back into a bool with
                // Convert.ToBoolean.
                dbFields[79].setValue(newdata.SendElektrGastkartenEMail ? 1 : 0);
                // Writes these 80 columns on the row matched by keytype.
                result = m_db.update(TABLENAME, dbFields, keytype);
            }
            else
            {
                // Same 80 columns as the update branch; id is not written and is read back after
                // the insert.
                dbFields = Util.getDbFields(80, new string[] { "satzart", "msart", "mandantid", "buchungid", "buchposid", "msnr", "anreise", "abreise", "hgastid", "firma", "reisegruppe", "hanredeid", "hanrede", "hvorname", "hnachname", "hstrasse", "hplz", "hort", "hlandid", "hstaatsangehid", "hpassnummer", "hemail", "hemailerlaubt", "hgebdatum", "hklassifizierung", "b1gastid", "b1anredeid", "b1anrede", "b1vorname", "b1nachname", "b1staatsangehid", "b1passnummer", "b1gebdatum", "b1klassifizierung", "b2vorname", "b2gebdatum", "b2klassifizierung", "b3vorname", "b3gebdatum", "b3klassifizierung", "b4vorname", "b4gebdatum", "b4klassifizierung", "b5vorname", "b5gebdatum", "b5klassifizierung", "aufenthaltsart", "aufmerksamdurch", "anreiseart", "agversnr", "wieoft", "kfzkennzeichen", "gklass0", "gklassanzahl0", "gklass1", "gklassanzahl1", "gklass2", "gklassanzahl2", "gklass3", "gklassanzahl3", "gklass4", "gklassanzahl4", "gklass5", "gklassanzahl5", "gklass6", "gklassanzahl6", "gklass7", "gklassanzahl7", "gklass8", "gklassanzahl8", "gklass9", "gklassanzahl9", "ortid", "hausid", "testzugang", "status", "lastchange", "lastchangeuserid", "refid", "sendelektrgastkartenemail" });
                dbFields[0].setValue(newdata.Satzart);
                dbFields[1].setValue(newdata.MsArt);
                dbFields[2].setValue(newdata.MandantId);
                dbFields[3].setValue(newdata.BuchungId);
                dbFields[4].setValue(newdata.BuchposId);
                dbFields[5].setValue(newdata.MsNr);
                dbFields[6].setValue(newdata.Anreise);
                dbFields[7].setValue(newdata.Abreise);
                dbFields[8].setValue(newdata.HGastId);
                dbFields[9].setValue(newdata.Firma);
                dbFields[10].setValue(newdata.Reisegruppe);
                dbFields[11].setValue(newdata.HAnredeId);
                dbFields[12].setValue(newdata.HAnrede);
                dbFields[13].setValue(newdata.HVorname);
                dbFields[14].setValue(newdata.HNachname);
                dbFields[15].setValue(newdata.HStrasse);
                dbFields[16].setValue(newdata.HPlz);
                dbFields[17].setValue(newdata.HOrt);
                dbFields[18].setValue(newdata.HLandid);
                dbFields[19].setValue(newdata.HStaatsangehid);
                dbFields[20].setValue(newdata.HPassnummer);
                dbFields[21].setValue(newdata.HEmail);
                dbFields[22].setValue(newdata.HEmailErlaubt);
                dbFields[23].setValue(newdata.HGebDatum);
                dbFields[24].setValue(newdata.HKlassifizierung);
                dbFields[25].setValue(newdata.B1GastId);
                dbFields[26].setValue(newdata.B1AnredeId);
                dbFields[27].setValue(newdata.B1Anrede);
                dbFields[28].setValue(newdata.B1Vorname);
                dbFields[29].setValue(newdata.B1Nachname);
                dbFields[30].setValue(newdata.B1Staatsangehid);
                dbFields[31].setValue(newdata.B1Passnummer);
                dbFields[32].setValue(newdata.B1GebDatum);
                dbFields[33].setValue(newdata.B1Klassifizierung);
                dbFields[34].setValue(newdata.B2Vorname);
                dbFields[35].setValue(newdata.B2GebDatum);
                dbFields[36].setValue(newdata.B2Klassifizierung);
                dbFields[37].setValue(newdata.B3Vorname);
                dbFields[38].setValue(newdata.B3GebDatum);
                dbFields[39].setValue(newdata.B3Klassifizierung);
                dbFields[40].setValue(newdata.B4Vorname);
                dbFields[41].setValue(newdata.B4GebDatum);
                dbFields[42].setValue(newdata.B4Klassifizierung);
                dbFields[43].setValue(newdata.B5Vorname);
                dbFields[44].setValue(newdata.B5GebDatum);
                dbFields[45].setValue(newdata.B5Klassifizierung);
                dbFields[46].setValue(newdata.Aufenthaltsart);
                dbFields[47].setValue(newdata.AufmerksamDurch);
                dbFields[48].setValue(newdata.Anreiseart);
                dbFields[49].setValue(newdata.AGVersNr);
                dbFields[50].setValue(newdata.WieOft);
                dbFields[51].setValue(newdata.KfzKennzeichen);
                dbFields[52].setValue(newdata.GruppeKlassifizierung0);
                dbFields[53].setValue(newdata.GruppeKlassifizierungAnzahl0);
                dbFields[54].setValue(newdata.GruppeKlassifizierung1);
                dbFields[55].setValue(newdata.GruppeKlassifizierungAnzahl1);
                dbFields[56].setValue(newdata.GruppeKlassifizierung2);
                dbFields[57].setValue(newdata.GruppeKlassifizierungAnzahl2);
                dbFields[58].setValue(newdata.GruppeKlassifizierung3);
                dbFields[59].setValue(newdata.GruppeKlassifizierungAnzahl3);
                dbFields[60].setValue(newdata.GruppeKlassifizierung4);
                dbFields[61].setValue(newdata.GruppeKlassifizierungAnzahl4);
                dbFields[62].setValue(newdata.GruppeKlassifizierung5);
                dbFields[63].setValue(newdata.GruppeKlassifizierungAnzahl5);
                dbFields[64].setValue(newdata.GruppeKlassifizierung6);
                dbFields[65].setValue(newdata.GruppeKlassifizierungAnzahl6);
                dbFields[66].setValue(newdata.GruppeKlassifizierung7);
                dbFields[67].setValue(newdata.GruppeKlassifizierungAnzahl7);
                dbFields[68].setValue(newdata.GruppeKlassifizierung8);
                dbFields[69].setValue(newdata.GruppeKlassifizierungAnzahl8);
                dbFields[70].setValue(newdata.GruppeKlassifizierung9);
                dbFields[71].setValue(newdata.GruppeKlassifizierungAnzahl9);
                dbFields[72].setValue(newdata.OrtId);
                dbFields[73].setValue(newdata.HausId);
                dbFields[74].setValue(newdata.Testzugang);
                dbFields[75].setValue(newdata.Status);
                dbFields[76].setValue(newdata.Lastchange);
                dbFields[77].setValue(newdata.LastchangeUserId);
                dbFields[78].setValue(newdata.RefId);
                dbFields[79].setValue(newdata.SendElektrGastkartenEMail ? 1 : 0);

                result = m_db.save(TABLENAME, dbFields);
                // newdata.Id is set from the connection's last inserted id right after the insert,
                // whatever save returned, so no other insert may run on m_db in between.
                newdata.Id = m_db.getLastInsertedid();
            }
            return result;

        }


        /// <summary>
        /// Forwards m_db's last error, so it reflects the most recent call made through this bean's
        /// own connection and not through other beans.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }


    }
}
