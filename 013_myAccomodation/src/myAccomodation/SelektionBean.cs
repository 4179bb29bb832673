/*
 * Stores and reads the rows of a saved guest selection in the selektion table, where each row ties
 * a selection key to a guest id with its stay count and turnover. The bean opens its own database
 * object from the caller's connection string and closes it only in the finalizer. Reads turn a
 * result reader into SelektionStruct objects, either through fill or field by field. Delete and
 * reset only change the status column. Save first looks the key pair up in any status, then
 * chooses between update and insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace myAccomodation
{
    //#########################
    // SELEKTION
    //#########################
    public class SelektionBean
    {
        /// <summary>
        /// Private database instance of this bean, built in the constructor and closed by the
        /// finalizer; every query below runs on it.
        /// </summary>
        private database m_db = null;
        private string TABLENAME = "selektion";
        public SelektionBean(database db)
        {
            // Only the connection string is taken from the passed object, so queries here run on a
            // separate database instance and the later Close acts on this instance, not on db.
            m_db = new database(db.getConnectionString());
        }
        ~SelektionBean()
        {
            // Runs only when the garbage collector finalizes the bean, so the instance stays open
            // until then.
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which String.Format then writes as an empty string.
        /// </summary>
        private static string escape(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Maps the current reader row to a SelektionStruct. lastchange and lastchangeuserid fall
        /// back to DateTime.MinValue and 0 when null or DBNull, while the other columns are cast
        /// directly and need non-null values of the cast type.
        /// </summary>
        private SelektionStruct fill(FormDataHandler fdh)
        {
            SelektionStruct erg = new SelektionStruct();

            SelektionStruct selstruct = new SelektionStruct()
            {
                SelKennung = (string)fdh.get("selkennung"),
                GastId = (int)fdh.get("gastid"),
                AnzAufenthalte = (int)fdh.get("anzaufenthalte"),
                IstUmsatz = (double)fdh.get("istumsatz"),
                Status = (int)fdh.get("status"),
                Lastchange = ((fdh.get("lastchange") != null && fdh.get("lastchange") != System.DBNull.Value) ? ((DateTime)fdh.get("lastchange")) : System.DateTime.MinValue),
                LastchangeUserId = ((fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != System.DBNull.Value) ? ((int)fdh.get("lastchangeuserid")) : 0)
            };

            return selstruct;
        }
        /// <summary>
        /// Returns every valid row of one selection in reader order, or an empty list when none
        /// match; check tells whether a first row exists and the do/while then walks rows until
        /// next fails.
        /// </summary>
        public List<SelektionStruct> getEntries(string selkennung)
        {
            List<SelektionStruct> erglist = new List<SelektionStruct>();

            SelektionStruct selstruct = null;
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where status={1} and selkennung='{2}'", TABLENAME, Constants.STATUS_GUELTIG, escape(selkennung))));
            if (false != fdh.check())
            {
                do
                {
                    selstruct = this.fill(fdh);
                    erglist.Add(selstruct);
                } while (fdh.next());
            }

            return erglist;
        }
        public List<SelektionStruct> getGastdaten(string selkennung)
        {
            List<SelektionStruct> erglist = new List<SelektionStruct>();

            SelektionStruct selstruct = null;
            // Both the selection row and the guest row must be valid. GastId comes from the
            // guest's id column, and only the address fields plus stay count and turnover are
            // filled, leaving the other SelektionStruct fields at their defaults.
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select g.id,g.firma,g.nachname,g.vorname,g.strasse,g.plz,g.ort,g.email,s.anzaufenthalte,s.istumsatz from gastdaten g inner join {0} s on g.id = s.gastid where s.status={1} and g.status={1} and s.selkennung='{2}'", TABLENAME, Constants.STATUS_GUELTIG, escape(selkennung))));
            if (false != fdh.check())
            {
                do
                {
                    selstruct = new SelektionStruct();
                    selstruct.GastId = (int)fdh.get("id");
                    selstruct.gastdaten = new GastdatenStruct();
                    selstruct.gastdaten.Firma = (string)fdh.get("firma");
                    selstruct.gastdaten.Nachname = (string)fdh.get("nachname");
                    selstruct.gastdaten.Vorname = (string)fdh.get("vorname");
                    selstruct.gastdaten.Strasse = (string)fdh.get("strasse");
                    selstruct.gastdaten.Plz = (string)fdh.get("plz");
                    selstruct.gastdaten.Ort = (string)fdh.get("ort");
                    selstruct.gastdaten.EMail = (string)fdh.get("email");

                    selstruct.AnzAufenthalte = (int)fdh.get("AnzAufenthalte");
                    selstruct.IstUmsatz = (double)fdh.get("istumsatz");

                    erglist.Add(selstruct);
                } while (fdh.next());
            }

            return erglist;
        }
        /// <summary>
        /// Counts the valid rows of a selection and writes their earliest lastchange into the ref
        /// argument; for a null key it returns 0 and leaves lastchange as passed.
        /// </summary>
        public int getCntEntries(string selkennung, ref DateTime lastchange)
        {
            if (selkennung != null)
            {
                dbfield[] fields = this.m_db.aSelectSQL(String.Format("select count(*) as cnt, min(lastchange) as minlastchange from {0} where status={1} and selkennung='{2}'", TABLENAME, Constants.STATUS_GUELTIG, escape(selkennung)));
                if ((null != fields) && (fields.Length > 0))
                {
                    // The fields follow the select list: index 0 is cnt, index 1 is minlastchange,
                    // which falls back to Util.getMinDate when null.
                    lastchange = (null != fields[1].getValue()) ? ((DateTime)fields[1].getValue()) : Util.getMinDate();
                    return (int)fields[0].getValue();
                }
            }

            return 0;
        }
        /// <summary>
        /// Marks every row of the selection as deleted, whatever its current status; the rows stay
        /// in the table, so get with bOnlyStatus0 false still finds them.
        /// </summary>
        public bool reset(string selkennung)
        {
            return this.m_db.execute(String.Format("update " + TABLENAME + " set status={1} where selkennung = '{0}'", escape(selkennung), Constants.STATUS_GELOESCHT));
        }
        public SelektionStruct get(string selkennung, int gastid, bool bOnlyStatus0)
        {
            SelektionStruct erg = null;

            FormDataHandler fdh = null;
            // With bOnlyStatus0 true only valid rows match; otherwise deleted rows count too,
            // which save relies on.
            if (false != bOnlyStatus0)
            {
                fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where selkennung = '{1}' and gastid = {2} and status={3}", TABLENAME, escape(selkennung), gastid, Constants.STATUS_GUELTIG)));
            }
            else
            {
                fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where selkennung = '{1}' and gastid = {2}", TABLENAME, escape(selkennung), gastid)));
            }
            // Only the first matching row is read; null means no row matched.
            if (fdh.check())
            {
                erg = this.fill(fdh);
            }

            return erg;
        }
        /// <summary>
        /// Soft-deletes a single row by its id column rather than by selection key and guest.
        /// </summary>
        public bool delete(int id)
        {
            return this.m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }
        public bool save(SelektionStruct newdata)
        {
            bool result = false;
            keytype[] keys = null;
            dbfield[] fields = null;
            // Any existing row for the pair, deleted or not, is updated in place by the composite
            // key, so re-saving a reset guest revives it with newdata.Status instead of adding a
            // second row.
            if (null != this.get(newdata.SelKennung, newdata.GastId, false))
            {
                keys = Util.getKeyFields(2, new string[] { "selkennung", "gastid" }, new string[] { newdata.SelKennung, String.Format("{0}", newdata.GastId) });
                fields = Util.getDbFields(7, new string[] { "selkennung", "gastid", "anzaufenthalte", "istumsatz", "status", "lastchange", "lastchangeuserid" });
                fields[0].setValue(newdata.SelKennung);
                fields[1].setValue(newdata.GastId);
                fields[2].setValue(newdata.AnzAufenthalte);
                fields[3].setValue(newdata.IstUmsatz);
                fields[4].setValue(newdata.Status);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserId);
                result = this.m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                // Insert path: the same seven columns are written, with an empty string as third
                // argument to the save call.
                fields = Util.getDbFields(7, new string[] { "selkennung", "gastid", "anzaufenthalte", "istumsatz", "status", "lastchange", "lastchangeuserid" });
                fields[0].setValue(newdata.SelKennung);
                fields[1].setValue(newdata.GastId);
                fields[2].setValue(newdata.AnzAufenthalte);
                fields[3].setValue(newdata.IstUmsatz);
                fields[4].setValue(newdata.Status);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserId);
                result = this.m_db.save(TABLENAME, fields, "");
            }

            return result;
        }
        /// <summary>
        /// Returns the error text held by this bean's own database instance, e.g. after save or
        /// reset returned false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
