/*
 * When the current weekday and hour:minute match an entry in the schedule table, calls
 * createBelegungen with Constants.OTA_TP_ENDE and the current user's id for every mapping returned
 * for "Dirs21". The form also launches a companion price generator executable and disposes its
 * components. While the schedule is scanned the timer is disabled, and a finally block re-enables
 * it, so an exception still leaves it running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Security.Cryptography;

namespace myAccomodation
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Members

        private void otaCheckDirs21Gesamtuebertrag_Tick(object sender, EventArgs e)
        {
            // A null schedule skips the tick and leaves the timer as it is.
            if (htCTZeitplanDirs21 != null)
            {
                otaCheckDirs21Gesamtuebertrag.Enabled = false;
                DateTime now = DateTime.Now;
                try
                {
                foreach (DictionaryEntry oDe in htCTZeitplanDirs21)
                {
                    int day = (int)oDe.Key;
                    // Keys are compared with DayOfWeek cast to int, so Sunday is 0 and Saturday is
                    // 6.
                    if (day == (int)DateTime.Today.DayOfWeek)
                    {
                        foreach (DictionaryEntry oDe2 in (Hashtable)oDe.Value)
                        {
                            // A key such as "07:30" splits into hour 7 and minute 30. Keys without
                            // exactly one colon are ignored.
                            string[] sHtTime = ((string)oDe2.Key).Split(':');
                            if (sHtTime.Length == 2)
                            {
                                try
                                {
                                    int hour = Int32.Parse(sHtTime[0]);
                                    int minute = Int32.Parse(sHtTime[1]);
                                    if ((now.Hour == hour) && (now.Minute == minute))
                                    {
                                        OtaBelegungBean oBelegungBean = new OtaBelegungBean(m_db);
                                        List<OtaMappingStruct> liMappings = new OtaMappingBean(m_db).getList("Dirs21");
                                        foreach (OtaMappingStruct oMapping in liMappings)
                                        {
                                            oBelegungBean.createBelegungen(oMapping.Id, Constants.OTA_TP_ENDE, m_userinfo.Id);
                                        }
                                    }
                                }
                                catch (FormatException)
                                {
                                    // A part that is not a number skips only this entry, and the
                                    // scan goes on with the next.
                                    continue;
                                }
                            }
                        }
                    }
                }
                }
                finally
                {
                    otaCheckDirs21Gesamtuebertrag.Enabled = true;
                }
            }
        }

        void btnPreisgenerator_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The executable is looked up in the folder of the running application.
            Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "myAccomodationPreisGenerator.exe"));
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
