/*
 * Sends one HTML mail over SMTP using the settings given at construction. It returns an empty
 * string on success, or a German error text or the text of the last exception otherwise. MailIt
 * checks the sender, the reply-to address and every To address before building the message, while
 * invalid CC and BCC entries are skipped without a report. SSL is chosen from the port alone, and
 * the send is tried up to five times with one-second pauses between tries.
 */
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace myAccomodation
{
    public class MailHandling
    {
        private string m_smtphost = "";
        private int m_smtpport = 25;
        private string m_benutzer = "";
        private string m_passwort = "";

        /// <summary>
        /// Only stores the settings; no connection is made until MailIt sends.
        /// </summary>
        public MailHandling(string smtp, string user, string pwd, int port)
        {
            m_smtphost = smtp;
            m_benutzer = user;
            m_passwort = pwd;
            m_smtpport = port;
        }

        /// <summary>
        /// Because any invalid To address returns early, the per-address check in the To loop below
        /// never drops an entry. sDatei is attached only when the file exists; a path that does not
        /// exist is ignored and not reported.
        /// </summary>
        public string MailIt(string sFrom, string sFromBez, string sSubject, string sBody, string sDatei, string[] sEmpf, string[] sCC, string[] sBCC, string sReplyTo)
        {
            string sError = "";

            if (!Util.checkEMailAddress(sFrom))
            {
                sError = "Absender-EMailadresse ist falsch!";
                return sError;
            }
            if (sReplyTo != null && sReplyTo.Length > 0)
            {
                if (!Util.checkEMailAddress(sReplyTo))
                {
                    sError = "Antwort-EMailadresse ist falsch!";
                    return sError;
                }
            }

            // A null sEmpf passes this loop unchanged and is reported further down as "Kein
            // Empfänger!".
            foreach (string sMail in sEmpf ?? new string[0])
            {
                if (!Util.checkEMailAddress(sMail))
                {
                    sError = "Gast-EMailadresse ist falsch!";
                    return sError;
                }
            }

            bool bAttach = false;
            if (sDatei != null)
            {
                if (File.Exists(sDatei))
                {
                    bAttach = true;
                }
            }

            if ((sEmpf != null) && (sEmpf.Length > 0))
            {
                MailMessage Mail = new MailMessage();
                Mail.IsBodyHtml = true; //Für HTML auf true ändern 
                Mail.Subject = sSubject;
                Mail.From = new MailAddress(sFrom, sFromBez);
                if (sReplyTo != null && sReplyTo.Length > 0)
                {
                    Mail.ReplyToList.Add(new MailAddress(sReplyTo));
                }

                for (int i = 0; i < sEmpf.Length; i++)
                {
                    if (Util.checkEMailAddress(sEmpf[i]))
                    {
                        Mail.To.Add(sEmpf[i]);
                    }
                }

                if ((sCC != null) && (sCC.Length > 0))
                {
                    for (int i = 0; i < sCC.Length; i++)
                    {
                        if (Util.checkEMailAddress(sCC[i]))
                        {
                            Mail.CC.Add(sCC[i]);
                        }
                    }
                }
                if ((sBCC != null) && (sBCC.Length > 0))
                {
                    for (int i = 0; i < sBCC.Length; i++)
                    {
                        if (Util.checkEMailAddress(sBCC[i]))
                        {
                            Mail.Bcc.Add(sBCC[i]);
                        }
                    }
                }
                Mail.Body = sBody;

                if (Mail.To.Count == 0)
                {
                    sError = "Keine gültige Empfänger-EMailadresse vorhanden!";
                    return sError;
                }


                NetworkCredential loginInfo = new NetworkCredential(m_benutzer, m_passwort);
                SmtpClient smtp = new SmtpClient(m_smtphost, m_smtpport);
                // Port 25 means plain SMTP; any other port, such as 587, turns on SSL.
                if (m_smtpport == 25)
                {
                    smtp.EnableSsl = false; // Je nach Mailserver true/false
                }
                else
                {
                    smtp.EnableSsl = true; // Je nach Mailserver true/false
                }
                smtp.Credentials = loginInfo;

                if (bAttach)
                {
                    Attachment attachment = new Attachment(sDatei);
                    Mail.Attachments.Add(attachment);
                }

                // senden 5 mal wenn es nicht klappt!
                try
                {
                    // Each failure waits 1000 ms and resends the same message, five sends in all.
                    // Earlier exceptions are dropped and only the fifth one's full text is
                    // returned. In the worst case the caller is blocked for four seconds plus the
                    // time of five send attempts.
                    smtp.Send(Mail);
                }
                catch (System.Exception)
                {
                    try
                    {
                        Thread.Sleep(1000);
                        smtp.Send(Mail);
                    }
                    catch (System.Exception)
                    {
                        try
                        {
                            Thread.Sleep(1000);
                            smtp.Send(Mail);
                        }
                        catch (System.Exception)
                        {
                            try
                            {
                                Thread.Sleep(1000);
                                smtp.Send(Mail);
                            }
                            catch (System.Exception)
                            {
                                try
                                {
                                    Thread.Sleep(1000);
                                    smtp.Send(Mail);
                                }
                                catch (System.Exception ex5)
                                {
                                    sError = ex5.ToString();
                                    // E-Mail war nach 5 Versuchen nicht erfolgreich
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // Reached when sEmpf is null or empty.
                sError = "Kein Empfänger!";
            }

            return sError;
        }
    }
}
