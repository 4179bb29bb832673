/*
 * Maps the konten table, a list of accounts with a group, a description and a tax rate, to
 * KontenStruct objects and back. KontenBean instances query through their own connection. The four
 * static helpers take a database argument and run on it, so they can be used without a bean. The
 * five group wrappers all pass through getKonten(String) with a fixed group name, and the two
 * sorted lists pass through getKontenSorted. save() updates when a row with the given id exists
 * and inserts otherwise.
 */
using myAccomodation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace myAccomodation
{
    /// <summary>
    /// Plain holder for one konten row; the fields start as 0, empty strings and 0.0, so a new
    /// instance has no null text.
    /// </summary>
    public class KontenStruct
    {
        private int kontoid = 0;
        private String bezeichnung = "";
        private String kontengruppe = "";
        private Double steuersatz = 0.0;

        public KontenStruct()
        {
        }

        public int KontoId { get => kontoid; set => kontoid = value; }
        public string Kontengruppe { get => kontengruppe; set => kontengruppe = value; }
        public string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
        public double Steuersatz { get => steuersatz; set => steuersatz = value; }
    }

    public class KontenBean
    {
        public static string TABLENAME = "konten";

        private database m_db = null;

        public KontenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~KontenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public List<KontenStruct> getKonten()
        {
            return getKontenSorted("kontoid");
        }

        public List<KontenStruct> getKontenSortedByBezeichnung()
        {
            return getKontenSorted("bezeichnung");
        }

        /// <summary>
        /// Builds the order by clause from sSortBy, so the value is checked first. Only letters,
        /// digits, underscore, dot, comma and space may appear, and null or any other text falls
        /// back to kontoid. For example, "bezeichnung desc" passes unchanged, while "bezeichnung;"
        /// is replaced.
        /// </summary>
        public List<KontenStruct> getKontenSorted(string sSortBy)
        {
            List<KontenStruct> retliste = new List<KontenStruct>();
            KontenStruct data = null;
            if (sSortBy == null || !Regex.IsMatch(sSortBy, @"^[A-Za-z0-9_., ]+$"))
            {
                sSortBy = "kontoid";
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} order by {1}", TABLENAME, sSortBy)));
            if (fdh.check())
            {
                do
                {
                    data = new KontenStruct();
                    data.KontoId = (int)fdh.get("kontoid");
                    data.Kontengruppe = (string)fdh.get("kontengruppe");
                    data.Bezeichnung = (string)fdh.get("bezeichnung");
                    data.Steuersatz = (double)fdh.get("steuersatz");

                    retliste.Add(data);
                }
                while (fdh.next());
            }

            return retliste;
        }

        /// <summary>
        /// Each group wrapper passes a fixed kontengruppe name, which must match the stored value
        /// as the database compares strings; results are ordered by bezeichnung.
        /// </summary>
        public List<KontenStruct> getZahlungsKonten()
        {
            return getKonten("Zahlungskonto");
        }

        public List<KontenStruct> getKurbeitragKonten()
        {
            return getKonten("Kurbeitrag");
        }

        public List<KontenStruct> getRabattKonten()
        {
            return getKonten("Rabatte");
        }

        public List<KontenStruct> getVerpflegungKonten()
        {
            return getKonten("Verpflegung");
        }

        public List<KontenStruct> getServiceleistungKonten()
        {
            return getKonten("Serviceleistungen");
        }

        /// <summary>
        /// Reads the highest tax rate of any account on the given connection, or 0.0 when check()
        /// fails.
        /// </summary>
        public static Double getMaxMwstSatz( database db )
        {
            double dblMs = 0.0;

            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(String.Format("select max(steuersatz) as ms from {0}", TABLENAME)));
            if (fdh.check())
            {
                dblMs = (Double)fdh.get("ms");
            }

            return dblMs;
        }

        /// <summary>
        /// Zero rates are excluded, so for stored rates 0, 7 and 19 the result is 7; the 0.0
        /// default is kept only when check() fails.
        /// </summary>
        public static Double getMinMwstSatz(database db)
        {
            double dblMs = 0.0;

            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(String.Format("select min(steuersatz) as ms from {0} where steuersatz <> 0", TABLENAME)));
            if (fdh.check())
            {
                dblMs = (Double)fdh.get("ms");
            }

            return dblMs;
        }

        public List<KontenStruct> getKonten( String sKontengruppe )
        {
            List<KontenStruct> retliste = new List<KontenStruct>();
            KontenStruct data = null;
            // A null group is treated as an empty string, and single quotes are doubled so the
            // name stays one SQL literal: Bar'kasse becomes Bar''kasse.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where kontengruppe = '{1}' order by bezeichnung", TABLENAME, (sKontengruppe ?? "").Replace("'", "''"))));
            if ( fdh.check())
            {
                do
                {
                    data = new KontenStruct();
                    data.KontoId = (int)fdh.get("kontoid");
                    data.Kontengruppe = (string)fdh.get("kontengruppe");
                    data.Bezeichnung = (string)fdh.get("bezeichnung");
                    data.Steuersatz = (double)fdh.get("steuersatz");

                    retliste.Add(data);
                }
                while (fdh.next());
            }
            
            return retliste;
        }

        public KontenStruct getKonto(int kontoid)
        {
            KontenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where kontoid = " + kontoid.ToString()));
            if (fdh.check())
            {
                data = new KontenStruct();
                data.KontoId = (int)fdh.get("kontoid");
                data.Kontengruppe = (string)fdh.get("kontengruppe");
                data.Bezeichnung = (string)fdh.get("bezeichnung");
                data.Steuersatz = (double)fdh.get("steuersatz");
            }

            return data;
        }

        /// <summary>
        /// Does the same read as getKonto on the passed connection but returns only the rate. It
        /// returns 0.0 when no row is found, so a missing account looks the same as a tax-free one.
        /// </summary>
        public static Double getSteuersatzFromKonto(database db, int kontoid)
        {
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL("select * from " + TABLENAME + " where kontoid = " + kontoid.ToString()));
            if (fdh.check())
            {
                KontenStruct data = new KontenStruct();
                data.KontoId = (int)fdh.get("kontoid");
                data.Kontengruppe = (string)fdh.get("kontengruppe");
                data.Bezeichnung = (string)fdh.get("bezeichnung");
                data.Steuersatz = (double)fdh.get("steuersatz");

                return data.Steuersatz;
            }
            
            return 0.0;
        }

        /// <summary>
        /// Returns "---" as placeholder text when the account id has no row.
        /// </summary>
        public static String getKontenbezeichnung(int kontoid, database db)
        {
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL("select * from " + TABLENAME + " where kontoid = " + kontoid.ToString()));
            if (fdh.check())
            {
                return (string)fdh.get("bezeichnung");
            }

            return "---";
        }

        public Boolean delete(int kontoid)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where kontoid = {0}", kontoid));
        }

        public Boolean save(KontenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// kontoId selects the stored row to update, while newdata.KontoId is written into the
        /// kontoid column, so an update can also change the key. For example, saving with kontoId
        /// 4000 and KontoId 4010 moves that row to 4010. A zero or unknown kontoId leads to an
        /// insert, and the new row takes its key from newdata.KontoId.
        /// </summary>
        public Boolean save(KontenStruct newdata, Int32 kontoId)
        {
            Boolean retval = false;
            dbfield[] dbdaten = null;
            KontenStruct olddata = null;

            if (kontoId > 0)
            {
                olddata = getKonto(kontoId);
            }

            if ( olddata != null )
            {
                keytype[] schluessel = Util.getKeyField("kontoid", kontoId);

                dbdaten = Util.getDbFields(4, new String[] { "kontoid", "bezeichnung", "kontengruppe", "steuersatz" }, null);
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.Bezeichnung);
                dbdaten[2].setValue(newdata.Kontengruppe);
                dbdaten[3].setValue(newdata.Steuersatz);

                retval = m_db.update(TABLENAME, dbdaten, schluessel);
            }
            else
            {
                dbdaten = Util.getDbFields(4, new String[] { "kontoid", "bezeichnung", "kontengruppe", "steuersatz" }, null);
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.Bezeichnung);
                dbdaten[2].setValue(newdata.Kontengruppe);
                dbdaten[3].setValue(newdata.Steuersatz);

                retval = m_db.save(TABLENAME, dbdaten);
            }

            return retval;
        }

        public String getLastError()
        {
            return m_db.getLastError();
        }
    }
}
