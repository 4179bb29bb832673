/*
 * Holds one row of the users table in memory and answers permission questions from nine integer
 * bit fields, Rights1 to Rights9, with each darf method testing one bit mask of one field. Data
 * enters through loadUser, which selects an active row by logon and hands the positional field
 * array to Fill; Fill also keeps the stored password hash in a private property. checkPassword
 * rebuilds that hash from Id, Logon and the typed password with makeMD5, the same function
 * updatePassword uses when it stores a new hash. saveProfil inserts a new row with an empty
 * password, and updateProfil writes the editable columns back by Id.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace myAccomodation
{
    /// <summary>
    /// Mutable record with public setters: changes to rights, flags or profile data stay in memory
    /// until saveProfil, updateProfil or updatePassword writes them to the database.
    /// </summary>
    public class UserInfo
    {
        #region constructors
        public UserInfo()
        {

        }
        #endregion
        #region user rights

        /// <summary>
        /// Each check in this region has the same shape: it takes the mask Constants.getBitVal
        /// returns for a position and grants the right only when every bit of that mask is also set
        /// in the rights field, so other bits in the field never change the result.
        /// </summary>
        public bool darfBenutzerVerwalten()
        {
            bool hasRight = false;
            // Worked example with a mask of 4: Rights1 = 6 gives 6 & 4 = 4, which equals the mask,
            // so the right is granted; Rights1 = 3 gives 3 & 4 = 0 and it is denied.
            if ((Rights1 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfEinstellungenAendern()
        {
            bool hasRight = false;
            if ((Rights1 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfAllgemeineParameterAendern()
        {
            bool hasRight = false;
            if ((Rights1 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfVorlagenVerwalten()
        {
            bool hasRight = false;
            if ((Rights1 & Constants.getBitVal(4)) == Constants.getBitVal(4))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfSchnittstellenVerwalten()
        {
            bool hasRight = false;
            if ((Rights1 & Constants.getBitVal(5)) == Constants.getBitVal(5))
            {
                hasRight = true;
            }

            return hasRight;
        }

        /// <summary>
        /// Rights2 carries the largest group of checks, positions 1 to 11, so a user can be given
        /// master-data rights one area at a time.
        /// </summary>
        public bool darfMandantenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfLeistungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfPreiseVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfZeitraeumeVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }

            return hasRight;
        }

        public bool darfGastdatenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(4)) == Constants.getBitVal(4))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfArrangementsVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(5)) == Constants.getBitVal(5))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfPreisgruppenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(6)) == Constants.getBitVal(6))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfVerpflegungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(7)) == Constants.getBitVal(7))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfServiceleistungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(8)) == Constants.getBitVal(8))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfMerkmalstammVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(9)) == Constants.getBitVal(9))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfZusatzleistungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(10)) == Constants.getBitVal(10))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfKonditionenVerwalten()
        {
            bool hasRight = false;
            if ((Rights2 & Constants.getBitVal(11)) == Constants.getBitVal(11))
            {
                hasRight = true;
            }
            return hasRight;
        }

        /// <summary>
        /// Only positions 1 and 2 of Rights3 are read, one for managing occupancy and one for
        /// cancelling bookings.
        /// </summary>
        public bool darfBelegungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights3 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfBuchungenStornieren()
        {
            bool hasRight = false;
            if ((Rights3 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }

        /// <summary>
        /// Rights4 positions 1 to 4 split invoices and payments into separate create and cancel
        /// bits, so a user may record a payment without being allowed to reverse one.
        /// </summary>
        public bool darfRechnungenVerwalten()
        {
            bool hasRight = false;
            if ((Rights4 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfRechnungenStornieren()
        {
            bool hasRight = false;
            if ((Rights4 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfZahlungErfassen()
        {
            bool hasRight = false;
            if ((Rights4 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfZahlungStornieren()
        {
            bool hasRight = false;
            if ((Rights4 & Constants.getBitVal(4)) == Constants.getBitVal(4))
            {
                hasRight = true;
            }
            return hasRight;
        }

        /// <summary>
        /// Rights5 positions 1 to 4 gate the two statistics, the daily closing and service tasks,
        /// each on its own bit.
        /// </summary>
        public bool darfUebernachtungStatistik()
        {
            bool hasRight = false;
            if ((Rights5 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfUmsatzStatistik()
        {
            bool hasRight = false;
            if ((Rights5 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfTagesabschluss()
        {
            bool hasRight = false;
            if ((Rights5 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfServicetaetigkeitenDurchfuehren()
        {
            bool hasRight = false;
            if ((Rights5 & Constants.getBitVal(4)) == Constants.getBitVal(4))
            {
                hasRight = true;
            }
            return hasRight;
        }

        /// <summary>
        /// Rights6 positions 1 to 6 gate exports and imports individually, so granting one export
        /// grants no other.
        /// </summary>
        public bool darfAdressSelektion()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfDatevExport()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfImportProfileVerwalten()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfAdressenImportieren()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(4)) == Constants.getBitVal(4))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfMeldescheineExportieren()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(5)) == Constants.getBitVal(5))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfTrustYouExport()
        {
            bool hasRight = false;
            if ((Rights6 & Constants.getBitVal(6)) == Constants.getBitVal(6))
            {
                hasRight = true;
            }
            return hasRight;
        }

        #region Right 7 - Rights for myPms
        /// <summary>
        /// Rights7 positions 1 and 2 separate changing booking rates from changing conditions.
        /// </summary>
        public bool darfBelvoRioBuchungsratenAendern()
        {
            bool hasRight = false;
            if ((Rights7 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfBelvoRioKonditionenAendern()
        {
            bool hasRight = false;
            if ((Rights7 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }
        #endregion

        #region Right 8 - Rights for Housekeeping
        /// <summary>
        /// Rights8 positions 1 and 2 are independent housekeeping roles, so a user may hold either,
        /// both or neither.
        /// </summary>
        public bool darfHousekeepingZimmermaedchen()
        {
            bool hasRight = false;
            if ((Rights8 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }

        public bool darfHousekeepingHausmeister()
        {
            bool hasRight = false;
            if ((Rights8 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }
        #endregion

        #region Right 9 - Rights for Eventverwaltung
        /// <summary>
        /// Rights9 positions 1 to 3 separate managing events, booking them and only viewing the
        /// event plan.
        /// </summary>
        public bool darfEventsVerwalten()
        {
            bool hasRight = false;
            if ((Rights9 & Constants.getBitVal(1)) == Constants.getBitVal(1))
            {
                hasRight = true;
            }
            return hasRight;
        }
        public bool darfEventsBuchen()
        {
            bool hasRight = false;
            if ((Rights9 & Constants.getBitVal(2)) == Constants.getBitVal(2))
            {
                hasRight = true;
            }
            return hasRight;
        }
        public bool darfEventplanAnzeigen()
        {
            bool hasRight = false;
            if ((Rights9 & Constants.getBitVal(3)) == Constants.getBitVal(3))
            {
                hasRight = true;
            }
            return hasRight;
        }
        #endregion
        #endregion

        #region attributes & properties
        /// <summary>
        /// Each property wraps a private field initialised to 0 or an empty string, so a new
        /// instance has no rights, is not locked and does not need a password change.
        /// </summary>
        public int Id { get => m_dId; set => m_dId = value; }
        public string Logon { get => m_sLogon; set => m_sLogon = value; }
        public string Username { get => m_sUsername; set => m_sUsername = value; }
        /// <summary>
        /// Rights1 to Rights9 are stored as plain integers in the rights1 to rights9 columns by
        /// saveProfil and updateProfil and read back by Fill.
        /// </summary>
        public int Rights1 { get => m_dRights1; set => m_dRights1 = value; }
        public int Rights2 { get => m_dRights2; set => m_dRights2 = value; }
        public int Rights3 { get => m_dRights3; set => m_dRights3 = value; }
        public int Rights4 { get => m_dRights4; set => m_dRights4 = value; }
        public int Rights5 { get => m_dRights5; set => m_dRights5 = value; }
        public int Rights6 { get => m_dRights6; set => m_dRights6 = value; }
        public int Rights7 { get => m_dRights7; set => m_dRights7 = value; }
        public int Rights8 { get => m_dRights8; set => m_dRights8 = value; }
        public int Rights9 { get => m_dRights9; set => m_dRights9 = value; }
        /// <summary>
        /// Shares its field with NeedsPwdChange; it reads true only when the stored integer is
        /// exactly 1, so a value such as 2 reads as false, while the setter writes only 1 or 0.
        /// </summary>
        public bool bNeedsPwdChange { get => m_dNeedsPwdChange == 1; set => m_dNeedsPwdChange = value ? 1 : 0; }
        public int NeedsPwdChange { get => m_dNeedsPwdChange; set => m_dNeedsPwdChange = value; }
        /// <summary>
        /// Same scheme as bNeedsPwdChange over the Locked integer: only 1 reads as true.
        /// </summary>
        public bool bLocked { get => m_dLocked == 1; set => m_dLocked = value ? 1 : 0; }
        public int Locked { get => m_dLocked; set => m_dLocked = value; }
        /// <summary>
        /// An unset field holds default(DateTime), whose year is 1, so callers get 1970-01-01
        /// instead; updateProfil writes this getter value, so a user who never logged in is stored
        /// with 1970-01-01.
        /// </summary>
        public DateTime LastLogin { get => (m_dtLastLogin.Year == 1) ? new DateTime(1970, 1, 1) : m_dtLastLogin; set => m_dtLastLogin = value; }
        /// <summary>
        /// No substitution here: when Fill finds no value this stays DateTime.MinValue.
        /// </summary>
        public DateTime LastPwChange { get => m_dtLastPwChange; set => m_dtLastPwChange = value; }
        public string EMail { get => m_sEmail; set => m_sEmail = value; }
        public string Position { get => m_sPosition; set => m_sPosition = value; }

        private int m_dId = 0;
        private string m_sLogon = "";
        private string m_sUsername = "";
        private int m_dRights1 = 0;
        private int m_dRights2 = 0;
        private int m_dRights3 = 0;
        private int m_dRights4 = 0;
        private int m_dRights5 = 0;
        private int m_dRights6 = 0;
        private int m_dRights7 = 0;
        private int m_dRights8 = 0;
        private int m_dRights9 = 0;
        private int m_dNeedsPwdChange = 0;
        private int m_dLocked = 0;
        /// <summary>
        /// Left at default(DateTime) until Fill finds a non-empty lastlogin value; the LastLogin
        /// getter depends on that default.
        /// </summary>
        private DateTime m_dtLastLogin;
        private DateTime m_dtLastPwChange;
        private string m_sEmail = "";
        private string m_sPosition = "";
        #endregion

        #region manipulation functions
        /// <summary>
        /// Concatenates id, logon and password with no separator, appends a fixed literal suffix,
        /// hashes with MD5 and returns the Base64 text; the result depends on all three inputs, so
        /// a stored hash only matches when the same id and logon are passed again.
        /// </summary>
        public string makeMD5(string sId, string sLogon, string sPwd)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.Default depends on the runtime and system code page, so non-ASCII passwords
            // hash differently if that encoding changes.
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(sId + sLogon + sPwd + "%123!");
            byte[] hash = md5.ComputeHash(inputBytes);
            // MD5 yields 16 bytes, which Base64 renders as 24 characters ending in "==".
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Needs Passwort to have been filled by Fill, normally through loadUser; it compares the
        /// freshly computed hash with the stored one by exact string equality.
        /// </summary>
        public bool checkPassword(string s2check)
        {
            bool ret = false;
            // A blank stored hash, which saveProfil writes for new users, never matches, so such
            // accounts cannot log in until updatePassword sets a password.
            if (Passwort.Equals(""))
            {
                return ret;
            }
            // Id is formatted as its plain decimal text, so updatePassword must have been given
            // the same text for sId, for example "7" for Id 7.
            string pwd = makeMD5(String.Format("{0}", Id), Logon, s2check);
            ret = Passwort.Equals(pwd);

            return ret;
        }

        /// <summary>
        /// Hashes the new password with the given id and logon, stores it together with the current
        /// time as lastpwchange and clears needspwdchange, in the row whose id equals sId. The
        /// in-memory Passwort is not touched, so checkPassword on this instance keeps comparing
        /// against the old hash until the user is loaded again.
        /// </summary>
        public bool updatePassword(string sId, string sLogon, string sPwd, database db)
        {
            dbfield[] ufields = new dbfield[3];
            keytype[] upk = new keytype[1];

            // sId and sLogon must be the user's own Id and Logon; any other pair produces a hash
            // that checkPassword on that user will not reproduce.
            sPwd = makeMD5(sId, sLogon, sPwd);

            ufields[0] = new dbfield();
            ufields[0].setFieldname("password");
            ufields[0].setValue(sPwd);
            ufields[1] = new dbfield();
            ufields[1].setFieldname("lastpwchange");
            ufields[1].setValue(DateTime.Now);
            ufields[2] = new dbfield();
            ufields[2].setFieldname("needspwdchange");
            ufields[2].setValue("0");

            upk[0] = new keytype();
            upk[0].setKeyField("id");
            upk[0].setKeyValue(sId);

            //Ergebnis weiterleiten
            return db.update("users", ufields, upk);
        }

        /// <summary>
        /// Returns the id of the first row whose logon matches, or 0 when there is none; unlike
        /// loadUser it does not filter on status.
        /// </summary>
        public int getProfilId(database db, string sLogon)
        {
            int ret = 0;

            StringBuilder sSQL = new StringBuilder();
            // The logon is quoted with escapeSql, so a logon containing a single quote stays
            // inside the SQL string literal.
            sSQL.AppendFormat("select id from users where logon = '{0}'", escapeSql(sLogon));

            dbfield[] rows = db.aSelectSQL(sSQL.ToString());
            if (rows != null && rows.Length > 0)
            {
                // The first field of the returned array is the only selected column, id, and is
                // cast straight to int.
                ret = (int)rows[0].getValue();
            }

            return ret;
        }

        /// <summary>
        /// Returns false and leaves every property unchanged when no active row has this logon; on
        /// success all properties and the private hash are replaced by Fill.
        /// </summary>
        public bool loadUser(database db, string sLogon)
        {
            bool ret = true;

            StringBuilder sSQL = new StringBuilder();
            // Only rows with status 0 are found, so a user whose row has another status cannot be
            // loaded by logon.
            sSQL.AppendFormat("select * from users where status = 0 and logon = '{0}'", escapeSql(sLogon));

            dbfield[] rows = db.aSelectSQL(sSQL.ToString());
            if (rows != null && rows.Length > 0)
            {
                // Fill reads the array by position, so it depends on the column order that select
                // * returns for the users table.
                Fill(rows);
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Static lookup that returns the logon column for an id, or an empty string when no row
        /// exists.
        /// </summary>
        public static string getUsername(database db, int id)
        {
            string ret = "";
            StringBuilder sSQL = new StringBuilder();
            // The id is an int, so formatting it into the SQL needs no quoting or escaping.
            sSQL.AppendFormat("select logon from users where id = {0}", id);

            dbfield[] rows = db.aSelectSQL(sSQL.ToString());
            if (rows != null && rows.Length > 0)
            {
                ret = (string)rows[0].getValue();
            }


            return ret;
        }

        /// <summary>
        /// Inserts a new users row from the current properties; the id, lastlogin and status
        /// columns are not written here.
        /// </summary>
        public bool saveProfil(database db)
        {
            dbfield[] ufields = new dbfield[17];

            ufields[0] = new dbfield();
            ufields[0].setFieldname("logon");
            ufields[0].setValue(Logon);
            ufields[1] = new dbfield();
            ufields[1].setFieldname("username");
            ufields[1].setValue(Username);
            ufields[2] = new dbfield();
            ufields[2].setFieldname("rights1");
            ufields[2].setValue(Rights1);
            ufields[3] = new dbfield();
            ufields[3].setFieldname("rights2");
            ufields[3].setValue(Rights2);
            ufields[4] = new dbfield();
            ufields[4].setFieldname("rights3");
            ufields[4].setValue(Rights3);
            ufields[5] = new dbfield();
            ufields[5].setFieldname("rights4");
            ufields[5].setValue(Rights4);
            ufields[6] = new dbfield();
            ufields[6].setFieldname("rights5");
            ufields[6].setValue(Rights5);
            ufields[7] = new dbfield();
            ufields[7].setFieldname("rights6");
            ufields[7].setValue(Rights6);
            ufields[8] = new dbfield();
            ufields[8].setFieldname("rights7");
            ufields[8].setValue(Rights7);
            ufields[9] = new dbfield();
            ufields[9].setFieldname("rights8");
            ufields[9].setValue(Rights8);
            ufields[10] = new dbfield();
            ufields[10].setFieldname("rights9");
            ufields[10].setValue(Rights9);
            ufields[11] = new dbfield();
            ufields[11].setFieldname("needspwdchange");
            ufields[11].setValue(NeedsPwdChange);
            ufields[12] = new dbfield();
            ufields[12].setFieldname("locked");
            ufields[12].setValue(Locked);
            ufields[13] = new dbfield();
            ufields[13].setFieldname("email");
            ufields[13].setValue(EMail);
            ufields[14] = new dbfield();
            ufields[14].setFieldname("position");
            ufields[14].setValue(Position);
            ufields[15] = new dbfield();
            ufields[15].setFieldname("password");
            // New users start with an empty password hash, which checkPassword treats as never
            // matching.
            ufields[15].setValue("");


            //Ergebnis weiterleiten
            return db.save("users", ufields);
        }

        /// <summary>
        /// Updates the row whose id equals Id; logon and password are not written, so renaming a
        /// logon or changing a password needs another path such as updatePassword.
        /// </summary>
        public bool updateProfil(database db)
        {
            dbfield[] ufields = new dbfield[16];
            keytype[] upk = new keytype[1];

            ufields[0] = new dbfield();
            ufields[0].setFieldname("username");
            ufields[0].setValue(Username);
            ufields[1] = new dbfield();
            ufields[1].setFieldname("rights1");
            ufields[1].setValue(Rights1);
            ufields[2] = new dbfield();
            ufields[2].setFieldname("rights2");
            ufields[2].setValue(Rights2);
            ufields[3] = new dbfield();
            ufields[3].setFieldname("rights3");
            ufields[3].setValue(Rights3);
            ufields[4] = new dbfield();
            ufields[4].setFieldname("rights4");
            ufields[4].setValue(Rights4);
            ufields[5] = new dbfield();
            ufields[5].setFieldname("rights5");
            ufields[5].setValue(Rights5);
            ufields[6] = new dbfield();
            ufields[6].setFieldname("rights6");
            ufields[6].setValue(Rights6);
            ufields[7] = new dbfield();
            ufields[7].setFieldname("rights7");
            ufields[7].setValue(Rights7);
            ufields[8] = new dbfield();
            ufields[8].setFieldname("rights8");
            ufields[8].setValue(Rights8);
            ufields[9] = new dbfield();
            ufields[9].setFieldname("rights9");
            ufields[9].setValue(Rights9);
            ufields[10] = new dbfield();
            ufields[10].setFieldname("needspwdchange");
            ufields[10].setValue(NeedsPwdChange);
            ufields[11] = new dbfield();
            ufields[11].setFieldname("locked");
            ufields[11].setValue(Locked);
            ufields[12] = new dbfield();
            ufields[12].setFieldname("email");
            ufields[12].setValue(EMail);
            ufields[13] = new dbfield();
            ufields[13].setFieldname("position");
            ufields[13].setValue(Position);
            ufields[14] = new dbfield();
            ufields[14].setFieldname("lastlogin");
            ufields[14].setValue(LastLogin);
            ufields[15] = new dbfield();
            ufields[15].setFieldname("status");
            // Writing status 0 on every update keeps the row findable by loadUser, whose query
            // selects status 0 only.
            ufields[15].setValue("0");

            upk[0] = new keytype();
            upk[0].setKeyField("id");
            // The key value is passed as the decimal text of Id.
            upk[0].setKeyValue(Id.ToString());

            //Ergebnis weiterleiten
            return db.update("users", ufields, upk);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region ansteuerungsfunktionen
        /// <summary>
        /// Holds the stored password hash; only Fill sets it and only checkPassword reads it, so it
        /// is never written back by saveProfil or updateProfil.
        /// </summary>
        private string Passwort { get; set; }

        /// <summary>
        /// Expects at least 19 fields in users column order: id, logon, username, rights1 to
        /// rights9, password, needspwdchange, locked, lastlogin, lastpwchange, email and position.
        /// </summary>
        public void Fill(dbfield[] df)
        {
            // Numeric columns are parsed from their text form, so the value works whether the
            // database returns an int or a string.
            Id = int.Parse(df[0].getValue().ToString());
            Logon = df[1].getValue().ToString();
            Username = df[2].getValue().ToString();
            Rights1 = int.Parse(df[3].getValue().ToString());
            Rights2 = int.Parse(df[4].getValue().ToString());
            Rights3 = int.Parse(df[5].getValue().ToString());
            Rights4 = int.Parse(df[6].getValue().ToString());
            Rights5 = int.Parse(df[7].getValue().ToString());
            Rights6 = int.Parse(df[8].getValue().ToString());
            Rights7 = int.Parse(df[9].getValue().ToString());
            Rights8 = int.Parse(df[10].getValue().ToString());
            Rights9 = int.Parse(df[11].getValue().ToString());
            // The hash is cast directly, so a database null arrives as DBNull and makes the cast
            // throw.
            Passwort = (String)df[12].getValue();
            NeedsPwdChange = int.Parse(df[13].getValue().ToString());
            Locked = int.Parse(df[14].getValue().ToString());
            // DBNull.Value.ToString() is empty, so this length check already skips database nulls;
            // with no value, LastLogin keeps its previous value.
            if (df[15].getValue() != null && df[15].getValue().ToString().Length > 0)
            {
                LastLogin = DateTime.Parse((df[15].getValue() != null && df[15].getValue() != System.DBNull.Value) ? df[15].getValue().ToString() : "");
            }
            if (df[16].getValue() != null && df[16].getValue().ToString().Length > 0)
            {
                LastPwChange = DateTime.Parse((df[16].getValue() != null && df[16].getValue() != System.DBNull.Value) ? df[16].getValue().ToString() : "");
            }
            // The last two columns are read with ToString, so a database null arrives as an empty
            // string.
            EMail = df[17].getValue().ToString();
            Position = df[18].getValue().ToString();
        }
        #endregion
    }
}
