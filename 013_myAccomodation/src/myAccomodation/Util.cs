using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Hilfsfunktionen für alle Teile: Datenbankfelder und Schlüssel, Datumswerte, Auswahllisten,
    /// Nachschlagen in Stammtabellen und Angaben über den Arbeitsplatz.
    /// </summary>
    public static class Util
    {
        private static string m_sIP = null;

        // 81 Zeichen für die freien Einheiten 0..80 eines Tages in den OTA-Belegungsstrings; ohne "x",
        // das bei den Kanälen einen unveränderten Tag markiert.
        private const string BELEGUNG_ZEICHEN = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvw^yz!#$%&()*+-./:;<=>?@";

        private static readonly string[] WOCHENTAGE_LANG = { "Sonntag", "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag" };
        private static readonly string[] WOCHENTAGE = { "So", "Mo", "Di", "Mi", "Do", "Fr", "Sa" };
        private static readonly string[] MONATE = { "Jan", "Feb", "Mrz", "Apr", "Mai", "Jun", "Jul", "Aug", "Sep", "Okt", "Nov", "Dez" };

        #region Datenbankfelder
        /// <summary>
        /// Liefert n Felder; Feld i trägt den Namen names[i] und noch keinen Wert (null wird als
        /// leerer Text bzw. als NULL-Parameter geschrieben). Plätze ohne Namen bleiben null und
        /// werden von save/update übergangen.
        /// </summary>
        public static dbfield[] getDbFields(int n, params string[] names)
        {
            return getDbFields(n, names, null);
        }

        /// <summary>
        /// Wie getDbFields(n, names), values (falls angegeben) liefert die Werte zu den Namen.
        /// </summary>
        public static dbfield[] getDbFields(int n, string[] names, object[] values)
        {
            dbfield[] fields = new dbfield[n];
            for (int i = 0; i < n && names != null && i < names.Length; i++)
            {
                fields[i] = new dbfield(names[i], null, SqlDbType.VarChar);
                if (values != null && i < values.Length)
                {
                    fields[i].setValue(values[i]);
                }
            }
            return fields;
        }

        public static keytype[] getKeyField(string sField, int dValue)
        {
            return getKeyField(sField, string.Format("{0}", dValue));
        }

        public static keytype[] getKeyField(string sField, string sValue)
        {
            return new keytype[] { new keytype(sField, sValue) };
        }

        public static keytype[] getKeyFields(int n, string[] sFields, string[] sValues)
        {
            keytype[] keys = new keytype[n];
            for (int i = 0; i < n && i < sFields.Length; i++)
            {
                keys[i] = new keytype(sFields[i], (sValues != null && i < sValues.Length) ? sValues[i] : null);
            }
            return keys;
        }

        /// <summary>
        /// Prüfsumme eines Datensatzes (Base64 des MD5, 24 Zeichen).
        /// </summary>
        public static string getHash(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(s ?? "")));
            }
        }
        #endregion

        #region Datum
        /// <summary>
        /// Der Wert für "kein Datum": 01.01.1900.
        /// </summary>
        public static DateTime getMinDate()
        {
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// Kopie nur des Tages (Uhrzeit 00:00).
        /// </summary>
        public static DateTime cloneDate(DateTime d)
        {
            return new DateTime(d.Year, d.Month, d.Day);
        }

        public static DateTime cloneDateTime(DateTime d)
        {
            return new DateTime(d.Ticks, d.Kind);
        }

        /// <summary>
        /// Jeder Tag von dtVon bis einschließlich dtBis.
        /// </summary>
        public static IEnumerable<DateTime> EachDay(DateTime dtVon, DateTime dtBis)
        {
            for (DateTime day = dtVon.Date; day <= dtBis.Date; day = day.AddDays(1))
                yield return day;
        }

        public static bool isDateEqual(DateTime d1, DateTime d2)
        {
            return d1.Date == d2.Date;
        }

        public static int daysOfMonth(int month, int year)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// Text als Datum; leerer oder ungültiger Text ergibt getMinDate().
        /// </summary>
        public static DateTime ToDateTime(string s)
        {
            DateTime d;
            if (s != null && DateTime.TryParse(s.Trim(), out d))
                return d;
            return getMinDate();
        }

        /// <summary>
        /// Kalenderwoche nach DIN 1355 / ISO 8601; year erhält das Jahr, zu dem die Woche gehört.
        /// </summary>
        public static int KW(DateTime d, ref int year)
        {
            DateTime donnerstag = d.Date.AddDays(3 - (((int)d.DayOfWeek + 6) % 7));
            year = donnerstag.Year;
            return (donnerstag.DayOfYear - 1) / 7 + 1;
        }

        public static string getWochentag(int wochentag)
        {
            return WOCHENTAGE[((wochentag % 7) + 7) % 7];
        }

        public static string getWochentagLang(int wochentag)
        {
            return WOCHENTAGE_LANG[((wochentag % 7) + 7) % 7];
        }

        /// <summary>
        /// Monatskürzel zu 0 = Januar … 11 = Dezember.
        /// </summary>
        public static string getMonatkuerzel(int monat)
        {
            return (monat >= 0 && monat < 12) ? MONATE[monat] : "";
        }
        #endregion

        #region Zahlen und Texte
        /// <summary>
        /// Auf Cent gerundeter Betrag; NaN und Unendlich werden 0.
        /// </summary>
        public static double getDoubleVal(double d)
        {
            if (double.IsNaN(d) || double.IsInfinity(d))
                return 0.0;
            return Math.Round(d, 2, MidpointRounding.AwayFromZero);
        }

        public static bool checkEMailAddress(string sMail)
        {
            if (sMail == null)
                return false;
            return Regex.IsMatch(sMail.Trim(), @"^[^@\s;,<>]+@[^@\s;,<>]+\.[^@\s;,<>]{2,}$");
        }

        public static string ByteArrayToString(byte[] data)
        {
            return data == null ? "" : Encoding.Default.GetString(data);
        }

        public static byte[] StringToByteArray(string s)
        {
            return Encoding.Default.GetBytes(s ?? "");
        }

        /// <summary>
        /// Zahl freier Einheiten (0..80) -> Zeichen im Belegungsstring.
        /// </summary>
        public static Hashtable prepareEncodingBelegungBytes()
        {
            Hashtable ht = new Hashtable();
            for (int i = 0; i < BELEGUNG_ZEICHEN.Length; i++)
                ht.Add(i, BELEGUNG_ZEICHEN.Substring(i, 1));
            return ht;
        }

        /// <summary>
        /// Zeichen im Belegungsstring -> Zahl freier Einheiten.
        /// </summary>
        public static Hashtable prepareDecodingBelegungBytes()
        {
            Hashtable ht = new Hashtable();
            for (int i = 0; i < BELEGUNG_ZEICHEN.Length; i++)
                ht.Add(BELEGUNG_ZEICHEN.Substring(i, 1), i);
            return ht;
        }
        #endregion

        #region Auswahllisten
        /// <summary>
        /// Wählt den Eintrag (ComboValue) mit diesem Wert; gibt es keinen, bleibt nichts gewählt.
        /// </summary>
        public static void selectComboBoxValue(ComboBox cb, int value)
        {
            cb.SelectedIndex = indexOf(cb, cv => cv.Value == value);
        }

        public static void selectComboBoxValue(ComboBox cb, string value)
        {
            cb.SelectedIndex = indexOf(cb, cv => cv.sValue != null && cv.sValue.Equals(value));
        }

        public static void selectComboBoxBezeichnung(ComboBox cb, string bezeichnung)
        {
            int i = indexOf(cb, cv => cv.Bezeichnung != null && bezeichnung != null && cv.Bezeichnung.Trim().Equals(bezeichnung.Trim(), StringComparison.CurrentCultureIgnoreCase));
            if (i >= 0)
                cb.SelectedIndex = i;
        }

        /// <summary>
        /// Bezeichnung des Eintrags mit diesem Wert, sonst "".
        /// </summary>
        public static string getComboBoxValue(ComboBox cb, int value)
        {
            int i = indexOf(cb, cv => cv.Value == value);
            return i >= 0 ? ((ComboValue)cb.Items[i]).Bezeichnung : "";
        }

        /// <summary>
        /// Bezeichnung des Eintrags mit diesem Textwert, sonst "".
        /// </summary>
        public static string getComboBoxItem(ComboBox cb, string value)
        {
            int i = indexOf(cb, cv => cv.sValue != null && cv.sValue.Equals(value));
            return i >= 0 ? ((ComboValue)cb.Items[i]).Bezeichnung : "";
        }

        private static int indexOf(ComboBox cb, Func<ComboValue, bool> passt)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {
                ComboValue cv = cb.Items[i] as ComboValue;
                if (cv != null && passt(cv))
                    return i;
            }
            return -1;
        }
        #endregion

        #region Nachschlagen in der Datenbank
        /// <summary>
        /// Wert der Spalte sBezFeld der Zeile von sTable, deren sIdFeld = id ist; sonst "".
        /// </summary>
        public static string getRefValue(database db, string sTable, int id, string sIdFeld, string sBezFeld)
        {
            List<object> werte = abfrage(db, string.Format("select {0} from {1} where {2} = @id", sBezFeld, sTable, sIdFeld), new SqlParameter("@id", id));
            return (werte.Count > 0 && werte[0] != null && werte[0] != DBNull.Value) ? string.Format("{0}", werte[0]) : "";
        }

        /// <summary>
        /// Briefanrede zur Anrede: bei Personenanreden mit Nachname ("Sehr geehrter Herr Muster"),
        /// sonst nur die Briefanrede ("Sehr geehrte Damen und Herren").
        /// </summary>
        public static string getBriefanrede(database db, int anredeId, string nachname)
        {
            AnredenStruct a = new AnredenBean(db).getAnrede(anredeId);
            if (a == null)
                return "Sehr geehrte Damen und Herren";
            if (a.Personenanrede == 1 && nachname != null && nachname.Trim().Length > 0)
                return a.Briefanrede + " " + nachname.Trim();
            return a.Briefanrede;
        }

        /// <summary>
        /// Orte, die zu dieser Postleitzahl und diesem Land bei Gästen schon erfasst sind.
        /// </summary>
        public static ArrayList GetOrtFromPlz(database db, string plz, int landId)
        {
            ArrayList orte = new ArrayList();
            if (plz == null || plz.Trim().Length == 0)
                return orte;
            foreach (object o in abfrage(db, "select distinct ort from gastdaten where plz = @plz and landid = @landid and status = 0 and ort <> '' order by ort",
                new SqlParameter("@plz", plz.Trim()), new SqlParameter("@landid", landId)))
            {
                if (o is string)
                    orte.Add(((string)o).Trim());
            }
            return orte;
        }

        /// <summary>
        /// true, wenn die Leistung eine Übernachtungsleistung ist (Zimmer, Wohnung, Stellplatz),
        /// keine sonstige Leistung.
        /// </summary>
        public static bool isUebLeistungOnId(database db, int leistungId)
        {
            LeistungStruct ls = new LeistungBean(db).getLeistung(leistungId);
            return ls != null && ls.Leistungart != Constants.LEISTUNGSART_LEISTUNG;
        }

        /// <summary>
        /// true, wenn für die Buchung dieser Belegung eine Buchungsbestätigung gespeichert ist.
        /// </summary>
        public static bool hasBuchBest(database db, int belegungid)
        {
            List<BuchungposStruct> bpos = new BuchungposBean(db).getBuchungposFromBelegungid(belegungid);
            if (bpos.Count == 0)
                return false;
            ParameterStruct p = new ParameterBean(db).get("usedokdb");
            SchriftverkehrBean sv = new SchriftverkehrBean(db, p != null && p.Wert.Equals("ja"));
            return sv.getLastDocumentOnRefId("bb", bpos[0].Buchungid) != null;
        }

        /// <summary>
        /// true, wenn Preise dieser Belegung schon in einer Rechnung stehen.
        /// </summary>
        public static bool hasRechnung(database db, int belegungid)
        {
            BuchungposPreisdetailsBean bppbean = new BuchungposPreisdetailsBean(db);
            RechposBean rpbean = new RechposBean(db);
            foreach (BuchungposStruct bp in new BuchungposBean(db).getBuchungposFromBelegungid(belegungid))
            {
                foreach (BuchungposPreisdetailsStruct bppd in bppbean.getBuchungposPreisdetailsFromBuchposid(bp.Id, false))
                {
                    if (rpbean.getRechpositionenOnPreisdetailsId(bppd.Id).Count > 0)
                        return true;
                }
            }
            return false;
        }

        private static List<object> abfrage(database db, string sSql, params SqlParameter[] parameter)
        {
            List<object> werte = new List<object>();
            try
            {
                using (SqlConnection con = new SqlConnection(db.getConnectionString()))
                using (SqlCommand cmd = new SqlCommand(sSql, con))
                {
                    cmd.Parameters.AddRange(parameter);
                    con.Open();
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                            werte.Add(r.GetValue(0));
                    }
                }
            }
            catch (Exception)
            {
                // wie database: ein Fehler liefert keine Werte
            }
            return werte;
        }
        #endregion

        #region Arbeitsplatz
        /// <summary>
        /// IPv4-Adresse dieses Arbeitsplatzes (erste aktive Netzwerkschnittstelle, die nicht
        /// Loopback ist; ohne Netz 127.0.0.1).
        /// </summary>
        public static string getIP()
        {
            if (m_sIP != null)
                return m_sIP;
            string ip = null;
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (ua.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ua.Address))
                        {
                            ip = ua.Address.ToString();
                            break;
                        }
                    }
                    if (ip != null)
                        break;
                }
                if (ip == null)
                {
                    IPAddress a = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(x));
                    if (a != null)
                        ip = a.ToString();
                }
            }
            catch (Exception)
            {
            }
            m_sIP = ip ?? "127.0.0.1";
            return m_sIP;
        }

        /// <summary>
        /// Ordner der Laufwerke auf Systemen ohne Laufwerksbuchstaben: Laufwerk "E:" ist der
        /// Unterordner "E", seine Seriennummer steht in dessen datentraeger.txt. Vorgabe:
        /// Umgebungsvariable TSE_STICK_DIR, sonst &lt;tmp&gt;/TseStick.
        /// </summary>
        private static readonly string LaufwerkeVerzeichnis = Environment.GetEnvironmentVariable("TSE_STICK_DIR")
            ?? Path.Combine(Path.GetTempPath(), "TseStick");

        /// <summary>
        /// Seriennummer des Datenträgers mit diesem Laufwerksbuchstaben ("E:"), "" wenn es ihn
        /// nicht gibt.
        /// </summary>
        public static string getUSBSerialNr(string sLaufwerk)
        {
            try
            {
                if (sLaufwerk == null)
                    return "";
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    string sDatei = Path.Combine(LaufwerkeVerzeichnis, sLaufwerk.TrimEnd(':').ToUpperInvariant(), "datentraeger.txt");
                    return File.Exists(sDatei) ? File.ReadAllText(sDatei).Trim() : "";
                }
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(
                    "SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID = '" + sLaufwerk.Replace("'", "") + "'"))
                {
                    foreach (ManagementObject mo in mos.Get())
                    {
                        object o = mo["VolumeSerialNumber"];
                        if (o != null)
                            return o.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        public static bool is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        /// <summary>
        /// Lädt die Datei herunter (ohne Schema: http). Fehler werden nicht angezeigt, sie ergeben
        /// false.
        /// </summary>
        public static bool DownloadFile(string sUrl, string sZiel)
        {
            try
            {
                if (sUrl.IndexOf("://", StringComparison.Ordinal) < 0)
                    sUrl = "http://" + sUrl;
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(sUrl, sZiel);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Startet das Installationsprogramm des SQL Servers (SQLEXPR*.exe) aus dem
        /// Programmverzeichnis und wartet auf sein Ende. Fehlt es, geschieht nichts.
        /// </summary>
        public static void InstallSQLServer(string sAppPath)
        {
            try
            {
                string[] setups = Directory.GetFiles(sAppPath, "SQLEXPR*.exe", SearchOption.AllDirectories);
                string setup = setups.FirstOrDefault(s => Path.GetFileName(s).IndexOf(is64BitOperatingSystem ? "x64" : "x86", StringComparison.OrdinalIgnoreCase) >= 0)
                               ?? setups.FirstOrDefault();
                if (setup == null)
                    return;
                using (Process p = Process.Start(setup))
                {
                    p?.WaitForExit();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
