// Replacement of the Simple MAPI mail wrapper (Windows mapi32, not the real product): instead of
// MAPISendMail it hands subject, body, recipients and attachments to the system's mail program
// (xdg-email), which opens a new message in the user's mail client.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace myAccomodation
{
    public class MAPI
    {
        /// <summary>Mail program that gets the message (xdg-email's command line).</summary>
        public static string Mailprogramm = "xdg-email";

        private readonly List<string> m_empfaenger = new List<string>();
        private readonly List<string> m_anhaenge = new List<string>();

        public bool AddRecipientTo(string email)
        {
            m_empfaenger.Add(email);
            return true;
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            // The callers build Windows paths (backslashes), which only Mono maps; the mail program
            // gets a path that names the file.
            m_anhaenge.Add(strAttachmentFileName.Replace('\\', Path.DirectorySeparatorChar));
        }

        public int SendMailPopup(string strSubject, string strBody)
        {
            return SendMailPopup(strSubject, strBody, IntPtr.Zero);
        }

        /// <summary>
        /// Opens the message in the mail program; 0 when it was started, else 1 (MAPI_USER_ABORT
        /// is not known here).
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody, IntPtr hwnd)
        {
            StringBuilder args = new StringBuilder("--utf8");
            args.Append(" --subject ").Append(Quote(strSubject ?? ""));
            args.Append(" --body ").Append(Quote(strBody ?? ""));
            foreach (string a in m_anhaenge)
                args.Append(" --attach ").Append(Quote(a));
            foreach (string e in m_empfaenger)
                args.Append(" ").Append(Quote(e));
            try
            {
                Process.Start(new ProcessStartInfo(Mailprogramm, args.ToString()) { UseShellExecute = false });
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        // Mono splits the argument string like a POSIX shell; single quotes keep every character.
        private static string Quote(string s)
        {
            return "'" + s.Replace("'", "'\\''") + "'";
        }
    }
}
