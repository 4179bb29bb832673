/*
 * Runs the service side of the TSE stick. The constructor takes a drive letter, a PIN string and a
 * port. If the drive letter is '0' or the PIN is empty, it only sets m_bTSEStoerung and logs an
 * error. Otherwise it creates a TSEHandler, starts a "listenthread" that builds and runs a
 * TSEIPWorker on the port, and starts a timer that repeatedly calls setTime on the handler. Close
 * reverses this: it stops the timer, sends close information for every key in m_htClientStates,
 * then stops the listener. All steps write to a daily log file through addEvent.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace myAccomodation
{
    public class TSEService
    {
        public TSEHandler ttd;
        private System.Threading.Thread m_fThread;
        private Microsoft.Win32.RegistryKey fpKey;
        private Timer TTimer;
        private TSEIPWorker m_cn;

        /// <summary>
        /// Becomes true when the constructor returns early, so the handler, listener and timer were
        /// never created.
        /// </summary>
        public bool m_bTSEStoerung=false;
        /// <summary>
        /// Close casts each key to string and passes it to sendCloseInformation as a client
        /// identifier.
        /// </summary>
        public Hashtable m_htClientStates= new Hashtable();

        public static string version = "TSE-Version 1.0 vom 05.11.2020";

        private int m_ipport;

        public TSEService(char l, string slogvz,string timePIN,int ipport)
        {
            // Set first because every addEvent call, including the next one, writes into this
            // directory.
            m_sLogVZ = slogvz;

            m_ipport = ipport;
            addEvent("Starte " + version, EventLogEntryType.Information);

            // A drive letter of '0' stops setup here, so ttd, m_cn and TTimer all stay null.
            if (l == '0')
            {
                m_bTSEStoerung = true;

                addEvent("TSE-Stick konnte nicht ermittelt werden, TSE-Funktion nicht möglich!", EventLogEntryType.Error);
                return;
            }

            if(timePIN.Length==0)
            {
                m_bTSEStoerung = true;
                addEvent("Keine Konfiguration für TSE-Stick vorhanden, TSE-Funktion nicht möglich!", EventLogEntryType.Error);
                return;

            }

            addEvent("Laufwerk " + l.ToString() + " ermittelt", EventLogEntryType.Information);
            if (timePIN.Length > 0)
            {
                ttd = new TSEHandler(l, timePIN);

                // m_cn is assigned on the new thread inside startListening, so it can still be
                // null right after Start returns.
                System.Threading.ThreadStart thrds = new System.Threading.ThreadStart(startListening);
                m_fThread = new Thread(thrds);
                m_fThread.Name = "listenthread";
                m_fThread.Start();
                addEvent("Listen gestartet", EventLogEntryType.Information);
                
                addEvent("Starte Timer für Uhrzeit", EventLogEntryType.Information);
                startTimer();
                addEvent("Timer für Uhrzeit gestartet", EventLogEntryType.Information);
            }
            else
                addEvent("Funktion nicht möglich - Keine timePIN gesetzt!", EventLogEntryType.Error);

        }

        public char getTSELaufwerk()
        {
            return TSEHandler.getUSBLaufwerk();
        }

        public void Close()
        {
            try
            {
                addEvent("Stoppe Timer für Uhrzeit", EventLogEntryType.Information);
                stopTimer();
                
                addEvent("Timer für Uhrzeit gestoppt", EventLogEntryType.Information);
                
                addEvent("Sende CloseInformation an Clients", EventLogEntryType.Information);
                // Close information goes out to the clients before StopListening, while the
                // listener still exists.
                if (m_htClientStates.Count>0)
                {
                    foreach(System.Collections.DictionaryEntry va in m_htClientStates)
                    {
                        m_cn.sendCloseInformation((string)va.Key);
                    }
                }
                    if (m_cn!=null)
                    {
                        m_cn.StopListening();
                        addEvent("Listen beendet", EventLogEntryType.Information);
                    }


            }
            catch (Exception e)
            {
                addEvent(e.ToString(), EventLogEntryType.Error);
            }

        }



        void startListening()
        {


            // The worker gets this service, the empty doAction handler and the configured port.
            m_cn = new TSEIPWorker(this, new EventHandler(doAction), m_ipport);
            m_cn.StartListening();

            return;

        }





        void doAction(object sender,EventArgs e)
        {

        }

    
        string m_sLogVZ = "";

        /// <summary>
        /// Failure to create the log directory is swallowed. A line is appended to tse_YYYYMMDD.log
        /// for the current day only if the directory exists, and write errors are swallowed too.
        /// Logging therefore never throws into the caller.
        /// </summary>
        public void addEvent(string sEvent,EventLogEntryType t)
        {
            try
            {
                if (!System.IO.Directory.Exists(m_sLogVZ))
                    System.IO.Directory.CreateDirectory(m_sLogVZ);
            }
            catch (Exception)
            {
            }

            if (System.IO.Directory.Exists(m_sLogVZ))
            {
                try
                {
                    using (System.IO.StreamWriter sw =
                   new System.IO.StreamWriter(string.Format("{3}\\tse_{0:0000}{1:00}{2:00}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, m_sLogVZ), true, Encoding.Default))
                    {
                        sw.WriteLine(string.Format("{0} {1}: Exception : {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), sEvent));
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        void startTimer()
        {

            // Due time 0 sets the clock once immediately, then every 1,500,000 ms, which is 25
            // minutes.
            TTimer = new Timer(new TimerCallback(TickTimer), null, 0, 1500000);
 

            return;


        }
        void stopTimer()
        {
            // Change(-1, -1) disables further callbacks without disposing the timer. Null is
            // skipped, because TTimer only exists after a full setup.
            if (TTimer != null)
                TTimer.Change(-1, -1);


        }


        void TickTimer(Object state)
        {
            // Runs on a thread-pool thread; it does nothing if no handler was created.
            if (ttd != null)
            {
                addEvent(string.Format("Setze neue Uhrzeit {0}", DateTime.Now), EventLogEntryType.Information);
                ttd.setTime();
                addEvent("Uhrzeit wurde gesetzt", EventLogEntryType.Information);



            }
        }


    }
}
