// Stand-in for the TSE stick (the signing device behind the WormAPI library; not the real product):
// a software stick kept in a folder per drive letter. It keeps setup, PINs, transactions with their
// numbers, signature counters, times and signatures, the system logs and the TAR export; clock,
// self-test and login last while the process runs, like a stick that loses power.
// Signatures are HMAC-SHA384 over the logged data with the stick's own random key (not ECDSA).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace TseStick
{
    /// <summary>Fehler des Sticks mit dem Code und Namen der WormAPI (WORM_ERROR_...).</summary>
    public class WormException : Exception
    {
        public int Code;

        public WormException(int code, string name) : base(name)
        {
            Code = code;
        }
    }

    /// <summary>Ergebnis einer signierten Protokollnachricht.</summary>
    public class Signatur
    {
        public ulong Transaktionsnummer;
        public ulong Signaturzaehler;
        public ulong Zeit;
        public byte[] Wert;
        public byte[] Seriennummer;
    }

    /// <summary>Eine gespeicherte Protokollnachricht (Transaktion oder Systemvorgang).</summary>
    public class LogEintrag
    {
        public bool System;
        public string Vorgang;
        public string ClientId;
        public ulong Transaktionsnummer;
        public ulong Signaturzaehler;
        public ulong Zeit;
        public string ProcessType;
        public byte[] ProcessData;
        public byte[] Signatur;
        public byte[] Nachricht;
    }

    /// <summary>Was der Stick dauerhaft speichert (Datei worm.xml im Ordner des Laufwerks).</summary>
    public class StickDaten
    {
        public byte[] Schluessel;
        public byte[] PublicKey;
        public byte[] Seriennummer;
        public string Datentraeger;
        public bool Initialisiert;
        public bool Stillgelegt;
        public byte[] AdminPin;
        public byte[] TimeAdminPin;
        public byte[] AdminPuk;
        public byte[] Seed;
        public List<string> Clients = new List<string>();
        public ulong Transaktionszaehler;
        public ulong Signaturzaehler;
        public List<ulong> OffeneTransaktionen = new List<ulong>();
        public List<LogEintrag> Logs = new List<LogEintrag>();
    }

    public class Stick
    {
        public const int ADMIN = 1;
        public const int TIME_ADMIN = 2;
        public static readonly string Version = "1.0.0 (Stand-in)";

        /// <summary>
        /// Ordner der Stand-in-Sticks: ein Unterordner je Laufwerksbuchstabe ("E") ist ein
        /// eingesteckter Stick. Vorgabe: Umgebungsvariable TSE_STICK_DIR, sonst &lt;tmp&gt;/TseStick.
        /// </summary>
        public static string Verzeichnis = Environment.GetEnvironmentVariable("TSE_STICK_DIR")
            ?? Path.Combine(Path.GetTempPath(), "TseStick");

        private static readonly Dictionary<string, Stick> m_sticks = new Dictionary<string, Stick>();

        private readonly string m_sOrdner;
        private StickDaten m_daten;
        private bool m_bSelbsttest;
        private bool m_bZeitGesetzt;
        private ulong m_zeitWert;
        private DateTime m_zeitGesetztUm;
        private int m_angemeldet;

        private Stick(string ordner)
        {
            m_sOrdner = ordner;
            string datei = Path.Combine(ordner, "worm.xml");
            if (File.Exists(datei))
            {
                using (FileStream fs = File.OpenRead(datei))
                    m_daten = (StickDaten)new XmlSerializer(typeof(StickDaten)).Deserialize(fs);
            }
            else
            {
                m_daten = new StickDaten();
                m_daten.Schluessel = Zufall(48);
                // The key has the 97-byte shape of an uncompressed 384-bit EC point (0x04, then
                // 48-byte X and 48-byte Y), but X and Y are HMAC outputs of the stick's key rather
                // than the coordinates of a real ECDSA key pair. So, unlike a real stick's key, it
                // is generally no point on any curve, and the signatures cannot be verified with
                // it.
                m_daten.PublicKey = new byte[97];
                m_daten.PublicKey[0] = 4;
                Buffer.BlockCopy(Hmac(m_daten.Schluessel, Encoding.ASCII.GetBytes("x")), 0, m_daten.PublicKey, 1, 48);
                Buffer.BlockCopy(Hmac(m_daten.Schluessel, Encoding.ASCII.GetBytes("y")), 0, m_daten.PublicKey, 49, 48);
                using (SHA256 sha = SHA256.Create())
                    m_daten.Seriennummer = sha.ComputeHash(m_daten.PublicKey);
                m_daten.Datentraeger = BitConverter.ToString(Zufall(4)).Replace("-", "");
                File.WriteAllText(Path.Combine(ordner, "datentraeger.txt"), m_daten.Datentraeger);
                Speichern();
            }
        }

        /// <summary>Der Stick im Laufwerk (ein Objekt je Laufwerk und Prozess).</summary>
        public static Stick Oeffnen(char laufwerk)
        {
            string ordner = Path.Combine(Verzeichnis, char.ToUpperInvariant(laufwerk).ToString());
            lock (m_sticks)
            {
                Stick s;
                if (m_sticks.TryGetValue(ordner, out s))
                    return s;
                if (!Directory.Exists(ordner))
                    throw new WormException(2, "WORM_ERROR_NO_WORM_CARD");
                s = new Stick(ordner);
                m_sticks.Add(ordner, s);
                return s;
            }
        }

        public bool HatGueltigeZeit { get { lock (this) return m_bZeitGesetzt; } }
        public bool IstAktiv { get { lock (this) return m_bSelbsttest && !m_daten.Stillgelegt; } }
        public bool IstInitialisiert { get { lock (this) return m_daten.Initialisiert; } }
        public bool IstStillgelegt { get { lock (this) return m_daten.Stillgelegt; } }
        public byte[] PublicKey { get { return m_daten.PublicKey; } }

        public void Anmelden(int benutzer, byte[] pin)
        {
            lock (this)
            {
                if (!m_daten.Initialisiert)
                    throw new WormException(4351, "WORM_ERROR_TSE_NOT_INITIALIZED");
                byte[] soll = benutzer == ADMIN ? m_daten.AdminPin : benutzer == TIME_ADMIN ? m_daten.TimeAdminPin : null;
                // A wrong or missing PIN only clears the login and throws here. No retry counter
                // is kept, so repeated failures never block the user, unlike a real TSE, which
                // counts failed PIN attempts and blocks the PIN after too many.
                if (soll == null || pin == null || Convert.ToBase64String(soll) != Convert.ToBase64String(pin))
                {
                    m_angemeldet = 0;
                    throw new WormException(4352, "WORM_ERROR_AUTHENTICATION_FAILED");
                }
                m_angemeldet = benutzer;
            }
        }

        public void ZeitSetzen(ulong unixZeit)
        {
            lock (this)
            {
                PruefeBetrieb();
                if (m_angemeldet == 0)
                    throw new WormException(4610, "WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN");
                m_zeitWert = unixZeit;
                m_zeitGesetztUm = DateTime.UtcNow;
                m_bZeitGesetzt = true;
                SystemLog("updateTime");
            }
        }

        public void Selbsttest(string clientId)
        {
            lock (this)
            {
                if (m_daten.Stillgelegt)
                    throw new WormException(4350, "WORM_ERROR_TSE_DECOMMISSIONED");
                m_bSelbsttest = true;
                if (m_daten.Initialisiert)
                    SystemLog("selfTest");
            }
        }

        public void Einrichten(byte[] seed, byte[] puk, byte[] adminPin, byte[] timeAdminPin, string clientId)
        {
            lock (this)
            {
                if (m_daten.Initialisiert)
                    throw new WormException(4349, "WORM_ERROR_TSE_ALREADY_INITIALIZED");
                if (!m_bSelbsttest)
                    throw new WormException(4180, "WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST");
                m_daten.Seed = seed;
                m_daten.AdminPuk = puk;
                m_daten.AdminPin = adminPin;
                m_daten.TimeAdminPin = timeAdminPin;
                if (!m_daten.Clients.Contains(clientId))
                    m_daten.Clients.Add(clientId);
                m_daten.Initialisiert = true;
                SystemLog("initialize");
            }
        }

        public void Stilllegen()
        {
            lock (this)
            {
                PruefeBetrieb();
                if (m_angemeldet != ADMIN)
                    throw new WormException(4610, "WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN");
                SystemLog("disableSecureElement");
                m_daten.Stillgelegt = true;
                Speichern();
            }
        }

        /// <summary>Zurück in den Auslieferungszustand: Einrichtung, Zähler und Protokolle sind weg.</summary>
        public void Werkseinstellung()
        {
            lock (this)
            {
                StickDaten neu = new StickDaten();
                neu.Schluessel = m_daten.Schluessel;
                neu.PublicKey = m_daten.PublicKey;
                neu.Seriennummer = m_daten.Seriennummer;
                neu.Datentraeger = m_daten.Datentraeger;
                m_daten = neu;
                m_bSelbsttest = false;
                m_bZeitGesetzt = false;
                m_angemeldet = 0;
                Speichern();
            }
        }

        /// <summary>Modus 0 Start, 1 Update, 2 Finish (wie die Transaktionsbefehle der WormAPI).</summary>
        public Signatur Transaktion(int modus, string clientId, ulong nummer, byte[] processData, string processType)
        {
            lock (this)
            {
                // The clientId is stored in the log entry but never checked against
                // m_daten.Clients, so transactions run for any client ID. A real stick rejects
                // clients that are not registered (WORM_ERROR_CLIENT_NOT_REGISTERED).
                PruefeBetrieb();
                if (!m_bSelbsttest)
                    throw new WormException(4180, "WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST");
                if (!m_bZeitGesetzt)
                    throw new WormException(4098, "WORM_ERROR_NO_TIME_SET");
                if (modus == 0)
                {
                    nummer = ++m_daten.Transaktionszaehler;
                    m_daten.OffeneTransaktionen.Add(nummer);
                }
                else if (!m_daten.OffeneTransaktionen.Contains(nummer))
                {
                    throw new WormException(4104, "WORM_ERROR_TRANSACTION_NOT_STARTED");
                }
                if (modus == 2)
                    m_daten.OffeneTransaktionen.Remove(nummer);

                LogEintrag e = new LogEintrag();
                e.Vorgang = modus == 0 ? "Start" : modus == 1 ? "Update" : "Finish";
                e.ClientId = clientId;
                e.Transaktionsnummer = nummer;
                e.ProcessType = processType;
                e.ProcessData = processData ?? new byte[0];
                Signieren(e);

                Signatur s = new Signatur();
                s.Transaktionsnummer = nummer;
                s.Signaturzaehler = e.Signaturzaehler;
                s.Zeit = e.Zeit;
                s.Wert = e.Signatur;
                s.Seriennummer = m_daten.Seriennummer;
                return s;
            }
        }

        public List<LogEintrag> Protokolle()
        {
            lock (this)
                return new List<LogEintrag>(m_daten.Logs);
        }

        /// <summary>Größe des TAR-Exports in Bytes (0, wenn nichts protokolliert ist).</summary>
        public ulong TarGroesse()
        {
            lock (this)
                return m_daten.Logs.Count == 0 ? 0 : (ulong)Tar().Length;
        }

        /// <summary>Alle Protokollnachrichten als TAR-Archiv (eine Datei je Nachricht).</summary>
        public byte[] Tar()
        {
            lock (this)
            {
                MemoryStream ms = new MemoryStream();
                // Each entry becomes one TAR file whose body is the UTF-8 key=value text built in
                // Signieren, not the ASN.1-encoded log message of a real TSE export. The archive
                // also carries no certificate files, which a real export includes next to the
                // logs.
                foreach (LogEintrag e in m_daten.Logs)
                {
                    string name = e.System
                        ? string.Format("Unixt_{0}_Sig-{1}_Log-Sys_{2}.log", e.Zeit, e.Signaturzaehler, e.Vorgang)
                        : string.Format("Unixt_{0}_Sig-{1}_Log-Tra_No-{2}_{3}_Client-{4}.log", e.Zeit, e.Signaturzaehler, e.Transaktionsnummer, e.Vorgang, e.ClientId);
                    TarDatei(ms, name, e.Nachricht, e.Zeit);
                }
                ms.Write(new byte[1024], 0, 1024);
                return ms.ToArray();
            }
        }

        private static void TarDatei(Stream s, string name, byte[] inhalt, ulong zeit)
        {
            byte[] kopf = new byte[512];
            Feld(kopf, 0, 100, name);
            Feld(kopf, 100, 8, "0000644");
            Feld(kopf, 108, 8, "0000000");
            Feld(kopf, 116, 8, "0000000");
            Feld(kopf, 124, 12, Convert.ToString(inhalt.Length, 8).PadLeft(11, '0'));
            Feld(kopf, 136, 12, Convert.ToString((long)zeit, 8).PadLeft(11, '0'));
            for (int i = 148; i < 156; i++)
                kopf[i] = (byte)' ';
            kopf[156] = (byte)'0';
            Feld(kopf, 257, 6, "ustar");
            Feld(kopf, 263, 2, "00");
            int summe = 0;
            foreach (byte b in kopf)
                summe += b;
            Feld(kopf, 148, 7, Convert.ToString(summe, 8).PadLeft(6, '0'));
            s.Write(kopf, 0, 512);
            s.Write(inhalt, 0, inhalt.Length);
            int rest = (512 - inhalt.Length % 512) % 512;
            s.Write(new byte[rest], 0, rest);
        }

        private static void Feld(byte[] kopf, int pos, int laenge, string wert)
        {
            byte[] b = Encoding.ASCII.GetBytes(wert);
            Buffer.BlockCopy(b, 0, kopf, pos, Math.Min(b.Length, laenge - 1));
        }

        private void PruefeBetrieb()
        {
            if (m_daten.Stillgelegt)
                throw new WormException(4350, "WORM_ERROR_TSE_DECOMMISSIONED");
            if (!m_daten.Initialisiert)
                throw new WormException(4351, "WORM_ERROR_TSE_NOT_INITIALIZED");
        }

        private ulong Jetzt()
        {
            return m_bZeitGesetzt ? m_zeitWert + (ulong)(DateTime.UtcNow - m_zeitGesetztUm).TotalSeconds : 0;
        }

        private void SystemLog(string vorgang)
        {
            LogEintrag e = new LogEintrag();
            e.System = true;
            e.Vorgang = vorgang;
            e.ProcessData = new byte[0];
            Signieren(e);
        }

        /// <summary>Zählt den Signaturzähler hoch, stempelt die Zeit, signiert und speichert.</summary>
        private void Signieren(LogEintrag e)
        {
            e.Signaturzaehler = ++m_daten.Signaturzaehler;
            e.Zeit = Jetzt();
            StringBuilder sb = new StringBuilder();
            sb.Append("Typ=").Append(e.System ? "System" : "Transaktion").Append('\n');
            sb.Append("Vorgang=").Append(e.Vorgang).Append('\n');
            sb.Append("Seriennummer=").Append(Convert.ToBase64String(m_daten.Seriennummer)).Append('\n');
            sb.Append("Signaturzaehler=").Append(e.Signaturzaehler).Append('\n');
            sb.Append("Zeit=").Append(e.Zeit).Append('\n');
            if (!e.System)
            {
                sb.Append("ClientId=").Append(e.ClientId).Append('\n');
                sb.Append("Transaktionsnummer=").Append(e.Transaktionsnummer).Append('\n');
                sb.Append("ProcessType=").Append(e.ProcessType).Append('\n');
                sb.Append("ProcessData=").Append(Convert.ToBase64String(e.ProcessData)).Append('\n');
            }
            byte[] daten = Encoding.UTF8.GetBytes(sb.ToString());
            e.Signatur = Hmac(m_daten.Schluessel, daten);
            sb.Append("Signatur=").Append(Convert.ToBase64String(e.Signatur)).Append('\n');
            e.Nachricht = Encoding.UTF8.GetBytes(sb.ToString());
            m_daten.Logs.Add(e);
            Speichern();
        }

        private void Speichern()
        {
            string datei = Path.Combine(m_sOrdner, "worm.xml");
            using (FileStream fs = File.Create(datei + ".neu"))
                new XmlSerializer(typeof(StickDaten)).Serialize(fs, m_daten);
            if (File.Exists(datei))
                File.Delete(datei);
            File.Move(datei + ".neu", datei);
        }

        private static byte[] Hmac(byte[] schluessel, byte[] daten)
        {
            using (HMACSHA384 h = new HMACSHA384(schluessel))
                return h.ComputeHash(daten);
        }

        private static byte[] Zufall(int n)
        {
            byte[] b = new byte[n];
            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
                r.GetBytes(b);
            return b;
        }
    }
}
