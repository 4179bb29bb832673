/*
 * Defines data holders for rows of the zusatzleistungen table and for ZLBereiche records, a
 * von/bis pair, and ZusatzleistungenBean, which reads and writes zusatzleistungen rows. The bean's
 * queries pass SQL text to database.dtrSelectSQL, wrap the reader in a FormDataHandler and map
 * each row with fill into a ZusatzleistungenStruct. save chooses update or insert by looking a
 * positive id up first, and delete only sets the status to STATUS_GELOESCHT. The struct's field
 * defaults equal fill's fallbacks for NULL columns, so a missing date reads like an unset one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

namespace myAccomodation
{
    /// <summary>
    /// Holds a von/bis pair of DateTime values in public fields; the constructor assigns them in
    /// that order and does no range check, so von may be later than bis.
    /// </summary>
    public class zeitraumstruct
    {
        public DateTime von;
        public DateTime bis;

        public zeitraumstruct(DateTime v, DateTime b)
        {
            von = v;
            bis = b;
        }
    }

    /// <summary>
    /// Property bag for one zusatzleistungen row, filled by ZusatzleistungenBean.fill and read back
    /// by its save; id, mandantid, bereichid, bruttopreis, preiseinheitid, kontoid and status start
    /// at their zero defaults.
    /// </summary>
    public class ZusatzleistungenStruct
    {
        private int id;
        private int mandantid;
        private int bereichid;
        /// <summary>
        /// The three text fields start as empty strings, not null.
        /// </summary>
        private String bezeichnung = "";
        private String bezeichnung2 = "";
        private String bezeichnung3 = "";
        /// <summary>
        /// Both date limits default to Util.getMinDate(), not DateTime.MinValue, matching fill's
        /// fallback for gueltigab and gueltigbis.
        /// </summary>
        private DateTime gueltigab = Util.getMinDate();
        private DateTime gueltigbis = Util.getMinDate();
        private double bruttopreis;
        private int preiseinheitid;
        private int kontoid;
        /// <summary>
        /// lastchange and lastchangeuser default to DateTime.MinValue and 0, the same values fill
        /// uses when those columns are NULL.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser = 0;
        private int status;
        /// <summary>
        /// 0 by default; getVerbrauchsleistung picks rows where this column equals 1.
        /// </summary>
        private int checkVerbrauch = 0;

        public ZusatzleistungenStruct()
        {

        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public int MandantId
        {
            get
            {
                return mandantid;
            }
            set
            {
                mandantid = value;
            }
        }

        public int BereichId
        {
            get
            {
                return bereichid;
            }
            set
            {
                bereichid = value;
            }
        }

        public String Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }

        public String Bezeichnung2
        {
            get
            {
                return bezeichnung2;
            }
            set
            {
                bezeichnung2 = value;
            }
        }

        public String Bezeichnung3
        {
            get
            {
                return bezeichnung3;
            }
            set
            {
                bezeichnung3 = value;
            }
        }

        public DateTime Gueltigab
        {
            get
            {
                return gueltigab;
            }
            set
            {
                gueltigab = value;
            }
        }

        public DateTime Gueltigbis
        {
            get
            {
                return gueltigbis;
            }
            set
            {
                gueltigbis = value;
            }
        }

        public double Bruttopreis
        {
            get
            {
                return bruttopreis;
            }
            set
            {
                bruttopreis = value;
            }
        }

        public int PreiseinheitId
        {
            get
            {
                return preiseinheitid;
            }
            set
            {
                preiseinheitid = value;
            }
        }

        public int KontoId
        {
            get
            {
                return kontoid;
            }
            set
            {
                kontoid = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }

        public int LastchangeUser
        {
            get
            {
                return lastchangeuser;
            }
            set
            {
                lastchangeuser = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public int CheckVerbrauch
        {
            get
            {
                return checkVerbrauch;
            }
            set
            {
                checkVerbrauch = value;
            }
        }
    }

    /// <summary>
    /// Works on a database instance built from the given object's connection string; the finalizer
    /// closes that instance.
    /// </summary>
    public class ZusatzleistungenBean
    {

        private database m_db = null;

        /// <summary>
        /// Table name used by every query, update and insert of the bean.
        /// </summary>
        private String TABLENAME = "zusatzleistungen";

        public ZusatzleistungenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~ZusatzleistungenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Maps the current row of fdh into a new struct without moving the row position.
        /// gueltigab, gueltigbis, lastchange, lastchangeuser and checkverbrauch fall back to the
        /// struct's defaults when NULL. The remaining value columns are cast directly, so a NULL in
        /// one of them throws.
        /// </summary>
        private ZusatzleistungenStruct fill(FormDataHandler fdh)
        {
            ZusatzleistungenStruct back = new ZusatzleistungenStruct();
            back.Id = (int)fdh.get("id");
            back.MandantId = (int)fdh.get("mandantid");
            back.BereichId = (int)fdh.get("bereichid");
            back.Bezeichnung = (String)fdh.get("bezeichnung");
            back.Bezeichnung2 = (String)fdh.get("bezeichnung2");
            back.Bezeichnung3 = (String)fdh.get("bezeichnung3");
            back.Gueltigab = (fdh.get("gueltigab") != null && fdh.get("gueltigab") != DBNull.Value ? (DateTime)fdh.get("gueltigab") : Util.getMinDate());
            back.Gueltigbis = (fdh.get("gueltigbis") != null && fdh.get("gueltigbis") != DBNull.Value ? (DateTime)fdh.get("gueltigbis") : Util.getMinDate());
            // bruttopreis must come back from the reader as a Double; a column of another numeric
            // type fails this unboxing cast even when the value would fit.
            back.Bruttopreis = (Double)fdh.get("bruttopreis");
            back.PreiseinheitId = (Int32)fdh.get("preiseinheitid");
            back.KontoId = (Int32)fdh.get("kontoid");
            back.Lastchange = (fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue);
            back.LastchangeUser = (fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (Int32)fdh.get("lastchangeuser") : 0);
            back.Status = (Int32)fdh.get("status");
            // Like the columns above, checkverbrauch is compared against null and against
            // DBNull.
            back.CheckVerbrauch = (fdh.get("checkverbrauch") != null && fdh.get("checkverbrauch") != DBNull.Value ? (Int32)fdh.get("checkverbrauch") : 0);
           
            return back;
        }

        /// <summary>
        /// Returns the rows of one mandant with status STATUS_GUELTIG, sorted by bezeichnung; an
        /// empty list, not null, when none match.
        /// </summary>
        public List<ZusatzleistungenStruct> getZusatzleistungen(int dMandantId)
        {
            List<ZusatzleistungenStruct> back = new List<ZusatzleistungenStruct>();
            ZusatzleistungenStruct cbs = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1} and mandantid = {2} order by bezeichnung", TABLENAME, Constants.STATUS_GUELTIG, dMandantId)));
            if (fdh.check())
            {
                do
                {
                    cbs = fill(fdh);
                    back.Add(cbs);
                }
                while (fdh.next());
            }

            return back;
        }

        /// <summary>
        /// Returns the first valid row whose kontoid is Constants.KONTO_ANZAHLUNGEN, or null. There
        /// is no mandantid filter, so with several mandants the row returned is whichever the
        /// reader yields first.
        /// </summary>
        public ZusatzleistungenStruct getAnzahlungsleistung()
        {
            ZusatzleistungenStruct back = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where kontoid={1} and status={2}", TABLENAME, Constants.KONTO_ANZAHLUNGEN, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                back = fill(fdh);
            }

            return back;
        }

        /// <summary>
        /// Abrufen der Leistung, die als Flag checkVerbrauch = 1 hat. Diese Leistung kann dann genutzt werden, um
        /// einen verbrauch zu erfassen und dann zu verrechnen.
        /// </summary>
        public ZusatzleistungenStruct getVerbrauchsleistung()
        {
            ZusatzleistungenStruct back = null;
            // Neither status nor mandantid is filtered, so rows of any status and mandant qualify;
            // only the first matching row is mapped.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where checkverbrauch=1", TABLENAME)));
            if (fdh.check())
            {
                back = fill(fdh);
            }

            return back;
        }


        /// <summary>
        /// Primary-key lookup with no status filter, so logically deleted rows are still found;
        /// save uses a null result to choose insert.
        /// </summary>
        public ZusatzleistungenStruct getZusatzleistung(int id)
        {
            ZusatzleistungenStruct cbs = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                cbs = fill(fdh);
            }

            return cbs;
        }

        /// <summary>
        /// Löschen eines Datensatzes (logisch)
        /// </summary>
        public Boolean delete(int id)
        {
            // The row stays and gets status STATUS_GELOESCHT, so getZusatzleistungen and
            // getAnzahlungsleistung no longer return it while getZusatzleistung(id) still does. In
            // the format string {0} is the id and {1} the status.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }


        /// <summary>
        /// Passes id 0, which the id &gt; 0 test below treats as new, so this overload always
        /// inserts.
        /// </summary>
        public Boolean save(ZusatzleistungenStruct newdata)
        {
            return save(newdata, 0);
        }


        public Boolean save(ZusatzleistungenStruct newdata, int id)
        {
            Boolean back = false;
            dbfield[] data = null;
            ZusatzleistungenStruct cbsOld = null;

            // Only positive ids are looked up; 0 or a negative id goes straight to the insert
            // branch.
            if (id > 0)
            {
                cbsOld = getZusatzleistung(id);
            }

            if (cbsOld != null)
            {
                // The key comes from the id argument, not from newdata.Id.
                keytype[] key = Util.getKeyField("id", id);
                // data[i] is bound to fields[i]; the 14 names run from mandantid at data[0] to
                // checkverbrauch at data[13], and id is left out because it is only the key.
                String[] fields = new String[]{
                        "mandantid",
                        "bereichid",
                        "bezeichnung",
                        "bezeichnung2",
                        "bezeichnung3",
                        "gueltigab",
                        "gueltigbis",
                        "bruttopreis",
                        "preiseinheitid",
                        "kontoid",
                        "lastchange",
                        "lastchangeuser",
                        "status",
                        "checkverbrauch"};
                data = Util.getDbFields(fields.Length, fields);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.BereichId);
                data[2].setValue(newdata.Bezeichnung);
                data[3].setValue(newdata.Bezeichnung2);
                data[4].setValue(newdata.Bezeichnung3);
                data[5].setValue(newdata.Gueltigab);
                data[6].setValue(newdata.Gueltigbis);
                data[7].setValue(newdata.Bruttopreis);
                data[8].setValue(newdata.PreiseinheitId);
                data[9].setValue(newdata.KontoId);
                data[10].setValue(newdata.Lastchange);
                data[11].setValue(newdata.LastchangeUser);
                data[12].setValue(newdata.Status);
                data[13].setValue(newdata.CheckVerbrauch);
               
                back = m_db.update(TABLENAME, data, key);
            }
            else
            {
                // Insert uses the same 14 names and indices as the update branch; unlike
                // XmsDatenBean.save, newdata.Id is not set after the insert.
                String[] fields = new String[]{
                        "mandantid",
                        "bereichid",
                        "bezeichnung",
                        "bezeichnung2",
                        "bezeichnung3",
                        "gueltigab",
                        "gueltigbis",
                        "bruttopreis",
                        "preiseinheitid",
                        "kontoid",
                        "lastchange",
                        "lastchangeuser",
                        "status",
                        "checkverbrauch"
                        };
                data = Util.getDbFields(fields.Length, fields);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.BereichId);
                data[2].setValue(newdata.Bezeichnung);
                data[3].setValue(newdata.Bezeichnung2);
                data[4].setValue(newdata.Bezeichnung3);
                data[5].setValue(newdata.Gueltigab);
                data[6].setValue(newdata.Gueltigbis);
                data[7].setValue(newdata.Bruttopreis);
                data[8].setValue(newdata.PreiseinheitId);
                data[9].setValue(newdata.KontoId);
                data[10].setValue(newdata.Lastchange);
                data[11].setValue(newdata.LastchangeUser);
                data[12].setValue(newdata.Status);
                data[13].setValue(newdata.CheckVerbrauch);
               
                // The result of m_db.save is returned as it is.
                back = m_db.save(TABLENAME, data);
            }

            return back;
        }

        /// <summary>
        /// Returns the last error text of this bean's own database instance.
        /// </summary>
        public String getLastError()
        {
            return m_db.getLastError();
        }

    }


    /// <summary>
    /// Property bag with id, bezeichnung, lastchange, lastchangeuser and status; bezeichnung starts
    /// as an empty string, lastchange as DateTime.MinValue, and id and status at 0.
    /// </summary>
    public class ZLBereicheStruct
    {
        private int id;
        private String bezeichnung = "";
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser = 0;
        private int status;

        public ZLBereicheStruct()
        {

        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public String Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }

        public int LastchangeUser
        {
            get
            {
                return lastchangeuser;
            }
            set
            {
                lastchangeuser = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
    }
}
