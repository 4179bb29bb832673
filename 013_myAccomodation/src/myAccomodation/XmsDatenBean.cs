/*
 * Reads and writes rows of the xmsDaten table, each row holding one Meldeschein: a block of
 * H-prefixed columns, seven repeated blocks B1 to B7 (gastid, anredeid, anrede, vorname, nachname
 * and gebdatum), and location, status and change columns. Every query method builds SQL text and
 * hands it to database.dtrSelectSQL. It wraps the reader in a FormDataHandler and turns each row
 * into an XmsDatenStruct through assignValues, the single place where column names meet struct
 * properties. save looks the id up with getMeldeschein to choose between update and insert, and
 * fills a dbfield array whose positions must line up with its column-name array. delete removes
 * rows physically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

namespace myAccomodation
{
    /// <summary>
    /// Every instance owns its own database object, and all methods go through m_db; the finalizer
    /// is the only place in this class that closes it.
    /// </summary>
    public class XmsDatenBean
    {
        private database m_db = null;

        /// <summary>
        /// Table name spliced into every SQL statement and passed to update and save; all column
        /// names in this class belong to this table.
        /// </summary>
        private String TABLENAME = "xmsDaten";

        /// <summary>
        /// Only the connection string is taken from db, so the bean works on a new database
        /// instance and never closes the caller's object.
        /// </summary>
        public XmsDatenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the bean, at a time the program does not
        /// control, so Close on m_db happens only then.
        /// </summary>
        ~XmsDatenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns every row of the given mandantid with status STATUS_GUELTIG whose lastchange is
        /// at or after lc; the list is empty, never null, when nothing matches.
        /// </summary>
        public List<XmsDatenStruct> getList(int mandantid, DateTime lc)
        {
            List<XmsDatenStruct> back = new List<XmsDatenStruct>();
            XmsDatenStruct xds = null;
            // The timestamp literal is assembled from lc.ToShortDateString() and
            // lc.ToLongTimeString(), so its text follows the current culture's short date and long
            // time patterns, and the database has to read that text when comparing it with
            // lastchange.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1} and mandantid = {2} and lastchange >= '{3} {4}'", TABLENAME, Constants.STATUS_GUELTIG, mandantid, lc.ToShortDateString(),lc.ToLongTimeString())));
            // When check() succeeds, the do/while maps the current row before next() moves on, so
            // the first row is never skipped; an empty result skips the loop entirely.
            if (fdh.check())
            {
                do
                {
                    xds = assignValues(ref fdh);
                    back.Add(xds);
                }
                while (fdh.next());
            }

            return back;
        }

        /// <summary>
        /// Primary-key lookup without a status filter, so rows of any status are returned; null
        /// means no row has that id, and save relies on this null to choose insert over update.
        /// </summary>
        public XmsDatenStruct getMeldeschein(int id)
        {
            XmsDatenStruct back = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            // Only the first row of the result is mapped.
            if (fdh.check())
            {
                back = assignValues(ref fdh);
            }

            return back;
        }

        /// <summary>
        /// Abrufen eines Meldescheins. Sofern dieser beim Import von ISIS angelegt wurde, kann der Datensatz anhand der
        /// RefId (Id aus IPMS) ermittelt werden
        /// </summary>
        /// <param name="refid"></param>
        /// <returns></returns>
        public XmsDatenStruct getMeldescheinOnRefId(int refid)
        {
            // No status filter here either; if several rows share a refid, only the first one the
            // reader delivers is returned, and null is returned when none has it.
            XmsDatenStruct back = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where refid = " + refid.ToString()));
            if (fdh.check())
            {
                back = assignValues(ref fdh);
            }

            return back;
        }

        /// <summary>
        /// Abrufen eines Meldescheins anhand der BuchungID. Um mehr als einen Mschein je Buchung
        /// zu unterstützen, kann die anzahl durch die Count-eigenschaft der collection in Erfahrung gebracht werden.
        /// Die collection ist leer, wenn nichts gefunden wurde. (d.h. es gibt keine Mscheine für die angegebene buchungid
        /// </summary>
        /// <param name="buchungid"></param>
        /// <returns></returns>
        public List<XmsDatenStruct> getMeldescheinOnBuchungId(int buchungid)
        {
            // Unlike getMeldescheinOnBuchposId and getMeldescheinOnRefId, this query also requires
            // status = STATUS_GUELTIG, so rows with any other status never appear in the list.
            List<XmsDatenStruct> back = new List<XmsDatenStruct>();
            XmsDatenStruct xds = null;

            FormDataHandler fdh = null;
            fdh =  new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG+ " and buchungid = " + buchungid.ToString()));
            if (fdh.check())
            {
                do
                {
                    xds = assignValues(ref fdh);
                    back.Add(xds);
                }
                while (fdh.next());
            }

            return back;
        }



        /// <summary>
        /// Collects all rows with the given buchposid regardless of status; no match gives an empty
        /// list, not null.
        /// </summary>
        public List<XmsDatenStruct> getMeldescheinOnBuchposId(int buchposid)
        {
            List<XmsDatenStruct> back = new List<XmsDatenStruct>();
            XmsDatenStruct xds = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where buchposid = " + buchposid.ToString()));
            if (fdh.check())
            {
                do
                {
                    xds = assignValues(ref fdh);
                    back.Add(xds);
                }
                while (fdh.next());
            }

            return back;
        }


        /// <summary>
        /// Maps the current row of fdh onto a new XmsDatenStruct without moving the row position,
        /// so the callers' next() loops control iteration; fdh is passed by ref but only read. Only
        /// lastchange and lastchangeuserid are checked for null and DBNull. Every other column is
        /// cast directly, so each value must already have the cast type, and a null or DBNull in an
        /// int, DateTime or Boolean column makes the cast throw.
        /// </summary>
        private XmsDatenStruct assignValues(ref FormDataHandler fdh)
        {
            XmsDatenStruct back = new XmsDatenStruct();
            // id is mapped here but never written by save; it only serves as the update key and is
            // filled from getLastInsertedid after an insert.
            back.Id = (int)fdh.get("id");
            back.BuchungId = (int)fdh.get("buchungid");
            back.BuchposId = (int)fdh.get("buchposid");

            back.MandantId = (int)fdh.get("mandantid");
            
            back.Anreise = (DateTime)fdh.get("anreise");
            back.Abreise = (DateTime)fdh.get("abreise");
            back.HGastId = (int)fdh.get("hgastid");
            back.Firma = (String)fdh.get("firma");
            back.Reisegruppe = (String)fdh.get("reisegruppe");

            back.HAnredeId = (int)fdh.get("hanredeid");
            back.HAnrede = (String)fdh.get("hanrede");
            back.HVorname = (String)fdh.get("hvorname");
            back.HNachname = (String)fdh.get("hnachname");
            back.HStrasse = (String)fdh.get("hstrasse");
            back.HPlz = (String)fdh.get("hplz");
            back.HOrt = (String)fdh.get("hort");
            back.HLandid = (int)fdh.get("hlandid");
            back.HStaatsangehid = (int)fdh.get("hstaatsangehid");
            back.HPassnummer = (String)fdh.get("hpassnummer");
            back.HEmail = (String)fdh.get("hemail");
            back.HEmailErlaubt = (Boolean)fdh.get("hemailerlaubt");
            back.HGebDatum = (DateTime)fdh.get("hgebdatum");


            // The B1 to B7 blocks repeat the same six columns with different prefixes; the names
            // here must match the ones save writes.
            back.B1GastId = (int)fdh.get("b1gastid");
            back.B1AnredeId = (int)fdh.get("b1anredeid");
            back.B1Anrede = (String)fdh.get("b1anrede");
            back.B1Vorname = (String)fdh.get("b1vorname");
            back.B1Nachname = (String)fdh.get("b1nachname");
            back.B1GebDatum = (DateTime)fdh.get("b1gebdatum");

            back.B2GastId = (int)fdh.get("b2gastid");
            back.B2AnredeId = (int)fdh.get("b2anredeid");
            back.B2Anrede = (String)fdh.get("b2anrede");
            back.B2Vorname = (String)fdh.get("b2vorname");
            back.B2Nachname = (String)fdh.get("b2nachname");
            back.B2GebDatum = (DateTime)fdh.get("b2gebdatum");

            back.B3GastId = (int)fdh.get("b3gastid");
            back.B3AnredeId = (int)fdh.get("b3anredeid");
            back.B3Anrede = (String)fdh.get("b3anrede");
            back.B3Vorname = (String)fdh.get("b3vorname");
            back.B3Nachname = (String)fdh.get("b3nachname");
            back.B3GebDatum = (DateTime)fdh.get("b3gebdatum");

            back.B4GastId = (int)fdh.get("b4gastid");
            back.B4AnredeId = (int)fdh.get("b4anredeid");
            back.B4Anrede = (String)fdh.get("b4anrede");
            back.B4Vorname = (String)fdh.get("b4vorname");
            back.B4Nachname = (String)fdh.get("b4nachname");
            back.B4GebDatum = (DateTime)fdh.get("b4gebdatum");

            back.B5GastId = (int)fdh.get("b5gastid");
            back.B5AnredeId = (int)fdh.get("b5anredeid");
            back.B5Anrede = (String)fdh.get("b5anrede");
            back.B5Vorname = (String)fdh.get("b5vorname");
            back.B5Nachname = (String)fdh.get("b5nachname");
            back.B5GebDatum = (DateTime)fdh.get("b5gebdatum");

            back.B6GastId = (int)fdh.get("b6gastid");
            back.B6AnredeId = (int)fdh.get("b6anredeid");
            back.B6Anrede = (String)fdh.get("b6anrede");
            back.B6Vorname = (String)fdh.get("b6vorname");
            back.B6Nachname = (String)fdh.get("b6nachname");
            back.B6GebDatum = (DateTime)fdh.get("b6gebdatum");

            back.B7GastId = (int)fdh.get("b7gastid");
            back.B7AnredeId = (int)fdh.get("b7anredeid");
            back.B7Anrede = (String)fdh.get("b7anrede");
            back.B7Vorname = (String)fdh.get("b7vorname");
            back.B7Nachname = (String)fdh.get("b7nachname");
            back.B7GebDatum = (DateTime)fdh.get("b7gebdatum");

            back.OrtId = (int)fdh.get("ortid");
            back.HausId = (int)fdh.get("hausid");
            back.Status = (int)fdh.get("status");
            // Example: a NULL lastchange yields DateTime.MinValue and a NULL lastchangeuserid
            // yields 0 instead of a failing cast; fdh.get is called up to three times for each of
            // these columns.
            back.Lastchange = (fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue);
            back.LastchangeUserId = (fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (Int32)fdh.get("lastchangeuserid") : 0);

            // refid is cast without a null check, so a NULL refid makes mapping that row throw.
            back.RefId = (Int32)fdh.get("refid");


            return back;
        }






        /// <summary>
        /// Löschen eines Meldescheins
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Boolean delete(int id)
        {
            // Removes the row physically rather than changing its status; the id is formatted into
            // the SQL text, and the result is whatever m_db.execute reports.
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
        }


        /// <summary>
        /// Passes id 0, so the update branch is taken only if getMeldeschein(0) finds a row;
        /// otherwise a new row is inserted.
        /// </summary>
        public Boolean save(XmsDatenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// A non-negative id is looked up first, and only when that row exists is it updated with
        /// the key id = id. For a negative id, or an id with no row, newdata is inserted and its Id
        /// property is set from the new row. The id column itself is never in the written field
        /// list.
        /// </summary>
        public Boolean save(XmsDatenStruct newdata, int id)
        {
            Boolean back = false;
            dbfield[] data = null;
            XmsDatenStruct xmsOld = null;

            // Because the test is id >= 0, an id of 0 also triggers a lookup; a negative id skips
            // it and always leads to an insert.
            if (id >= 0)
            {
                xmsOld = getMeldeschein(id);
            }

            if (xmsOld != null)
            {
                // The key comes from the id argument, not from newdata.Id, so the row updated is
                // the one looked up above even if newdata carries another Id.
                keytype[] key = Util.getKeyField("id", id);
                // Column names in write order; data[i] below is bound to fields[i], so inserting
                // or removing a name shifts every later index. The 69 entries run from mandantid
                // at data[0] to refid at data[68].
                String[] fields = new String[] {
                                       "mandantid",
                                       "buchungid",
                                       "buchposid",
                                       "anreise",
                                       "abreise",
                                       "hgastid",
                                       "firma",
                                       "reisegruppe",
                                       "hanredeid",
                                       "hanrede",
                                       "hvorname",
                                       "hnachname",
                                       "hstrasse",
                                       "hplz",
                                       "hort",
                                       "hlandid",
                                       "hstaatsangehid",
                                       "hpassnummer",
                                       "hemail",
                                       "hemailerlaubt",
                                       "hgebdatum",
                                       "b1gastid",
                                       "b1anredeid",
                                       "b1anrede",
                                       "b1vorname",
                                       "b1nachname",
                                       "b1gebdatum",
                                       "b2gastid",
                                       "b2anredeid",
                                       "b2anrede",
                                       "b2vorname",
                                       "b2nachname",
                                       "b2gebdatum",
                                       "b3gastid",
                                       "b3anredeid",
                                       "b3anrede",
                                       "b3vorname",
                                       "b3nachname",
                                       "b3gebdatum",
                                       "b4gastid",
                                       "b4anredeid",
                                       "b4anrede",
                                       "b4vorname",
                                       "b4nachname",
                                       "b4gebdatum",
                                       "b5gastid",
                                       "b5anredeid",
                                       "b5anrede",
                                       "b5vorname",
                                       "b5nachname",
                                       "b5gebdatum",
                                       "b6gastid",
                                       "b6anredeid",
                                       "b6anrede",
                                       "b6vorname",
                                       "b6nachname",
                                       "b6gebdatum",
                                       "b7gastid",
                                       "b7anredeid",
                                       "b7anrede",
                                       "b7vorname",
                                       "b7nachname",
                                       "b7gebdatum",
                                       "ortid",
                                       "hausid",
                                       "status",
                                       "lastchange",
                                       "lastchangeuserid",
                                       "refid"};

                // Util.getDbFields yields one dbfield per name in array order, which the numeric
                // indices below rely on.
                data = Util.getDbFields(fields.Length, fields);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.BuchungId);
                data[2].setValue(newdata.BuchposId);
                data[3].setValue(newdata.Anreise);
                data[4].setValue(newdata.Abreise);
                data[5].setValue(newdata.HGastId);
                data[6].setValue(newdata.Firma);
                data[7].setValue(newdata.Reisegruppe);
                data[8].setValue(newdata.HAnredeId);
                data[9].setValue(newdata.HAnrede);
                data[10].setValue(newdata.HVorname);
                data[11].setValue(newdata.HNachname);
                data[12].setValue(newdata.HStrasse);
                data[13].setValue(newdata.HPlz);
                data[14].setValue(newdata.HOrt);
                data[15].setValue(newdata.HLandid);
                data[16].setValue(newdata.HStaatsangehid);
                data[17].setValue(newdata.HPassnummer);
                data[18].setValue(newdata.HEmail);
                data[19].setValue(newdata.HEmailErlaubt);
                data[20].setValue(newdata.HGebDatum);


                // A B slot whose Nachname plus Vorname is empty after Trim is stored with gastid 0
                // instead of the struct's id. Example: B1Nachname " " and B1Vorname "" give " ",
                // which trims to length 0, so 0 is written. String concatenation treats null as
                // empty, so two null names also give 0. The other columns of the slot are written
                // unchanged.
                data[21].setValue((newdata.B1Nachname + newdata.B1Vorname).Trim().Length == 0 ? 0 : newdata.B1GastId);
                data[22].setValue(newdata.B1AnredeId);
                data[23].setValue(newdata.B1Anrede);
                data[24].setValue(newdata.B1Vorname);
                data[25].setValue(newdata.B1Nachname);
                data[26].setValue(newdata.B1GebDatum);

                // Same empty-name rule as for B1, here for slot B2; slots B3 to B7 follow the
                // pattern with indices advancing by six.
                data[27].setValue((newdata.B2Nachname + newdata.B2Vorname).Trim().Length == 0 ? 0 : newdata.B2GastId);
                data[28].setValue(newdata.B2AnredeId);
                data[29].setValue(newdata.B2Anrede);
                data[30].setValue(newdata.B2Vorname);
                data[31].setValue(newdata.B2Nachname);
                data[32].setValue(newdata.B2GebDatum);

                data[33].setValue((newdata.B3Nachname + newdata.B3Vorname).Trim().Length == 0 ? 0 : newdata.B3GastId);
                data[34].setValue(newdata.B3AnredeId);
                data[35].setValue(newdata.B3Anrede);
                data[36].setValue(newdata.B3Vorname);
                data[37].setValue(newdata.B3Nachname);
                data[38].setValue(newdata.B3GebDatum);

                data[39].setValue((newdata.B4Nachname + newdata.B4Vorname).Trim().Length == 0 ? 0 : newdata.B4GastId);
                data[40].setValue(newdata.B4AnredeId);
                data[41].setValue(newdata.B4Anrede);
                data[42].setValue(newdata.B4Vorname);
                data[43].setValue(newdata.B4Nachname);
                data[44].setValue(newdata.B4GebDatum);

                data[45].setValue((newdata.B5Nachname + newdata.B5Vorname).Trim().Length == 0 ? 0 : newdata.B5GastId);
                data[46].setValue(newdata.B5AnredeId);
                data[47].setValue(newdata.B5Anrede);
                data[48].setValue(newdata.B5Vorname);
                data[49].setValue(newdata.B5Nachname);
                data[50].setValue(newdata.B5GebDatum);

                data[51].setValue((newdata.B6Nachname + newdata.B6Vorname).Trim().Length == 0 ? 0 : newdata.B6GastId);
                data[52].setValue(newdata.B6AnredeId);
                data[53].setValue(newdata.B6Anrede);
                data[54].setValue(newdata.B6Vorname);
                data[55].setValue(newdata.B6Nachname);
                data[56].setValue(newdata.B6GebDatum);

                data[57].setValue((newdata.B7Nachname + newdata.B7Vorname).Trim().Length == 0 ? 0 : newdata.B7GastId);
                data[58].setValue(newdata.B7AnredeId);
                data[59].setValue(newdata.B7Anrede);
                data[60].setValue(newdata.B7Vorname);
                data[61].setValue(newdata.B7Nachname);
                data[62].setValue(newdata.B7GebDatum);


                data[63].setValue(newdata.OrtId);
                data[64].setValue(newdata.HausId);
                data[65].setValue(newdata.Status);
                // Lastchange and LastchangeUserId are written exactly as the struct holds them;
                // nothing in save sets them to the current time or user.
                data[66].setValue(newdata.Lastchange);
                data[67].setValue(newdata.LastchangeUserId);
                data[68].setValue(newdata.RefId);

                // The result of m_db.update becomes the return value; newdata.Id is not touched on
                // this branch.
                back = m_db.update(TABLENAME, data, key);
            }
            else
            {
                // Insert branch with the same 69 column names and index mapping as the update
                // branch; a change to one list has to be made in both.
                String[] fields = new String[] {
                                       "mandantid",
                                       "buchungid",
                                       "buchposid",
                                       "anreise",
                                       "abreise",
                                       "hgastid",
                                       "firma",
                                       "reisegruppe",
                                       "hanredeid",
                                       "hanrede",
                                       "hvorname",
                                       "hnachname",
                                       "hstrasse",
                                       "hplz",
                                       "hort",
                                       "hlandid",
                                       "hstaatsangehid",
                                       "hpassnummer",
                                       "hemail",
                                       "hemailerlaubt",
                                       "hgebdatum",
                                       "b1gastid",
                                       "b1anredeid",
                                       "b1anrede",
                                       "b1vorname",
                                       "b1nachname",
                                       "b1gebdatum",
                                       "b2gastid",
                                       "b2anredeid",
                                       "b2anrede",
                                       "b2vorname",
                                       "b2nachname",
                                       "b2gebdatum",
                                       "b3gastid",
                                       "b3anredeid",
                                       "b3anrede",
                                       "b3vorname",
                                       "b3nachname",
                                       "b3gebdatum",
                                       "b4gastid",
                                       "b4anredeid",
                                       "b4anrede",
                                       "b4vorname",
                                       "b4nachname",
                                       "b4gebdatum",
                                       "b5gastid",
                                       "b5anredeid",
                                       "b5anrede",
                                       "b5vorname",
                                       "b5nachname",
                                       "b5gebdatum",
                                       "b6gastid",
                                       "b6anredeid",
                                       "b6anrede",
                                       "b6vorname",
                                       "b6nachname",
                                       "b6gebdatum",
                                       "b7gastid",
                                       "b7anredeid",
                                       "b7anrede",
                                       "b7vorname",
                                       "b7nachname",
                                       "b7gebdatum",
                                       "ortid",
                                       "hausid",
                                       "status",
                                       "lastchange",
                                       "lastchangeuserid",
                                       "refid"};

                data = Util.getDbFields(fields.Length, fields);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.BuchungId);
                data[2].setValue(newdata.BuchposId);
                data[3].setValue(newdata.Anreise);
                data[4].setValue(newdata.Abreise);
                data[5].setValue(newdata.HGastId);
                data[6].setValue(newdata.Firma);
                data[7].setValue(newdata.Reisegruppe);
                data[8].setValue(newdata.HAnredeId);
                data[9].setValue(newdata.HAnrede);
                data[10].setValue(newdata.HVorname);
                data[11].setValue(newdata.HNachname);
                data[12].setValue(newdata.HStrasse);
                data[13].setValue(newdata.HPlz);
                data[14].setValue(newdata.HOrt);
                data[15].setValue(newdata.HLandid);
                data[16].setValue(newdata.HStaatsangehid);
                data[17].setValue(newdata.HPassnummer);
                data[18].setValue(newdata.HEmail);
                data[19].setValue(newdata.HEmailErlaubt);
                data[20].setValue(newdata.HGebDatum);


                // Same empty-name rule as in the update branch: gastid 0 is stored for any B slot
                // whose trimmed Nachname plus Vorname is empty.
                data[21].setValue((newdata.B1Nachname + newdata.B1Vorname).Trim().Length == 0 ? 0 : newdata.B1GastId);
                data[22].setValue(newdata.B1AnredeId);
                data[23].setValue(newdata.B1Anrede);
                data[24].setValue(newdata.B1Vorname);
                data[25].setValue(newdata.B1Nachname);
                data[26].setValue(newdata.B1GebDatum);

                data[27].setValue((newdata.B2Nachname + newdata.B2Vorname).Trim().Length == 0 ? 0 : newdata.B2GastId);
                data[28].setValue(newdata.B2AnredeId);
                data[29].setValue(newdata.B2Anrede);
                data[30].setValue(newdata.B2Vorname);
                data[31].setValue(newdata.B2Nachname);
                data[32].setValue(newdata.B2GebDatum);

                data[33].setValue((newdata.B3Nachname + newdata.B3Vorname).Trim().Length == 0 ? 0 : newdata.B3GastId);
                data[34].setValue(newdata.B3AnredeId);
                data[35].setValue(newdata.B3Anrede);
                data[36].setValue(newdata.B3Vorname);
                data[37].setValue(newdata.B3Nachname);
                data[38].setValue(newdata.B3GebDatum);

                data[39].setValue((newdata.B4Nachname + newdata.B4Vorname).Trim().Length == 0 ? 0 : newdata.B4GastId);
                data[40].setValue(newdata.B4AnredeId);
                data[41].setValue(newdata.B4Anrede);
                data[42].setValue(newdata.B4Vorname);
                data[43].setValue(newdata.B4Nachname);
                data[44].setValue(newdata.B4GebDatum);

                data[45].setValue((newdata.B5Nachname + newdata.B5Vorname).Trim().Length == 0 ? 0 : newdata.B5GastId);
                data[46].setValue(newdata.B5AnredeId);
                data[47].setValue(newdata.B5Anrede);
                data[48].setValue(newdata.B5Vorname);
                data[49].setValue(newdata.B5Nachname);
                data[50].setValue(newdata.B5GebDatum);

                data[51].setValue((newdata.B6Nachname + newdata.B6Vorname).Trim().Length == 0 ? 0 : newdata.B6GastId);
                data[52].setValue(newdata.B6AnredeId);
                data[53].setValue(newdata.B6Anrede);
                data[54].setValue(newdata.B6Vorname);
                data[55].setValue(newdata.B6Nachname);
                data[56].setValue(newdata.B6GebDatum);

                data[57].setValue((newdata.B7Nachname + newdata.B7Vorname).Trim().Length == 0 ? 0 : newdata.B7GastId);
                data[58].setValue(newdata.B7AnredeId);
                data[59].setValue(newdata.B7Anrede);
                data[60].setValue(newdata.B7Vorname);
                data[61].setValue(newdata.B7Nachname);
                data[62].setValue(newdata.B7GebDatum);


                data[63].setValue(newdata.OrtId);
                data[64].setValue(newdata.HausId);
                data[65].setValue(newdata.Status);
                data[66].setValue(newdata.Lastchange);
                data[67].setValue(newdata.LastchangeUserId);
                data[68].setValue(newdata.RefId);

                // m_db.save inserts the row, and its result decides how newdata.Id is set below.
                back = m_db.save(TABLENAME, data);

                if (back == true)
                {
                    // The new id is read from this bean's own database instance right after the
                    // insert and written back into the caller's struct, so newdata.Id is usable
                    // once save returns true.
                    newdata.Id = m_db.getLastInsertedid();
                }
                else
                {
                    // On failure Id is set to 0, overwriting any value the caller put there.
                    newdata.Id = 0;
                }
            }

            return back;
        }

        /// <summary>
        /// Returns the last error text of this bean's own database instance, not of the object
        /// passed to the constructor.
        /// </summary>
        public String getLastError()
        {
            return m_db.getLastError();
        }

    }
}
