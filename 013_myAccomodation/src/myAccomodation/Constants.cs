/*
 * Gathers the program's shared numeric codes, text values and dates as public static members of
 * one class, along with five static helpers: a warning dialog, a position-to-bit mapper, an id
 * regrouping table and a UTF-8 Base64 encode/decode pair. Most members are static fields rather
 * than const, so they are read at run time and any caller can reassign them; only the
 * OMS_PRECHECKIN_STATUS group is const. Codes come in groups of related values, usually
 * consecutive from 0 or 1, and the same numbers recur across groups, so a stored number only has
 * meaning next to the group it is compared against.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace myAccomodation
{
    public class Constants
    {
        /// <summary>
        /// These five ids are static int, not const, so they cannot appear as case labels in a
        /// switch; checking them needs if comparisons or switch patterns with when clauses.
        /// </summary>
        public static int TIMED_LOG_ID_EVLEREX = 1;
        public static int TIMED_LOG_ID_TOMAS = 2;
        public static int TIMED_LOG_ID_DRATATRA = 3;
        public static int TIMED_LOG_ID_DORDEREL = 4;
        public static int TIMED_LOG_ID_DIRS21 = 5;

        /// <summary>
        /// These eight codes are const, so each is compiled into its callers and can serve as a
        /// switch case label; the values run 0 to 6 with 403 set apart from that run.
        /// </summary>
        public const int OMS_PRECHECKIN_STATUS_OK = 0;
        public const int OMS_PRECHECKIN_STATUS_WRONG_ACTION = 1;
        public const int OMS_PRECHECKIN_STATUS_ORT_UNBEKANNT = 2;
        public const int OMS_PRECHECKIN_STATUS_HAUS_UNBEKANNT = 3;
        public const int OMS_PRECHECKIN_STATUS_UUID_NOT_FOUND = 4;
        public const int OMS_PRECHECKIN_STATUS_BEREITS_BENUTZT = 5;
        public const int OMS_PRECHECKIN_STATUS_API_KEY_ERROR = 6;
        public const int OMS_PRECHECKIN_STATUS_FORBIDDEN = 403;

        /// <summary>
        /// Same 0 and 1 as STATUS_GUELTIG/STATUS_GELOESCHT and DIRTYVAL_CLEAN/DIRTYVAL_DIRTY, so
        /// members of these groups compare equal to one another.
        /// </summary>
        public static int RECORD_VALID = 0;
        public static int RECORD_DELETED = 1;
        /// <summary>
        /// Being int, 19 / 100 evaluates to 0 in integer arithmetic; getting a fraction needs a
        /// decimal or double operand, as in 19 / 100m giving 0.19.
        /// </summary>
        public static int MWST_VOLL_1 = 19;
        public static int MWST_VOLL_2 = 16;
        public static int MWST_RED_1 = 7;
        public static int MWST_RED_2 = 5;
        /// <summary>
        /// VECTRON KASSEN-INTERFACE DECLARATION (ASCII)
        /// </summary>
        public static int INTERFACE_VECTRON_ASCII_ID = 1;
        /// <summary>
        /// Each interface has an _ID int and a _BEZ string declared side by side; the ids 1 to 4
        /// are used once each across the four pairs.
        /// </summary>
        public static string INTERFACE_VECTRON_ASCII_BEZ = "Vectron-Kassen (ASCII)";
        /// <summary>
        /// STROMZÄHLER-INTERFACE (XML)
        /// </summary>
        public static int INTERFACE_STROM_XML_ID = 2;
        public static string INTERFACE_STROM_XML_BEZ = "Stromzähler KNX (XML)";
        public static int INTERFACE_POSPROTEL_ASCII_ID = 3;
        public static string INTERFACE_POSPROTEL_ASCII_BEZ = "POS-PROTEL (ASCII)";
        /// <summary>
        /// VECTRON KASSEN-INTERFACE DECLARATION (IP)
        /// </summary>
        public static int INTERFACE_VECTRON_IP_ID = 4;
        public static string INTERFACE_VECTRON_IP_BEZ = "Vectron-Kassen (IP)";

        /// <summary>
        /// Consecutive 1 to 4 with no member at 0, so a zero-initialised int matches none of them.
        /// </summary>
        public static int LEISTUNGSART_ZIMMER = 1;
        public static int LEISTUNGSART_WOHNUNG = 2;
        public static int LEISTUNGSART_CAMPING = 3;
        public static int LEISTUNGSART_LEISTUNG = 4;

        public static int INTERFACE_EVENT_STARTEN = 1;
        public static int INTERFACE_EVENT_AENDERN = 2;
        public static int INTERFACE_EVENT_LOESCHEN = 3;

        /// <summary>
        /// Runs 0 to 4, unlike the 1-based groups around it, so an int field left at its default of
        /// 0 already equals VORLAGE_ANFRAGE.
        /// </summary>
        public static int VORLAGE_ANFRAGE = 0;
        public static int VORLAGE_ANGEBOT = 1;
        public static int VORLAGE_BUCHBEST = 2;
        public static int VORLAGE_RECHNUNG = 3;
        public static int VORLAGE_MAILING = 4;

        /// <summary>
        /// Formats of a rendered mailing template, used as index into its text array.
        /// </summary>
        public enum MAILING_FORMAT { HTML = 0, TXT = 1 }

        /// <summary>
        /// An int that was never assigned defaults to 0 and therefore reads as LOGIN_ERFOLGREICH
        /// rather than any of the other four codes.
        /// </summary>
        public static int LOGIN_ERFOLGREICH = 0;
        public static int LOGIN_KENNUNG_FALSCH = 1;
        public static int LOGIN_PASSWORT_FALSCH = 2;
        public static int LOGIN_USER_GESPERRT = 3;
        public static int LOGIN_USER_PWDAENDERN = 4;

        public static int PROFIL_MODE_PWDCHANGE = 0;
        public static int PROFIL_MODE_USER = 1;
        public static int PROFIL_MODE_ADMIN = 2;
        public static int PROFIL_MODE_NEWUSER = 3;

        /// <summary>
        /// One sequence 0 to 4; any value above 4 or below 0 matches none of these members.
        /// </summary>
        public static int STATUS_GUELTIG = 0;
        public static int STATUS_GELOESCHT = 1;
        public static int STATUS_VERRECHNET = 2;
        public static int STATUS_STORNIERT = 3;
        public static int STATUS_BEZAHLT = 4;

        public static int DIRTYVAL_CLEAN = 0;
        public static int DIRTYVAL_DIRTY = 1;

        public static string DIRTYVAL_KEY_TERMINPLAN = "Terminplan";

        /// <summary>
        /// This 1 to 3 group and the 0/1 group after it both contain 1, so OTA_STATUS_NEW_TOINSERT
        /// equals OTA_STATUS_DONE numerically; a stored 1 is told apart only by which field it is
        /// read from.
        /// </summary>
        public static int OTA_STATUS_NEW_TOINSERT = 1;
        public static int OTA_STATUS_CHANGE_TODO = 2;
        public static int OTA_STATUS_STORNO_TODO = 3;

        public static int OTA_STATUS_OPEN = 0;
        public static int OTA_STATUS_DONE = 1;

        /// <summary>
        /// EVENT_FILL codes run 0 to 8 without gaps; a new code keeps the run contiguous only if it
        /// takes 9.
        /// </summary>
        public static int EVENT_FILLGUEST = 0;                          // Füllen Terminplan + Belegungsliste
        public static int EVENT_FILLVERPFLEGUNG = 1;
        public static int EVENT_FILLANMELDUNG = 2;
        public static int EVENT_FILLRESERVIERUNG = 3;
        public static int EVENT_FILLOFFENEPOSTEN = 4;
        public static int EVENT_FILLONLINEBUCHUNGEN = 5;
        public static int EVENT_FILLLISTENHEUTE = 6;                          // Füllen Aktionsliste-Heute (neue Buchung)
        public static int EVENT_FILLGASTNACHRICHTEN = 7;                          // Füllen Gastnachrichten
        public static int EVENT_FILLEVENTS = 8;                          // Füllen Events

        /// <summary>
        /// Only 1 and 2 are named, so 0 matches neither.
        /// </summary>
        public static int EVENT_ERROR_OTA_SHOW = 1;
        public static int EVENT_ERROR_OTA_HIDE = 2;

        // ERROR-Codes für Rückmeldungen bei OTA-Buchung
        public static int MS_BUCHUNG_FILLED_SUCCESS = 0;
        public static int MS_BUCHUNG_TO_MANY_PERSONS = 1;          // 01 Personenzahl überschritten
        public static int MS_BUCHUNG_NO_VALID_CLASSIFY = 2;        // 02 Kein gültiger Artikel gefunden
        public static int MS_BUCHUNG_NO_VALID_GUEST = 3;

        /// <summary>
        /// Values are whole thousands apart except KONTO_UEBERWEISUNG, which sits five above
        /// KONTO_BARZAHLUNG at 8000.
        /// </summary>
        public static int KONTO_UEBERNACHTUNG = 1000;
        public static int KONTO_VERPFLEGUNG = 2000;
        public static int KONTO_SERVICELEISTUNGEN = 3000;
        public static int KONTO_KURTAXE = 5000;
        public static int KONTO_BARZAHLUNG = 8000;
        public static int KONTO_UEBERWEISUNG = 8005;
        public static int KONTO_ANZAHLUNGEN = 9000;

        /// <summary>
        /// Both texts are compared as exact strings; the first contains a non-ASCII letter, and
        /// ordinal comparison treats its composed and decomposed Unicode forms as different.
        /// </summary>
        public static string KONTENGRUPPE_BEZ_UEBERNACHTUNG = "Übernachtung";
        public static string KONTENGRUPPE_BEZ_LOGIE = "Verpflegung";

        /// <summary>
        /// Built once at type initialisation with DateTimeKind.Unspecified and a midnight time; as
        /// a plain static field, not readonly, it can be reassigned.
        /// </summary>
        public static DateTime OTA_TP_ENDE = new DateTime(2030, 12, 31);


        /// <summary>
        /// The _URL and _PDF strings form two pairs, each pair on one host and differing only in
        /// the last path segment, rest versus pdf.
        /// </summary>
        public static string OMS_TESTZUGANG_PDF = "https://imeldeschein.de/oms/pdf";
        public static string OMS_TESTZUGANG_URL = "https://imeldeschein.de/oms/rest";
        public static string OMS_ECHTZUGANG_URL = "https://www.emeldeschein.de/oms/rest";
        public static string OMS_ECHTZUGANG_PDF = "https://www.emeldeschein.de/oms/pdf";
        public static string OMS_SOURCE = "Accomod";
        public static string OMS_REF = "1234";
        /// <summary>
        /// Lowercase tokens in two pairs, SATZART and MSART; default String.Equals is ordinal and
        /// case-sensitive, so "Local" would not match OMS_SATZART_LOCAL.
        /// </summary>
        public static string OMS_SATZART_LOCAL = "local";
        public static string OMS_SATZART_XCHG = "xchg";
        public static string OMS_MSART_EINZEL = "einzel";
        public static string OMS_MSART_GRUPPE = "gruppe";

        /// <summary>
        /// Three codes 1 to 3 with no member at 0.
        /// </summary>
        public static int BERECHNUNG_STAMM_PRO_PERSON_TAG = 1;
        public static int BERECHNUNG_STAMM_PRO_TAG = 2;
        public static int BERECHNUNG_STAMM_PROZENTUAL = 3;

        /// <summary>
        /// Time-of-day text in 24-hour HH:mm:ss form that must be parsed before use; for example
        /// TimeSpan.Parse on anreise_zeit gives 13 hours.
        /// </summary>
        public static string anreise_zeit = "13:00:00";
        public static string abreise_zeit = "11:00:00";

        /// <summary>
        /// Id 0 is paired with a display string; since 0 is also the default of an unassigned int,
        /// such a field already matches OHNE_SERVICELEISTUNG_ID.
        /// </summary>
        public static int OHNE_SERVICELEISTUNG_ID = 0;
        public static string OHNE_SERVICELEISTUNG_BEZ = "-ohne-";

        /// <summary>
        /// Four codes 0 to 3, consecutive.
        /// </summary>
        public static int VERPFLEGUNG_MORGENS = 0;
        public static int VERPFLEGUNG_MITTAGS = 1;
        public static int VERPFLEGUNG_NACHMITTAGS = 2;
        public static int VERPFLEGUNG_ABENDS = 3;

        /// <summary>
        /// Both are midnight values with Kind Unspecified; DateTime comparisons use ticks only and
        /// ignore Kind, so a Utc or Local value is compared as if it had the same Kind.
        /// </summary>
        public static DateTime MIN_DATE_VALUE = new DateTime(1970, 1, 1, 0, 0, 0);
        public static DateTime SYSTEM_ENDE = new DateTime(2050, 1, 1, 0, 0, 0);

        /// <summary>
        /// Three Boolean switches that start as true; as mutable static fields, a change by any
        /// code is seen by every later reader in the same process.
        /// </summary>
        public static Boolean ZAHLUNG_AKTIV = true;
        public static Boolean OTA_PREISE_AKTIV = true;
        public static Boolean OTA_KONDITIONEN_AKTIV = true;

        // DEKLARATION DER ACTION-ID
        public static int ACTION_MODE_RESERVIERUNG_BESTAETIGT = 100;
        public static int ACTION_MODE_RESERVIERUNG_LOESCHEN = 101;
        public static int ACTION_MODE_OFFENEN_POSTEN_AUFRUFEN = 102;
        public static int ACTION_MODE_HOME_EINSTELLUNG_AENDERN = 103;
        public static int ACTION_MODE_OTA_BUCHUNGEN = 104;

        /// <summary>
        /// ACTION_MODE ids run 100 to 108 without gaps across both blocks and stay below the
        /// HOME_ITEM range that starts at 1000.
        /// </summary>
        public static int ACTION_MODE_OTA_BUCHUNGEN_IGNORE = 105;
        public static int ACTION_MODE_LISTEN_HEUTE = 106;
        public static int ACTION_MODE_GASTNACHRICHT_AUFRUFEN = 107;
        public static int ACTION_MODE_EVENT_AUFRUFEN = 108;

        // DEKLARATION der HOME-ITEM-ID
        public static int HOME_ITEM_BELEGUNGSPLAN_STARTEN = 1000;
        /// <summary>
        /// HOME_ITEM ids run 1000 to 1045 with every value taken and none repeated, so a new item
        /// needs 1046 to keep ids unique.
        /// </summary>
        public static int HOME_ITEM_GAESTEKARTEI_STARTEN = 1001;
        public static int HOME_ITEM_RECHNUNG_ERSTELLEN = 1002;
        public static int HOME_ITEM_ZAHLUNGEN_BUCHEN = 1003;
        public static int HOME_ITEM_GAESTE_HEUTE = 1004;
        public static int HOME_ITEM_VERPFLEGUNG_HEUTE = 1005;
        public static int HOME_ITEM_EVENT_ANMELDUNG = 1006; // jetzt Event-Uebersicht
        public static int HOME_ITEM_RESERVIERUNGSFRISTEN = 1007;
        public static int HOME_ITEM_OFFENE_POSTEN = 1008;
        public static int HOME_ITEM_ONLINE_BUCHUNGEN = 1009;
        public static int HOME_ITEM_ANREISELISTE_DRUCKEN = 1010;
        public static int HOME_ITEM_ABREISELISTE_DRUCKEN = 1011;
        public static int HOME_ITEM_GEBURTSTAGSLISTE_DRUCKEN = 1012;
        public static int HOME_ITEM_VERPFLEGUNGSLISTE_DRUCKEN = 1013;
        public static int HOME_ITEM_BELEGUNGSLISTE_DRUCKEN = 1014;
        public static int HOME_ITEM_ZAHLUNGSLISTE_DRUCKEN = 1015;                   // wird Tagesabschlussliste
        public static int HOME_ITEM_ANGEBOT_ERSTELLEN = 1016;
        public static int HOME_ITEM_TAGESABSCHLUSS_DURCHFUEHREN = 1017;
        public static int HOME_ITEM_AUFENTHALT_STATISTIK = 1018;
        public static int HOME_ITEM_UMSATZ_STATISTIK = 1019;
        public static int HOME_ITEM_ANZAHLUNGSLISTE_DRUCKEN = 1020;
        public static int HOME_ITEM_ANZAHLUNGSLISTEOFFENE_DRUCKEN = 1021;
        public static int HOME_ITEM_KONTEN_UND_SALDEN = 1022;
        public static int HOME_ITEM_TAGESABSCHLUSS_ARCHIV = 1023;     // nicht mehr benutzt
        public static int HOME_ITEM_ADRESS_SELEKTION = 1024;
        public static int HOME_ITEM_ANZAHLUNGEN_DRUCKEN = 1025;
        public static int HOME_ITEM_RECHNUNGSLISTE_DRUCKEN = 1026;
        public static int HOME_ITEM_STORNOLISTE_RECHNUNGEN_DRUCKEN = 1027;
        public static int HOME_ITEM_STORNOLISTE_ZAHLUNGEN_DRUCKEN = 1028;
        public static int HOME_ITEM_STORNOLISTE_BUCHUNGEN_DRUCKEN = 1029;
        public static int HOME_ITEM_BUNDESAMT_STATISTIK = 1030;
        public static int HOME_ITEM_DATEV_EXPORT = 1031;
        public static int HOME_ITEM_LISTEN_HEUTE = 1032;
        public static int HOME_ITEM_IMPORTPROFILE = 1033;
        public static int HOME_ITEM_ADRESSIMPORT = 1034;
        public static int HOME_ITEM_MSEXPORT = 1035;
        public static int HOME_ITEM_TRUSTYOUEXPORT = 1036;
        public static int HOME_ITEM_KASSENBUCH_DRUCKEN = 1037;
        public static int HOME_ITEM_ANGEBOTSLISTE_DRUCKEN = 1038;
        public static int HOME_ITEM_UMSATZ_STATISTIK_ZL = 1039;
        public static int HOME_ITEM_GASTNACHRICHTEN = 1040;
        public static int HOME_ITEM_EVENT_VERWALTEN = 1041;
        public static int HOME_ITEM_EVENT_KALENDER = 1042;
        public static int HOME_ITEM_EVENT_BUCHEN = 1043;
        public static int HOME_ITEM_GAESTE_MAILING = 1044;
        public static int HOME_ITEM_EVENTS = 1045;


        /// <summary>
        /// Channel codes 0 to 2 plus 99, leaving 3 to 98 unassigned.
        /// </summary>
        public static int CHANNEL_EVENTBUCHUNG = 0;
        public static int CHANNEL_STANDARDBUCHUNG = 1;
        public static int CHANNEL_ONLINEBUCHUNG = 2;
        // Blocker-Buchung für Terminplan
        public static int CHANNEL_BLOCKERBUCHUNG = 99;

        /// <summary>
        /// Only the value 0 is named in this group.
        /// </summary>
        public static int REISEVERANSTALTER_KEINER = 0;

        /// <summary>
        /// Two separate 0-based groups, each naming 0 as its KEINE member; the second runs
        /// consecutively up to 8.
        /// </summary>
        public static int UMSATZ_STATISTIK_DIFFAUSGABE_KEINE = 0;
        public static int UMSATZ_STATISTIK_DIFFAUSGABE_EURO = 1;
        public static int UMSATZ_STATISTIK_DIFFAUSGABE_PROZENT = 2;

        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_KEINE = 0;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN = 1;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV = 2;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL = 3;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST = 4;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID = 5;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID = 6;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID = 7;
        public static int UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID = 8;

        /// <summary>
        /// Two codes, 1 and 2, with no member at 0.
        /// </summary>
        public static int OTA_KONDITION_TRANSFER_ANABREISE = 1;
        public static int OTA_KONDITION_TRANSFER_MINTAGE = 2;

        /// <summary>
        /// Three codes 0 to 2, consecutive.
        /// </summary>
        public static int NICHT_ABGERECHNET = 0;
        public static int KOMPLETT_ABGERECHNET = 1;
        public static int TEILWEISE_ABGERECHNET = 2;         // Abrechnung des Tages mehrfach möglich

        /// <summary>
        /// Two string values, the second differing from the first by a _TEST suffix in both name
        /// and value.
        /// </summary>
        public static string BELVORIO_AGENT_DUTY_CODE = "<AGENT_DUTY_CODE>";
        public static string BELVORIO_AGENT_DUTY_CODE_TEST = "<AGENT_DUTY_CODE_TEST>";

        /// <summary>
        /// MAILING codes run 0 to 7 consecutively; the SENDEART group below reuses 0 to 3, so the
        /// two share values.
        /// </summary>
        public static int MAILING_NACH_BUCHUNG = 0;
        public static int MAILING_VOR_ANREISE = 1;
        public static int MAILING_NACH_ABREISE = 2;
        public static int MAILING_VOR_RESERVIERUNGSFRIST = 3;
        public static int MAILING_NACH_RESERVIERUNGSFRIST = 4;
        public static int MAILING_VOR_ANZAHLUNGSFRIST = 5;
        public static int MAILING_NACH_ANZAHLUNGSFRIST = 6;
        public static int MAILING_AM_GEBURTSTAG = 7;

        public static int MAILING_SENDEART_EMAIL_UND_APP = 0;
        public static int MAILING_SENDEART_EMAIL_WENN_KEINE_APP = 1;
        public static int MAILING_SENDEART_NUR_EMAIL = 2;
        public static int MAILING_SENDEART_NUR_APP = 3;

        /// <summary>
        /// Shows a modal warning box whose single OK button is also the default; the call blocks
        /// until the user closes it, and as a WinForms dialog it belongs on the UI thread.
        /// </summary>
        public static void showNoUserRights()
        {
            MessageBox.Show("Benutzerberechtigung ist nicht ausreichend!", "Keine Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Maps a position 1 to 31 to the int with only that bit set, 2 to the power of position
        /// minus one, the same as 1 &lt;&lt; (dVal - 1): 5 gives 16, and 31 gives 1073741824, the
        /// largest positive power of two an int holds.
        /// </summary>
        public static int getBitVal(int dVal)
        {
            // Stays 0 when no case matches, so 0, negatives and 32 or more all return 0.
            int bVal = 0;
            switch (dVal)
            {
                case 1: bVal = 1; break;
                case 2: bVal = 2; break;
                case 3: bVal = 4; break;
                case 4: bVal = 8; break;
                case 5: bVal = 16; break;
                case 6: bVal = 32; break;
                case 7: bVal = 64; break;
                case 8: bVal = 128; break;
                case 9: bVal = 256; break;
                case 10: bVal = 512; break;
                case 11: bVal = 1024; break;
                case 12: bVal = 2048; break;
                case 13: bVal = 4096; break;
                case 14: bVal = 8192; break;
                case 15: bVal = 16384; break;
                case 16: bVal = 32768; break;
                case 17: bVal = 65536; break;
                case 18: bVal = 131072; break;
                case 19: bVal = 262144; break;
                case 20: bVal = 524288; break;
                case 21: bVal = 1048576; break;
                case 22: bVal = 2097152; break;
                case 23: bVal = 4194304; break;
                case 24: bVal = 8388608; break;
                case 25: bVal = 16777216; break;
                case 26: bVal = 33554432; break;
                case 27: bVal = 67108864; break;
                case 28: bVal = 134217728; break;
                case 29: bVal = 268435456; break;
                case 30: bVal = 536870912; break;
                case 31: bVal = 1073741824; break;
            }
            return bVal;
        }
        /// <summary>
        /// Folds an incoming id into a smaller set: 1–3 give 1, 4–6 give 2, 7–9 give 6, 10–12 give
        /// 3, 13–15 give 4, 52 gives 5, and 48 or 53 give 1; for example 11 returns 3.
        /// </summary>
        public static int getAnredeIdAnhandOMS(int id)
        {
            int iVal = 0;
            // Zero and negatives skip the chain and keep iVal at 0, as do positive ids that no
            // branch lists.
            if (id > 0)
            {
                // The listed ids do not overlap between branches, so branch order does not change
                // any result; a new id must go into exactly one branch.
                if (id == 1 || id == 2 || id == 3) iVal = 1;
                else if (id == 10 || id == 11 || id == 12) iVal = 3;
                else if (id == 4 || id == 5 || id == 6) iVal = 2;
                else if (id == 13 || id == 14 || id == 15) iVal = 4;
                else if (id == 7 || id == 8 || id == 9) iVal = 6;
                else if (id == 52) iVal = 5;
                else if (id == 48 || id == 53) iVal = 1;        // Divers/keine Anrede
            }
            return iVal;
        }
        /// <summary>
        /// Encodes the UTF-8 bytes, so "abc" becomes "YWJj" while "ä", two bytes in UTF-8, becomes
        /// "w6Q="; a null argument throws ArgumentNullException from GetBytes.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Reverses Base64Encode; text that is not valid Base64, such as a length not a multiple of
        /// four, throws FormatException, and bytes that are not valid UTF-8 become replacement
        /// characters rather than an error.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}
