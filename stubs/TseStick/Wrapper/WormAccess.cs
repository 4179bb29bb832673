// Stand-in for the managed WormAccess wrapper of the TSE stick's WormAPI (not the real product):
// only the members the application calls. It drives the stand-in stick (TseStick.Stick) and hands
// transaction results over in native WormAPI responses (libWormAPI.so, read by
// WormTransactionResponse.cs). Compiled into myAccomodationTSE (see its csproj), because the
// responses are that assembly's WormTransactionResponse.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TseStick;

namespace myAccomodation
{
    public class WormAccess : IDisposable
    {
        public enum WormUserId
        {
            Admin = Stick.ADMIN,
            TimeAdmin = Stick.TIME_ADMIN
        }

        public delegate int WormExportTarCallback(IntPtr chunk, uint chunkLength, IntPtr callbackData);

        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void worm_transaction_response_set(IntPtr rsp, ulong transactionNumber, ulong signatureCounter,
            ulong logTime, byte[] signature, int signatureLength, byte[] serialNumber, int serialNumberLength);

        private Stick m_stick;

        /// <summary>Öffnet den Stick im Laufwerk; ohne Stick WORM_ERROR_NO_WORM_CARD.</summary>
        public WormAccess(char drive)
        {
            m_stick = Stick.Oeffnen(drive);
        }

        public static string Version()
        {
            return Stick.Version;
        }

        public void Dispose()
        {
            // Here Dispose only drops this object's reference. The Stick stays cached by
            // Stick.Oeffnen, so a later WormAccess on the same drive gets the same object with its
            // login, time and self-test state. The real wrapper releases its native context
            // instead.
            m_stick = null;
        }

        public WormInfo Info()
        {
            return new WormInfo(Offen());
        }

        public void Login(WormUserId id, byte[] pin)
        {
            Offen().Anmelden((int)id, pin);
        }

        public void SetTime(ulong unixTime)
        {
            Offen().ZeitSetzen(unixTime);
        }

        public void TseRunSelfTest(string clientId)
        {
            Offen().Selbsttest(clientId);
        }

        public void TseSetup(byte[] credentialSeed, byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin, string clientId)
        {
            Offen().Einrichten(credentialSeed, adminPuk, adminPin, timeAdminPin, clientId);
        }

        public void TseDecommission()
        {
            Offen().Stilllegen();
        }

        public void TseFactoryReset()
        {
            Offen().Werkseinstellung();
        }

        public WormTransactionResponse TransactionStart(string clientId, byte[] processData, string processType)
        {
            return Antwort(Offen().Transaktion(0, clientId, 0, processData, processType));
        }

        public WormTransactionResponse TransactionUpdate(string clientId, ulong transactionNumber, byte[] processData, string processType)
        {
            return Antwort(Offen().Transaktion(1, clientId, transactionNumber, processData, processType));
        }

        public WormTransactionResponse TransactionFinish(string clientId, ulong transactionNumber, byte[] processData, string processType)
        {
            return Antwort(Offen().Transaktion(2, clientId, transactionNumber, processData, processType));
        }

        public List<WormEntry> exportWormStore()
        {
            List<WormEntry> l = new List<WormEntry>();
            foreach (LogEintrag e in Offen().Protokolle())
                l.Add(new WormEntry(e.ProcessData, e.Nachricht, e.System));
            return l;
        }

        /// <summary>Reicht das TAR-Archiv in Stücken (unmanaged Speicher) an den Callback.</summary>
        public void exportTar(WormExportTarCallback callback)
        {
            byte[] tar = Offen().Tar();
            const int STUECK = 8192;
            IntPtr p = Marshal.AllocHGlobal(STUECK);
            try
            {
                for (int pos = 0; pos < tar.Length; pos += STUECK)
                {
                    int n = Math.Min(STUECK, tar.Length - pos);
                    Marshal.Copy(tar, pos, p, n);
                    if (callback(p, (uint)n, IntPtr.Zero) != 0)
                        throw new WormException(10, "WORM_ERROR_EXPORT_FAILED");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        private Stick Offen()
        {
            if (m_stick == null)
                throw new ObjectDisposedException("WormAccess");
            return m_stick;
        }

        private static WormTransactionResponse Antwort(Signatur s)
        {
            WormTransactionResponse r = new WormTransactionResponse(IntPtr.Zero);
            worm_transaction_response_set(r.ptr, s.Transaktionsnummer, s.Signaturzaehler, s.Zeit,
                s.Wert, s.Wert.Length, s.Seriennummer, s.Seriennummer.Length);
            return r;
        }
    }

    public class WormInfo
    {
        private readonly Stick m_stick;

        internal WormInfo(Stick stick)
        {
            m_stick = stick;
        }

        /// <summary>
        /// Every getter reads the stick's state at the moment it is called, and tarExportSize
        /// builds the whole archive to measure it. The real info object returns what was read from
        /// the stick when it was filled.
        /// </summary>
        public bool HasValidTime() { return m_stick.HatGueltigeZeit; }
        public bool IsErsInterfaceActive() { return m_stick.IstAktiv; }
        public bool IsInitialized() { return m_stick.IstInitialisiert; }
        public bool IsDecommisioned() { return m_stick.IstStillgelegt; }
        public string getPublicKey() { return Convert.ToBase64String(m_stick.PublicKey); }
        public ulong tarExportSize() { return m_stick.TarGroesse(); }
    }

    public class WormEntry
    {
        public byte[] ProcessData { get; private set; }
        public byte[] LogMessage { get; private set; }
        public bool IsSystemLog { get; private set; }

        internal WormEntry(byte[] processData, byte[] logMessage, bool isSystemLog)
        {
            ProcessData = processData;
            LogMessage = logMessage;
            IsSystemLog = isSystemLog;
        }
    }
}
