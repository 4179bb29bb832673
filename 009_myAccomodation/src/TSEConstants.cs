/*
 * Holds the program's TSE result codes, a keyed MD5 helper and a lookup table from device error
 * numbers to names. getTSEHashValue prepends secKEY to the data and returns the hash as uppercase
 * hex. initErrorTable builds a fresh Hashtable on each call for translating numeric codes into
 * readable names.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Collections;


namespace myAccomodation
{
    public class TSEConstants
    {
        /// <summary>
        /// Codes 0 and 100–104 are this program's own results and sit in a different space from the
        /// device codes in initErrorTable.
        /// </summary>
        public static int ERROR_OK              = 0;    //kein Fehler
        public static int ERROR_EXCEPTION       = 100;    //Exception
        public static int ERROR_TRANSACTION_BEREITS_GESTARTET   = 101;   //Transaktion bereits gestartet 
        public static int ERROR_TRANSACTION_NICHT_GESTARTET     = 102;   //Transaktion ist nicht gestartet
        public static int ERROR_INIT_NOETIG     = 103;   //Initialisierung der TSE erforderlich
        public static int ERROR_INIT_STILLGELEGT    = 104;    //TSE ist endgültig außer Betrieb genommen
        /// <summary>
        /// Public and static, so any change to it changes every hash that getTSEHashValue produces.
        /// </summary>
        public static string secKEY = "<TSE_SHARED_SECRET>";

        /// <summary>
        /// Equal input always gives the same 32-character uppercase hex string; hashes made with a
        /// different secKEY will not match.
        /// </summary>
        public static string getTSEHashValue(string data)
        {
            return CalculateMD5Hash(secKEY + data);
        }
        private static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = MD5.Create();
            // Encoding.Default is the ANSI code page on .NET Framework and UTF-8 on .NET Core.
            // Non-ASCII characters such as "€" or umlauts can therefore hash differently from one
            // runtime or machine to another.
            byte[] inputBytes = Encoding.Default.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" writes each byte as two uppercase hex digits, so byte 10 becomes "0A" and
                // the 16-byte MD5 becomes 32 characters.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keys are boxed ints, so a lookup must also use an int: a boxed long or short of equal
        /// value does not match. Codes absent from the table, such as 4107, return null from the
        /// indexer. Adding a duplicate key would make Add throw.
        /// </summary>
        public static Hashtable initErrorTable()
        {
            Hashtable t = new Hashtable();
            t.Add(0, "WORM_ERROR_NOERROR");
            t.Add(1, "WORM_ERROR_INVALID_PARAMETER");
            t.Add(2, "WORM_ERROR_NO_WORM_CARD");
            t.Add(3, "WORM_ERROR_IO");
            t.Add(4, "WORM_ERROR_TIMEOUT");
            t.Add(5, "WORM_ERROR_OUTOFMEM");
            t.Add(6, "WORM_ERROR_INVALID_RESPONSE");
            t.Add(7, "WORM_ERROR_STORE_FULL");
            t.Add(8, "WORM_ERROR_RESPONSE_MISSING");
            t.Add(9, "WORM_ERROR_EXPORT_NOT_INITIALIZED");
            t.Add(10, "WORM_ERROR_EXPORT_FAILED");
            t.Add(11, "WORM_ERROR_EXPORT_TOO_MANY_RECORDS");
            t.Add(12, "WORM_ERROR_EXPORT_NO_DATA_AVAILABLE");
            t.Add(4096, "WORM_ERROR_FROM_CARD_FIRST");
            t.Add(4097, "WORM_ERROR_UNKNOWN");
            t.Add(4098, "WORM_ERROR_NO_TIME_SET");
            t.Add(4099, "WORM_ERROR_TRANSACTION_IN_PROGRESS");
            t.Add(4100, "WORM_ERROR_NO_TRANSACTION_IN_PROGRESS");
            t.Add(4101, "WORM_ERROR_WRONG_LENGTH");
            t.Add(4102, "WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN");
            t.Add(4103, "WORM_ERROR_TSE_INVALID_PARAMETER");
            t.Add(4104, "WORM_ERROR_TRANSACTION_NOT_STARTED");
            t.Add(4105, "WORM_ERROR_MAX_PARALLEL_TRANSACTIONS");
            t.Add(4106, "WORM_ERROR_CERTIFICATE_EXPIRED");
            t.Add(4108, "WORM_ERROR_NO_LAST_TRANSACTION");
            t.Add(4109, "WORM_ERROR_CMD_NOT_ALLOWED");
            t.Add(4110, "WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED");
            t.Add(4111, "WORM_ERROR_NOT_AUTHORIZED");
            t.Add(4112, "WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED");
            t.Add(4113, "WORM_ERROR_CLIENT_NOT_REGISTERED");
            t.Add(4114, "WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA");
            t.Add(4176, "WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE");
            t.Add(4177, "WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE");
            t.Add(4178, "WORM_ERROR_WRONG_STATE_NEEDS_REGISTER_TAX_ID");
            t.Add(4179, "WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS");
            t.Add(4180, "WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST");
            t.Add(4349, "WORM_ERROR_TSE_ALREADY_INITIALIZED");
            t.Add(4350, "WORM_ERROR_TSE_DECOMMISSIONED");
            t.Add(4351, "WORM_ERROR_TSE_NOT_INITIALIZED");
            t.Add(4352, "WORM_ERROR_AUTHENTICATION_FAILED");
            t.Add(4609, "WORM_ERROR_AUTHENTICATION_PIN_BLOCKED");
            t.Add(4610, "WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN");
            t.Add(4864, "WORM_ERROR_SELF_TEST_FAILED_FW");
            t.Add(4880, "WORM_ERROR_SELF_TEST_FAILED_CSP");
            t.Add(61440, "WORM_ERROR_CMD_NOT_FOUND");
            t.Add(65280, "WORM_ERROR_SIG_ERROR");
            t.Add(65535, "WORM_ERROR_FROM_CARD_LAST");
            return t;
        }

    }
}
