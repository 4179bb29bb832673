/*
 * Computes daily guest figures for a given date. Each static method runs one aggregate query
 * against the database passed in. The date is written into the SQL as dd.MM.yyyy text with fixed
 * times. Every query counts only non-reservation occupancies with status STATUS_GUELTIG, joined
 * from buchungpos to belegungen. The SUM-based methods return 0 when no row or a null sum comes
 * back. The birthday figure comes from ListenGeburtstageBean instead when the parameter
 * Geburtstagliste is Version2.
 */
using System;


namespace myAccomodation
{
    public class InfoDataBean
    {
        public InfoDataBean()
        {
        }

        public static int getInHouseGuest(database db, DateTime dt)
        {
            int ret = 0;
            // Sums anzpers for occupancies that are checked in, not yet checked out, and whose
            // von–bis range contains the end of the day. {1:00} and {2:00} pad day and month to
            // two digits, e.g. 7 becomes 07.
            string query = String.Format("select SUM(anzpers) as cnt from buchungpos as bp inner join belegungen as b on bp.belegungid = b.id where b.reservierung=0 and b.status={0} and b.checkedin=1 and b.checkedout=0 and ('{1:00}.{2:00}.{3:0000} 23:59:59' between b.von and b.bis)", Constants.STATUS_GUELTIG, dt.Day, dt.Month, dt.Year);
            dbfield[] dta = db.aSelectSQL(query);
            if (dta != null)
            {
                if (dta.Length > 0 )
                {
                    // SUM yields null when nothing matches, and that is mapped to 0; a non-null
                    // value is unboxed as int.
                    ret = (dta[0].getValue() != null ? (int)dta[0].getValue() : 0);
                }
            }
            return ret;
        }

        public static int getCheckInGuest(database db, DateTime dt)
        {
            int ret = 0;
            // Arrivals still to check in: occupancies not yet checked in whose von falls within
            // the whole day, from 00:00:00 to 23:59:59.
            string query = String.Format("select SUM(anzpers) as cnt from buchungpos as bp inner join belegungen as b on bp.belegungid = b.id where b.reservierung=0 and b.status={0} and b.checkedin=0 and (b.von between '{1:00}.{2:00}.{3:0000} 00:00:00' and '{1:00}.{2:00}.{3:0000} 23:59:59')", Constants.STATUS_GUELTIG, dt.Day, dt.Month, dt.Year);
            dbfield[] dta = db.aSelectSQL(query);
            if (dta != null)
            {
                if (dta.Length > 0)
                {
                    ret = (dta[0].getValue() != null ? (int)dta[0].getValue() : 0);
                }
            }
            return ret;
        }

        public static int getCheckOutGuest(database db, DateTime dt)
        {
            int ret = 0;
            // Departures still open: occupancies not yet checked out whose bis falls within that
            // day; the checked-in flag is not tested.
            string query = String.Format("select SUM(anzpers) as cnt from buchungpos as bp inner join belegungen as b on bp.belegungid = b.id where b.reservierung=0 and b.status={0} and b.checkedout=0 and (b.bis between '{1:00}.{2:00}.{3:0000} 00:00:00' and '{1:00}.{2:00}.{3:0000} 23:59:59')", Constants.STATUS_GUELTIG, dt.Day, dt.Month, dt.Year);
            dbfield[] dta = db.aSelectSQL(query);
            if (dta != null)
            {
                if (dta.Length > 0)
                {
                    ret = (dta[0].getValue() != null ? (int)dta[0].getValue() : 0);
                }
            }
            return ret;
        }

        public static int getGeburtstagGuest(database db, DateTime dt)
        {
            int ret = 0;
            ParameterBean pbean = new ParameterBean(db);
            ParameterStruct pstruct = pbean.get("Geburtstagliste");
            // The SQL count is the default. Only a parameter value exactly equal to Version2
            // switches to the list bean, whose create result is returned as the count.
            int version = 1;
            if (pstruct != null)
            {
                if (pstruct.Wert.Equals("Version2")) version = 2;
            }
            if (version == 2)
            {
                ListenGeburtstageBean lgeburtstage = new ListenGeburtstageBean(db);
                ret = lgeburtstage.create(dt, true);
            }
            else
            {
                // Counts joined rows whose guest birthday has the same day and month as dt and
                // whose stay either covers the end of the day or begins that day. COUNT on
                // geburtsdatum skips guests without a date, and a guest counts once per matching
                // buchungpos row.
                string query = String.Format("select COUNT(g.geburtsdatum) as cnt from buchungpos as bp inner join belegungen as b on bp.belegungid = b.id inner join buchungen as bu on bp.buchungid = bu.id inner join gastdaten as g on bu.gastid = g.id where b.reservierung=0 and b.status={0} and (('{1:00}.{2:00}.{3:0000} 23:59:59' between b.von and b.bis) or (b.von between '{1:00}.{2:00}.{3:0000} 00:00:00' and '{1:00}.{2:00}.{3:0000} 23:59:59')) and DAY(g.geburtsdatum) = {1} and MONTH(g.geburtsdatum) = {2}", Constants.STATUS_GUELTIG, dt.Day, dt.Month, dt.Year);
                dbfield[] dta = db.aSelectSQL(query);
                if (dta != null)
                {
                    if (dta.Length > 0)
                    {
                        // No null check is needed here because COUNT always returns a number.
                        ret = (int)dta[0].getValue();
                    }
                }

            }

            return ret;
        }

    }
}
