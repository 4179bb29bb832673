/*
 * Stores mailing profiles per mandant in the mailingProfil table, each with SMTP settings and
 * sender and reply addresses. get loads one profile and fills its rule list through
 * MailingprofilAktionenBean, while getList returns the valid profiles of a mandant without their
 * rules. save updates or inserts depending on whether get finds the id. delete marks only the
 * profile deleted and leaves its rules as they are.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class MailingprofilStruct
    {
        public int Id { get; set; } = 0;

        public int MandantId { get; set; } = 0;

        public String Bezeichnung { get; set; } = "";

        public String SmtpServer { get; set; } = "";

        public String SmtpKennung { get; set; } = "";

        public String SmtpPasswort { get; set; } = "";

        /// <summary>
        /// Defaults to 25, the port that MailHandling uses for plain SMTP without SSL.
        /// </summary>
        public int SmtpPort { get; set; } = 25;

        public int Status { get; set; } = 0;

        public DateTime LastChange { get; set; } = Util.getMinDate();

        public int LastChangeUserId { get; set; } = 0;

        public String AbsenderEMail { get; set; } = "";

        public String AntwortEMail { get; set; } = "";

        /// <summary>
        /// Filled only when the profile is loaded through get; getList leaves it null, and save
        /// does not write it.
        /// </summary>
        public List<MailingprofilAktionenStruct> _listAktionen;

    }

    public class MailingprofilBean
    {
        private database m_db;
        private string TABLENAME = "mailingProfil";

        public MailingprofilBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~MailingprofilBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Maps only the scalar columns and leaves _listAktionen null. The direct casts make a
        /// database null in any column throw.
        /// </summary>
        private MailingprofilStruct getFDH(FormDataHandler fdh)
        {
            MailingprofilStruct m = new MailingprofilStruct();
            m.Id = (int)fdh.get("id");
            m.MandantId = (int)fdh.get("mandantid");
            m.Bezeichnung = (string)fdh.get("bezeichnung");
            m.SmtpServer = (string)fdh.get("smtpserver");
            m.SmtpKennung = (string)fdh.get("smtpkennung");
            m.SmtpPasswort = (string)fdh.get("smtppasswort");
            m.SmtpPort = (int)fdh.get("smtpport");
            m.Status = (int)fdh.get("status");
            m.LastChange = (DateTime)fdh.get("lastchange");
            m.LastChangeUserId = (int)fdh.get("lastchangeuserid");
            m.AbsenderEMail = (string)fdh.get("absenderemail");
            m.AntwortEMail = (string)fdh.get("antwortemail");

            return m;
        }

        /// <summary>
        /// Returns only valid-status profiles of the mandant, ordered by id; an empty list when
        /// none match.
        /// </summary>
        public List<MailingprofilStruct> getList(int mandantid)
        {
            List<MailingprofilStruct> liste = new List<MailingprofilStruct>();

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and mandantid={2} order by id", TABLENAME, Constants.STATUS_GUELTIG, mandantid)));

            if (dtr.check())
            {
                do
                {
                    liste.Add(this.getFDH(dtr));
                } while (dtr.next());
            }

            return liste;
        }

        public MailingprofilStruct get(int id)
        {
            MailingprofilStruct m = null;

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));

            if (dtr.check())
            {
                m = this.getFDH(dtr);
                // Rules are loaded only for ids above 0, because getList(0) on the rule bean would
                // return the rules of all profiles instead of this one.
                if (m.Id > 0)
                {
                    // Aktionen auch suchen
                    MailingprofilAktionenBean abean = new MailingprofilAktionenBean(m_db);
                    // The new rule bean opens a further connection from m_db's connection string
                    // just for this lookup.
                    m._listAktionen = abean.getList(m.Id);
                }
            }

            return m;
        }

        /// <summary>
        /// Only the profile's status changes; its rules in mailingProfilAktionen keep their own
        /// status and still appear in the all-profiles rule list.
        /// </summary>
        public bool delete(int id)
        {
            return (m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT)));
        }

        /// <summary>
        /// Update or insert decided by Id. The existence check goes through get, which also loads
        /// the rules. After a successful insert, newdata.Id holds the new id.
        /// </summary>
        public bool save(MailingprofilStruct newdata)
        {
            bool bSuccess = false;
            dbfield[] feldInhalt = null;

            if (this.get(newdata.Id) != null)
            {
                // Update
                keytype[] key = Util.getKeyFields(1, new string[] { "id" }, new string[] { newdata.Id.ToString() });

                // _listAktionen is not among the 11 columns, so changed rules must be saved
                // separately through MailingprofilAktionenBean. The count 11 must match both name
                // arrays and the setValue indices.
                feldInhalt = Util.getDbFields(11,
                    new string[] { "mandantid", "bezeichnung", "smtpserver", "smtpkennung", "smtppasswort", "smtpport", "status", "lastchange", "lastchangeuserid", "absenderemail", "antwortemail" });
                feldInhalt[0].setValue(newdata.MandantId);
                feldInhalt[1].setValue(newdata.Bezeichnung);
                feldInhalt[2].setValue(newdata.SmtpServer);
                feldInhalt[3].setValue(newdata.SmtpKennung);
                feldInhalt[4].setValue(newdata.SmtpPasswort);
                feldInhalt[5].setValue(newdata.SmtpPort);
                feldInhalt[6].setValue(newdata.Status);
                feldInhalt[7].setValue(newdata.LastChange);
                feldInhalt[8].setValue(newdata.LastChangeUserId);
                feldInhalt[9].setValue(newdata.AbsenderEMail);
                feldInhalt[10].setValue(newdata.AntwortEMail);

                bSuccess = m_db.update(TABLENAME, feldInhalt, key);
            }
            else
            {
                // Insert

                feldInhalt = Util.getDbFields(11,
                    new string[] { "mandantid", "bezeichnung", "smtpserver", "smtpkennung", "smtppasswort", "smtpport", "status", "lastchange", "lastchangeuserid", "absenderemail", "antwortemail" });
                feldInhalt[0].setValue(newdata.MandantId);
                feldInhalt[1].setValue(newdata.Bezeichnung);
                feldInhalt[2].setValue(newdata.SmtpServer);
                feldInhalt[3].setValue(newdata.SmtpKennung);
                feldInhalt[4].setValue(newdata.SmtpPasswort);
                feldInhalt[5].setValue(newdata.SmtpPort);
                feldInhalt[6].setValue(newdata.Status);
                feldInhalt[7].setValue(newdata.LastChange);
                feldInhalt[8].setValue(newdata.LastChangeUserId);
                feldInhalt[9].setValue(newdata.AbsenderEMail);
                feldInhalt[10].setValue(newdata.AntwortEMail);

                bSuccess = m_db.save(TABLENAME, feldInhalt);
                if (bSuccess)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Passes through m_db.getLastError(), the only error detail available after save or delete
        /// returns false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
