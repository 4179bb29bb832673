/*
 * Appends text lines to a file through one StreamWriter opened in the constructor, and reports a
 * write failure as a false return instead of an exception. Callers write with writeString or
 * write, then call Close to flush and release the file. After Close the writer is null, so any
 * further write throws inside the try and returns false.
 */
namespace myAccomodation
{
    using System;
    using System.Windows.Forms;

    public class ExportFileHandler
    {
        System.IO.StreamWriter sw;

        public ExportFileHandler(string sFile)
        {
            // The second argument true opens the file in append mode, so existing content is kept.
            // The code page of Encoding.Default depends on the runtime and the system.
            sw = new System.IO.StreamWriter(sFile, true, System.Text.Encoding.Default);
        }

        ~ExportFileHandler()
        {
            if (sw != null)
            {
                sw.Close();
            }
        }

        public void Close()
        {
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
        }

        public bool writeString(string sData)
        {
            bool result = true;
            try
            {
                sw.WriteLine(sData);
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Joins the items with semicolons, with no separator before the first one. For example,
        /// {"a","b"} writes a;b, and an empty array writes an empty line.
        /// </summary>
        public bool write(string[] aData)
        {
            bool result = true;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool bFirst = true;

            foreach (string sData in aData)
            {
                if (!bFirst)
                {
                    sb.Append(";");
                }
                sb.Append(sData);
                bFirst = false;
            }

            try
            {
                sw.WriteLine(sb.ToString());
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }
    }
}
