/*
 * Carries the meal counts of one day, arrangement and price group per workstation and writes them
 * to the table. save copies the twelve properties of a VerpflegungslisteStruct into twelve
 * dbfields in column order and hands them to m_db.update together with the four key columns and
 * their values as strings.
 */
using System;

namespace myAccomodation
{
    /// <summary>
    /// Meals of one day, arrangement and price group for the meal list report of one workstation
    /// (table verpflegungsliste, filtered by IP).
    /// </summary>
    public class VerpflegungslisteStruct
    {
        /// <summary>
        /// Empty by default, so a struct whose IP is never set still yields a non-null key value.
        /// </summary>
        public string IP { get; set; } = "";
        public DateTime Datum { get; set; }
        public int Arrangementid { get; set; }
        public int Preisgruppe { get; set; }
        public int Morgens { get; set; }
        public int Mittags { get; set; }
        public int Nachmittags { get; set; }
        public int Abends { get; set; }
        public int alaCarteMorgens { get; set; }
        public int alaCarteMittags { get; set; }
        public int alaCarteNachmittags { get; set; }
        public int alaCarteAbends { get; set; }
    }

    public class VerpflegungslisteBean
    {
        private database m_db;
        private string TABLENAME = "verpflegungsliste";

        public VerpflegungslisteBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// Writes the row (key ip, datum, arrangementid, preisgruppe), replacing one with the same key.
        /// </summary>
        public bool save(VerpflegungslisteStruct newdata)
        {
            // The position of each name here is the index setValue uses below, so the count, this
            // name order and the assignments must change together.
            dbfield[] fields = Util.getDbFields(12, "ip", "datum", "arrangementid", "preisgruppe", "morgens", "mittags", "nachmittags", "abends",
                "alacarteMorgens", "alacarteMittags", "alacarteNachmittags", "alacarteAbends");
            fields[0].setValue(newdata.IP);
            fields[1].setValue(newdata.Datum);
            fields[2].setValue(newdata.Arrangementid);
            fields[3].setValue(newdata.Preisgruppe);
            fields[4].setValue(newdata.Morgens);
            fields[5].setValue(newdata.Mittags);
            fields[6].setValue(newdata.Nachmittags);
            fields[7].setValue(newdata.Abends);
            fields[8].setValue(newdata.alaCarteMorgens);
            fields[9].setValue(newdata.alaCarteMittags);
            fields[10].setValue(newdata.alaCarteNachmittags);
            fields[11].setValue(newdata.alaCarteAbends);
            // Key names and key values are paired by position; numbers become plain strings
            // (Arrangementid 5 gives "5") and Datum goes through DateTime.ToString, which follows
            // the current culture.
            return m_db.update(TABLENAME, fields, Util.getKeyFields(4, new string[] { "ip", "datum", "arrangementid", "preisgruppe" },
                new string[] { newdata.IP, newdata.Datum.ToString(), string.Format("{0}", newdata.Arrangementid), string.Format("{0}", newdata.Preisgruppe) }));
        }
    }
}
