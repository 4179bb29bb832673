/*
 * Thin wrapper around a StreamWriter that bwmMsExport.run uses to write export lines. The
 * constructor opens the file at once, overwriting any existing content with the system default
 * encoding. Callers then write text and must call Close to flush it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
    public class MsExportFileHandling 
    {
        string m_LastError = "";
        StreamWriter sw;
        public MsExportFileHandling(string csFile)
        {
            Open(csFile);
        }

        public void Open(string csFile)
        {
            try
            {
                sw = new StreamWriter(csFile, false, Encoding.Default);
            }
            catch(Exception ex)
            {
                m_LastError = ex.ToString();
                // The error is shown here and passed on to the caller; sw stays null.
                MessageBox.Show(m_LastError, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                throw;
            }
        }

        /// <summary>
        /// Errors while closing are recorded in m_LastError and not rethrown, so this can be called
        /// from a finally block without throwing.
        /// </summary>
        public void Close()
        {
            try
            {
                if (sw != null)
                    sw.Close();
            }
            catch(Exception ex)
            {
                m_LastError = ex.ToString();
            }
        }

        /// <summary>
        /// Does nothing when sw is null.
        /// </summary>
        public void write(string s)
        {
            if (sw != null)
                sw.Write(s);
        }
    }
}
