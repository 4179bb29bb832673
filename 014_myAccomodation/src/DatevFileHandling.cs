/*
 * Builds fixed-width text records and writes them to a file in the system's default ANSI code
 * page, replacing any earlier content. The constructor opens the file. Then init clears the
 * buffer, add2string calls append padded or cut fields in call order, and write sends the whole
 * buffer to the file. If opening fails, the writer stays null, so write and Close do nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace myAccomodation
{
    public class DatevFileHandling
    {
        /// <summary>
        /// Stays null when opening failed; write and Close check this before using it.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// Text of the last exception caught by Open or Close.
        /// </summary>
        private string m_LastError = "";
        private StringBuilder sb = new StringBuilder();
        public DatevFileHandling(string csFile)
        {
            Open(csFile);
        }

        public void Open(string csFile)
        {
            try
            {
                sw = new StreamWriter(csFile, false, Encoding.Default);
            }
            catch (Exception ex)
            {
                m_LastError = ex.ToString();
                MessageBox.Show(m_LastError, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        public void Close()
        {
            try
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                m_LastError = ex.ToString();
            }
        }

        /// <summary>
        /// write does not empty the buffer, so call this before each new record or the earlier
        /// fields are written again.
        /// </summary>
        public void init()
        {
            sb = new StringBuilder();
        }

        /// <summary>
        /// Numbers are right-aligned, e.g. 42 with width 5 becomes "   42".
        /// </summary>
        public void add2string(int dValue, int dMaxLength)
        {
            add2string(dValue.ToString(), dMaxLength, true);
        }

        public void add2string(string sValue, int dMaxLength)
        {
            add2string(sValue, dMaxLength, false);
        }

        /// <summary>
        /// Cuts sValue to dMaxLength characters or pads it with spaces to that width, e.g.
        /// "Hamburg" at width 3 gives "Ham" and left-aligned "AB" at width 4 gives "AB  ". A null
        /// sValue throws.
        /// </summary>
        public void add2string(string sValue, int dMaxLength, bool bRechtsgebunden)
        {
            if (sValue.Length > dMaxLength)
            {
                sValue = sValue.Substring(0, dMaxLength);
            }
            else if (sValue.Length < dMaxLength)
            {
                int nMissing = dMaxLength - sValue.Length;
                string leerzeichen = "";
                for (int i = 0; i < nMissing; i++)
                {
                    leerzeichen += " ";
                }
                if (bRechtsgebunden)
                {
                    sValue = leerzeichen + sValue;
                }
                else
                {
                    sValue = sValue + leerzeichen;
                }
            }
            sb.Append(sValue);
        }

        /// <summary>
        /// No line break is added after the buffer text.
        /// </summary>
        public void write()
        {
            if (sw != null)
            {
                sw.Write(sb.ToString());
            }
        }
    }
}
