/*
 * Holds the timed mailing rules of a mailing profile and stores them in the mailingProfilAktionen
 * table. MailingprofilAktionenStruct carries one rule and builds its German description from Art,
 * the day range and Sendeart. MailingprofilAktionenBean maps rows to the struct in getFDH and
 * lists valid rules, either for all profiles or for one. Its save updates when get finds the id
 * and inserts otherwise, and delete marks a rule deleted through the status column.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class MailingprofilAktionenStruct
    {
        public int Id { get; set; } = 0;

        public int Mailingprofilid { get; set; } = 0;

        /// <summary>
        /// Tage is the start and TageBis the end of a day range; when both are equal, getRegelBez
        /// prints one number instead of a range.
        /// </summary>
        public int Tage { get; set; } = 0;

        /// <summary>
        /// Compared in getRegelBez against the four Constants.MAILING_* rule kinds.
        /// </summary>
        public int Art { get; set; } = 0;

        public String Betreff { get; set; } = "";

        public String Vorlage { get; set; } = "";

        public int Sendeart { get; set; } = 0;

        public int Status { get; set; } = 0;

        public DateTime LastChange { get; set; } = Util.getMinDate();

        public int LastChangeUserId { get; set; } = 0;

        public int TageBis { get; set; } = 0;

        /// <summary>
        /// Builds the timing part from Art and then appends the channel part from Sendeart with a
        /// leading space. For example, Art MAILING_NACH_BUCHUNG with Tage 3, TageBis 5 and
        /// NUR_EMAIL gives "3-5 Tage nach Buchung per eMail". An Art outside the four constants
        /// leaves the timing part empty, so the result starts with a space; an unmatched Sendeart
        /// adds nothing.
        /// </summary>
        public String getRegelBez()
        {
            String sBez = "";

            if (this.Art == Constants.MAILING_NACH_BUCHUNG)
            {
                // Equal bounds such as 7 and 7 print "7 Tage ..." rather than "7-7 Tage ...".
                if (this.Tage == this.TageBis)
                {
                    sBez = string.Format("{0} Tage nach Buchung", this.Tage);
                }
                else
                {
                    sBez = string.Format("{0}-{1} Tage nach Buchung", this.Tage, this.TageBis);
                }
            }
            else if (this.Art == Constants.MAILING_VOR_ANREISE)
            {
                if (this.Tage == this.TageBis)
                {
                    sBez = string.Format("{0} Tage vor Anreise", this.Tage);
                }
                else
                {
                    sBez = string.Format("{0}-{1} Tage vor Anreise", this.Tage, this.TageBis);
                }
            }
            else if (this.Art == Constants.MAILING_NACH_ABREISE)
            {
                if (this.Tage == this.TageBis)
                {
                    sBez = string.Format("{0} Tage nach Abreise", this.Tage);
                }
                else
                {
                    sBez = string.Format("{0}-{1} Tage nach Abreise", this.Tage, this.TageBis);
                }
            }
            else if (this.Art == Constants.MAILING_AM_GEBURTSTAG)
            {
                if (this.Tage == this.TageBis)
                {
                    sBez += string.Format("{0} Tage nach Geburtstag", this.Tage);
                }
                else
                {
                    sBez += string.Format("{0}-{1} Tage nach Geburtstag", this.Tage, this.TageBis);
                }
            }


            if (this.Sendeart == Constants.MAILING_SENDEART_EMAIL_UND_APP)
            {
                sBez += " per eMail und App";
            }
            else if (this.Sendeart == Constants.MAILING_SENDEART_EMAIL_WENN_KEINE_APP)
            {
                sBez += " per eMail wenn keine App";
            }
            else if (this.Sendeart == Constants.MAILING_SENDEART_NUR_APP)
            {
                sBez += " per App";
            }
            else if (this.Sendeart == Constants.MAILING_SENDEART_NUR_EMAIL)
            {
                sBez += " per eMail";
            }

            return sBez;
        }
    }


    public class MailingprofilAktionenBean
    {
        private database m_db;
        private string TABLENAME = "mailingProfilAktionen";

        /// <summary>
        /// Opens a new connection from db's connection string. MailingprofilBean.get creates one of
        /// these beans on each call, so each profile lookup adds another connection.
        /// </summary>
        public MailingprofilAktionenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~MailingprofilAktionenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Every column is cast directly, so a database null in any of them makes the cast throw.
        /// The day-range end is read from column tageBis, the same name save writes.
        /// </summary>
        private MailingprofilAktionenStruct getFDH(FormDataHandler fdh)
        {
            MailingprofilAktionenStruct m = new MailingprofilAktionenStruct();
            m.Id = (int)fdh.get("id");
            m.Mailingprofilid = (int)fdh.get("mailingprofilid");
            m.Tage = (int)fdh.get("tage");
            m.Art = (int)fdh.get("art");
            m.Betreff = (string)fdh.get("betreff");
            m.Vorlage = (string)fdh.get("vorlage");
            m.Sendeart = (int)fdh.get("sendeart");
            m.Status = (int)fdh.get("status");
            m.LastChange = (DateTime)fdh.get("lastchange");
            m.LastChangeUserId = (int)fdh.get("lastchangeuserid");
            m.TageBis = (int)fdh.get("tageBis");

            return m;
        }

        /// <summary>
        /// Passes 0, which getList(int) treats as "all profiles".
        /// </summary>
        public List<MailingprofilAktionenStruct> getList()
        {
            return this.getList(0);
        }

        public List<MailingprofilAktionenStruct> getList(int profilid)
        {
            List<MailingprofilAktionenStruct> liste = new List<MailingprofilAktionenStruct>();
            String sSql = "";
            // 0 acts as the value for "no profile filter", so rules of a profile with id 0 cannot
            // be listed on their own. Both queries return only valid-status rows ordered by id.
            if (profilid == 0)
            {
                sSql = string.Format("select * from {0} where status={1} order by id", TABLENAME, Constants.STATUS_GUELTIG);
            }
            else
            {
                sSql = string.Format("select * from {0} where status={1} and mailingprofilid={2} order by id", TABLENAME, Constants.STATUS_GUELTIG, profilid);
            }

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sSql));

            if (dtr.check())
            {
                do
                {
                    liste.Add(this.getFDH(dtr));
                } while (dtr.next());
            }

            return liste;
        }

        /// <summary>
        /// No status condition, so a rule marked deleted is still returned; null when the id does
        /// not exist. save uses this result to choose between update and insert.
        /// </summary>
        public MailingprofilAktionenStruct get(int id)
        {
            MailingprofilAktionenStruct m = null;

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));

            if (dtr.check())
            {
                m = this.getFDH(dtr);
            }

            return m;
        }

        /// <summary>
        /// Soft delete: only the status column changes, and the row stays in the table.
        /// </summary>
        public bool delete(int id)
        {
            return (m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT)));
        }

        /// <summary>
        /// An Id of 0 or an id that get cannot find leads to an insert, and after a successful
        /// insert newdata.Id holds the new id. A found id updates all ten columns from newdata. The
        /// count 10 must match both name arrays and the setValue indices.
        /// </summary>
        public bool save(MailingprofilAktionenStruct newdata)
        {
            bool bSuccess = false;
            dbfield[] feldInhalt = null;

            if (this.get(newdata.Id) != null)
            {
                // Update
                keytype[] key = Util.getKeyFields(1, new string[] { "id" }, new string[] { newdata.Id.ToString() });

                feldInhalt = Util.getDbFields(10,
                    new string[] { "mailingprofilid", "tage", "art", "betreff", "vorlage", "sendeart", "status", "lastchange", "lastchangeuserid", "tageBis" });

                feldInhalt[0].setValue(newdata.Mailingprofilid);
                feldInhalt[1].setValue(newdata.Tage);
                feldInhalt[2].setValue(newdata.Art);
                feldInhalt[3].setValue(newdata.Betreff);
                feldInhalt[4].setValue(newdata.Vorlage);
                feldInhalt[5].setValue(newdata.Sendeart);
                feldInhalt[6].setValue(newdata.Status);
                feldInhalt[7].setValue(newdata.LastChange);
                feldInhalt[8].setValue(newdata.LastChangeUserId);
                feldInhalt[9].setValue(newdata.TageBis);

                bSuccess = m_db.update(TABLENAME, feldInhalt, key);
            }
            else
            {
                // Insert

                feldInhalt = Util.getDbFields(10,
                    new string[] { "mailingprofilid", "tage", "art", "betreff", "vorlage", "sendeart", "status", "lastchange", "lastchangeuserid", "tageBis" });

                feldInhalt[0].setValue(newdata.Mailingprofilid);
                feldInhalt[1].setValue(newdata.Tage);
                feldInhalt[2].setValue(newdata.Art);
                feldInhalt[3].setValue(newdata.Betreff);
                feldInhalt[4].setValue(newdata.Vorlage);
                feldInhalt[5].setValue(newdata.Sendeart);
                feldInhalt[6].setValue(newdata.Status);
                feldInhalt[7].setValue(newdata.LastChange);
                feldInhalt[8].setValue(newdata.LastChangeUserId);
                feldInhalt[9].setValue(newdata.TageBis);

                bSuccess = m_db.save(TABLENAME, feldInhalt);
                if (bSuccess)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Passes through m_db.getLastError(); this is the only error detail the bean offers, since
        /// save and delete return just a bool.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
