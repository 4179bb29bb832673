/*
 * Keeps hotel entries of the otaTomasHotelIDs table: OtaTomasHotelIDsStruct carries one row, and
 * OtaTomasHotelIDsBean maps rows onto it through a database object of its own. Normal reads filter
 * on Constants.STATUS_GUELTIG. delete only sets the status to Constants.STATUS_GELOESCHT. save
 * looks first for a valid row by id and then for a deleted row by tomasid, and it updates any
 * match it finds instead of inserting a second row. updateLetzteAbholung writes the fetch time for
 * one tomasid directly, and every reader uses the struct's fixed default when that column is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace myAccomodation
{
    /// <summary>
    /// Plain holder for one row. Its letzteAbholung starts at the same fixed value the bean's
    /// readers use for a null column, so a new struct and a row without a fetch time look alike.
    /// </summary>
    public class OtaTomasHotelIDsStruct
    {
        #region Instance Variable Declarations
        private int id;
        private int mandantid;
        /// <summary>
        /// Starts empty rather than null, so callers can read TomasID before it is set without a
        /// null check.
        /// </summary>
        private string tomasid = "";
        private int status;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuserid;
        /// <summary>
        /// Has no access modifier, so it is private like the other fields.
        /// </summary>
        DateTime letzteAbholung = new DateTime(2019, 1, 1);
        #endregion
        #region Accessor Methods    
        
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
 
        public string TomasID
        {
            get { return tomasid; }
            set { tomasid = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

        public DateTime LetzteAbholung
        {
            get { return letzteAbholung; }
            set { letzteAbholung = value; }
        }
        #endregion
    }

    //#######################################################################################
    // class OtaTomasHotelIDsBean.cs
    //#######################################################################################    
    public class OtaTomasHotelIDsBean
    {
        /// <summary>
        /// Built in the constructor from the caller's connection string and closed by the
        /// finalizer.
        /// </summary>
        private database m_db;
        private string TABLENAME = "otaTomasHotelIDs";

        //#######################################################################################
        //- constructor for OtaTomasHotelIDsBean
        //#######################################################################################
        public OtaTomasHotelIDsBean(database db)
        {
            // A new database object is made instead of keeping the caller's, so Close in the
            // finalizer acts on this object only.
            m_db = new database(db.getConnectionString());
        }

        //#######################################################################################
        //- destructor for OtaTomasHotelIDsBean
        //#######################################################################################
        ~OtaTomasHotelIDsBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //#######################################################################################
        //- escapes a value used inside a quoted sql string
        //#######################################################################################
        private static string escapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a '...' literal; for example
            // ab'c becomes ab''c. null stays null and is formatted as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
        //#######################################################################################
        //- update letzte Abholzeit
        //#######################################################################################
        public bool updateLetzteAbholung(DateTime dtVal, string sTomasid)
        {
            // The timestamp is written as text built from ToShortDateString and ToLongTimeString,
            // both in the current culture, so the stored text depends on regional settings. With
            // no status filter, every row with that tomasid is changed, deleted ones included.
            // Returns m_db.execute's result.
            return m_db.execute(string.Format("update {0} set letzteabholung='{1} {2}' where tomasid='{3}'", TABLENAME, dtVal.ToShortDateString(), dtVal.ToLongTimeString(), escapeSql(sTomasid))); 
        }
        //#######################################################################################
        //- get one OtaTomasHotelIDsStruct with id
        //#######################################################################################
        public OtaTomasHotelIDsStruct getHotel(int id)
        {
            // Finds the row with this id only while its status is STATUS_GUELTIG; a deleted row
            // yields null, which lets save go on to checkHotelDeleted.
            OtaTomasHotelIDsStruct retval = null;

            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString()));
            if (frm.check())
            {
                retval = new OtaTomasHotelIDsStruct();

                retval.Id               = (int)       frm.get("id");
                retval.MandantId        = (int)       frm.get("mandantid");
                retval.TomasID          = (string)    frm.get("tomasid");
                retval.Status           = (int)       frm.get("status");
                retval.Lastchange       = (DateTime)  frm.get("lastchange");
                retval.Lastchangeuserid = (int)       frm.get("lastchangeuserid");
                // A null column falls back to the same fixed default the struct field starts with;
                // the other readers below repeat this rule.
                retval.LetzteAbholung   = (frm.get("letzteabholung")!=null ? (DateTime)frm.get("letzteabholung") : new DateTime(2019,1,1));
            }

            return retval;
        }
        //#######################################################################################
        //- get one deleted OtaTomasHotelIDsStruct, possibility exist that re-animate is possible
        //#######################################################################################
        public OtaTomasHotelIDsStruct checkHotelDeleted(string sTomasid)
        {
            // Returns the first row with this tomasid whose status is STATUS_GELOESCHT, or null,
            // so that save can reuse that row's id.
            OtaTomasHotelIDsStruct retval = null;

            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GELOESCHT.ToString() + " and tomasid = '" + escapeSql(sTomasid) + "'"));
            if (frm.check())
            {
                retval = new OtaTomasHotelIDsStruct();

                retval.Id               = (int)       frm.get("id");
                retval.MandantId        = (int)       frm.get("mandantid");
                retval.TomasID          = (string)    frm.get("tomasid");
                retval.Status           = (int)       frm.get("status");
                retval.Lastchange       = (DateTime)  frm.get("lastchange");
                retval.Lastchangeuserid = (int)       frm.get("lastchangeuserid");
                retval.LetzteAbholung = (frm.get("letzteabholung") != null ? (DateTime)frm.get("letzteabholung") : new DateTime(2019, 1, 1));
            }
            return retval;
        }

        //#######################################################################################
        //- get all Hotels and return as IList
        //#######################################################################################
        public List<OtaTomasHotelIDsStruct> getHotels()
        {
            // No valid rows give an empty list, never null.
            List<OtaTomasHotelIDsStruct> listRetval = new List<OtaTomasHotelIDsStruct>();

            OtaTomasHotelIDsStruct stOnew = null;


            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString()));
            if (frm.check())
            {
                // The do/while maps the row already positioned by check() before next(), so the
                // first row is kept.
                do
                {
                    // A fresh struct for each row keeps the list entries independent of each
                    // other.
                    stOnew = new OtaTomasHotelIDsStruct();

                    stOnew.Id = (int)frm.get("id");
                    stOnew.MandantId = (int)frm.get("mandantid");
                    stOnew.TomasID = (string)frm.get("tomasid");
                    stOnew.Status = (int)frm.get("status");
                    stOnew.Lastchange = (DateTime)frm.get("lastchange");
                    stOnew.Lastchangeuserid = (int)frm.get("lastchangeuserid");
                    stOnew.LetzteAbholung = (frm.get("letzteabholung") != null ? (DateTime)frm.get("letzteabholung") : new DateTime(2019, 1, 1));

                    listRetval.Add(stOnew);
                } while (frm.next()) ;
            }

            return listRetval;
        }
        //#######################################################################################
        //- get all hotels on mandantid
        //#######################################################################################
        public List<OtaTomasHotelIDsStruct> getHotelsOnMandantid(int mandantid)
        {
            List<OtaTomasHotelIDsStruct> listRetval = new List<OtaTomasHotelIDsStruct>();

            OtaTomasHotelIDsStruct stOnew = null;


            // The status value is concatenated before formatting, so String.Format only fills {0}
            // with mandantid.
            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid)));
            if (frm.check())
            {
                do
                {
                    stOnew = new OtaTomasHotelIDsStruct();

                    stOnew.Id = (int)frm.get("id");
                    stOnew.MandantId = (int)frm.get("mandantid");
                    stOnew.TomasID = (string)frm.get("tomasid");
                    stOnew.Status = (int)frm.get("status");
                    stOnew.Lastchange = (DateTime)frm.get("lastchange");
                    stOnew.Lastchangeuserid = (int)frm.get("lastchangeuserid");
                    stOnew.LetzteAbholung = (frm.get("letzteabholung") != null ? (DateTime)frm.get("letzteabholung") : new DateTime(2019, 1, 1));

                    listRetval.Add(stOnew);
                } while (frm.next()) ;
            }

            return listRetval;
        }
        //#######################################################################################
        //- deletes a given Hotel, here status entry set to deleted
        //#######################################################################################
        public bool delete(int id)
        {
            // Soft delete: {1} takes the status and {0} the id. For example, delete(7) builds
            // update otaTomasHotelIDs set status=<STATUS_GELOESCHT> where id = 7, and the row
            // stays in the table.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        //#######################################################################################
        //- update an existing OtaTomasHotelIds struct  or insert a new one .. 
        //#######################################################################################
        public bool save(OtaTomasHotelIDsStruct newdata)
        {
            // Returns the result of m_db.update or m_db.save, so false means the chosen database
            // call failed.
            bool bRetval = false;
            dbfield[] dbf = null;

            OtaTomasHotelIDsStruct dbAvailable = getHotel(newdata.Id);
            if (dbAvailable == null)
            {
                // Only when no valid row has this id does the lookup turn to a deleted row with
                // the same tomasid.
                dbAvailable = checkHotelDeleted(newdata.TomasID);
            }
            if (dbAvailable != null)
            {
                // needed now for keyvalue used for update
                keytype[] ktp = Util.getKeyField("id", dbAvailable.Id);

                // The count 6 and the name list go together, and dbf indexes follow the list
                // order; letzteabholung is written here too, not only through
                // updateLetzteAbholung.
                dbf = Util.getDbFields(6, new string[] { 
                "mandantid",
                "tomasid",
                "status",
                "lastchange",
                "lastchangeuserid",
                "letzteabholung"}, null);


                dbf[0].setValue(newdata.MandantId);
                dbf[1].setValue(newdata.TomasID);
                dbf[2].setValue(newdata.Status);
                dbf[3].setValue(newdata.Lastchange);
                dbf[4].setValue(newdata.Lastchangeuserid);
                dbf[5].setValue(newdata.LetzteAbholung);


                // The status is taken from newdata, so saving with a valid status over a deleted
                // match brings that row back, while saving with the deleted status leaves it
                // deleted.
                bRetval = m_db.update(TABLENAME, dbf, ktp);
            }
            else
            {
                dbf = Util.getDbFields(6, new string[] { 
                "mandantid",
                "tomasid",
                "status",
                "lastchange",
                "lastchangeuserid",
                "letzteabholung"}, null);

                dbf[0].setValue(newdata.MandantId);
                dbf[1].setValue(newdata.TomasID);
                dbf[2].setValue(newdata.Status);
                dbf[3].setValue(newdata.Lastchange);
                dbf[4].setValue(newdata.Lastchangeuserid);
                dbf[5].setValue(newdata.LetzteAbholung);

                // The insert path doesn't read back the new id, so newdata.Id keeps whatever it
                // held before.
                bRetval = m_db.save(TABLENAME, dbf);
            }

            return bRetval;
        }
    }
}
