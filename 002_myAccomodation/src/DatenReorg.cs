/*
 * Sets the Bundesland id on guest records that lack one by looking up each record's postal code in
 * the Plz2BundeslandBean mapping. It opens its own database from the connection's string and
 * closes it in finally. It returns the text of every caught exception, so an empty list means
 * nothing failed.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    class DatenReorg
    {
        public static List<string> setBundeslaenderInGastdaten(System.Data.SqlClient.SqlConnection myConn)
        {
            database myDB = null;
            List<string> brs = new List<string>();
            try
            {
                myDB = new database(myConn.ConnectionString);
                Plz2BundeslandBean pbean = new Plz2BundeslandBean(myDB);
                System.Collections.Hashtable hplz2BLId = pbean.getZuweisungenHashtable();
                // Only rows with land id 45, a five-character code and bundeslandid 0 are picked,
                // so a rerun skips rows already set.
                FormDataHandler fh = new FormDataHandler(myDB.dtrSelectSQL("select id,plz from gastdaten where landid=45 and LEN(plz)=5 and bundeslandid=0"));
                if(fh.check())
                {
                    do
                    {
                        if (hplz2BLId.ContainsKey((string)fh.get("plz")))
                        {
                            int blid = (int)hplz2BLId[(string)fh.get("plz")];
                            // Mapped ids of 0 or below are skipped, leaving the row at 0.
                            if(blid>0)
                            {
                                try
                                {
                                    myDB.execute(string.Format("update gastdaten set bundeslandid={0} where id={1}", blid, (int)fh.get("id")));
                                }
                                catch (Exception exc)
                                {
                                    // A failed update is recorded and the loop moves on to the
                                    // next row.
                                    brs.Add(exc.ToString());
                                }
                            }
                        }
                    } while (fh.next());
                }
            }
            catch (Exception exc)
            {
                // Errors outside a single update end the run, and updates already made stay in
                // place.
                brs.Add(exc.ToString());
            }
            finally
            {
                if (myDB != null)
                    myDB.Close();
            }
            return brs;
        }
    }
}
