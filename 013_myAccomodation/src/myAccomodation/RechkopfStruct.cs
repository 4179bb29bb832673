/*
 * Holds one invoice header: numbering, client, guest address, gross, net and VAT totals split into
 * up to three rate buckets, cancellation data and a hash over the key fields. The totals come from
 * the positions list, because addPos appends a position and then recomputes every sum with
 * fillSumFields. Two further constructors load a stored header: one reads a dbfield array by fixed
 * index, and the other reads a FormDataHandler by column name and also mirrors every value into
 * the vars table. generateHash reads the totals and the address into the hashed string, so its
 * result depends on their values at the moment it is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class RechkopfStruct
    {
        private int id;
        private int rechnr;
        private int ausfertigung;
        private int rechjahr;
        private int mandantid;
        private double rechnungsbetrag;
        private double bruttobetrag;
        private double nettobetrag;
        private double bruttobetrag1;
        private double nettobetrag1;
        private double bruttobetrag2;
        private double nettobetrag2;
        private double bruttobetrag3;
        private double nettobetrag3;
        private double mwstbetrag1;
        private double mwstsatz1;
        private double mwstbetrag2;
        private double mwstsatz2;
        private double mwstbetrag3;
        private double mwstsatz3;
        private int gastid;
        private int anredeid;
        private int landid;
        private int staatsangehid;
        private int lastchangeuser;
        private int status;
        private int stornouser;
        private int kassbuchid;
        private int datevUebergabe;
        private int datevStornoUebergabe;
        private int zahlkondid;
        /// <summary>
        /// Only the parameterless constructor creates this list. The two loading constructors leave
        /// it null until Positionen is assigned, and calling addPos or fillSumFields before that
        /// throws NullReferenceException.
        /// </summary>
        private List<RechposStruct> posList;
        /// <summary>
        /// The string fields start as "", so RechEmpfaenger can read Length on a freshly created
        /// header.
        /// </summary>
        private string anrede = "";
        private string firma = "";
        private string vorname = "";
        private string nachname = "";
        private string strasse = "";
        private string plz = "";
        private string ort = "";
        private string telefon = "";
        private string telefonalt = "";
        private string mobil = "";
        private string telefax = "";
        private string email = "";
        private string besonderheit = "";
        /// <summary>
        /// DateTime.MinValue serves as "not set"; generateHash and the FormDataHandler constructor
        /// rely on this for BelegDatum.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private DateTime storniert = DateTime.MinValue;
        private string stornogrund = "";
        private string hash = "";
        private DateTime belegdatum = DateTime.MinValue;
        /// <summary>
        /// A new header starts with 1 here, but the FormDataHandler constructor sets 0 when the
        /// column is null.
        /// </summary>
        private int svusereid = 1;
        private string steuernr = "";

        /// <summary>
        /// Filled only by the FormDataHandler constructor, keyed by column name, including the keys
        /// "Hash" and "rbetrag". Hashtable.Add throws on a repeated key, and each key is added
        /// once.
        /// </summary>
        public Hashtable vars = new Hashtable();

        public RechkopfStruct()
        {
            posList = new List<RechposStruct>();
        }

        /// <summary>
        /// Each call recomputes all totals from scratch over the whole list, so adding n positions
        /// runs n full passes.
        /// </summary>
        public void addPos(RechposStruct rp)
        {
            posList.Add(rp);
            fillSumFields();
        }
        /// <summary>
        /// Replaces the list but leaves every total at its old value until the next addPos.
        /// </summary>
        public void clearPos()
        {
            posList = new List<RechposStruct>();
        }

        /// <summary>
        /// Assigning a list here does not recompute the totals either.
        /// </summary>
        public List<RechposStruct> Positionen
        {
            get
            {
                return posList;
            }
            set
            {
                posList = value;
            }
        }

        /// <summary>
        /// Rebuilds every sum from the positions. Net is always GBrutto minus Mwstbetrag. The
        /// overall totals take every position, while the three VAT buckets take only positions that
        /// are not booked to the deposit account.
        /// </summary>
        private void fillSumFields()
        {
            Rechnungsbetrag = 0;
            Bruttobetrag = 0;
            Nettobetrag = 0;
            Mwstbetrag1 = 0;
            Mwstbetrag2 = 0;
            Mwstbetrag3 = 0;
            // -1 marks a free VAT bucket. A rate still at -1 afterwards means fewer than three
            // distinct rates occurred among the bucketed positions.
            Mwstsatz1 = -1;
            Mwstsatz2 = -1;
            Mwstsatz3 = -1;
            Bruttobetrag1 = 0;
            Nettobetrag1 = 0;
            Bruttobetrag2 = 0;
            Nettobetrag2 = 0;
            Bruttobetrag3 = 0;
            Nettobetrag3 = 0;

            foreach (RechposStruct rp in Positionen)
            {
                // Positions flagged bAnzahlungsposition are left out only of Rechnungsbetrag. This
                // flag and the KONTO_ANZAHLUNGEN account are checked separately, so a position can
                // be excluded by one rule and not by the other.
                if (rp.bAnzahlungsposition == false)
                {
                    Rechnungsbetrag += rp.GBrutto;
                }

                Bruttobetrag += rp.GBrutto;
                Nettobetrag += (rp.GBrutto - rp.Mwstbetrag);

                // Positions on KONTO_ANZAHLUNGEN count in Bruttobetrag and Nettobetrag but go into
                // no VAT bucket.
                if (rp.KontoId != Constants.KONTO_ANZAHLUNGEN)
                {
                    // Each bucket is claimed by the first rate that reaches it and then collects
                    // only that exact rate. Example: positions (7, gross 107, VAT 7), (19, gross
                    // 119, VAT 19) and (7, gross 53.50, VAT 3.50) give bucket 1 rate 7, VAT 10.50,
                    // gross 160.50, net 150, and bucket 2 rate 19, VAT 19, gross 119, net 100.
                    // Bucket 3 stays at -1. A fourth distinct rate fails all three tests and is
                    // added to no bucket. Rates are compared as doubles with ==, so they must
                    // match exactly.
                    if (Mwstsatz1 == -1 || Mwstsatz1 == rp.Mwstsatz)
                    {
                        Mwstsatz1 = rp.Mwstsatz;
                        Mwstbetrag1 += rp.Mwstbetrag;

                        Bruttobetrag1 += rp.GBrutto;
                        Nettobetrag1 += (rp.GBrutto - rp.Mwstbetrag);
                    }
                    else if (Mwstsatz2 == -1 || Mwstsatz2 == rp.Mwstsatz)
                    {
                        Mwstsatz2 = rp.Mwstsatz;
                        Mwstbetrag2 += rp.Mwstbetrag;

                        Bruttobetrag2 += rp.GBrutto;
                        Nettobetrag2 += (rp.GBrutto - rp.Mwstbetrag);
                    }
                    else if (Mwstsatz3 == -1 || Mwstsatz3 == rp.Mwstsatz)
                    {
                        Mwstsatz3 = rp.Mwstsatz;
                        Mwstbetrag3 += rp.Mwstbetrag;

                        Bruttobetrag3 += rp.GBrutto;
                        Nettobetrag3 += (rp.GBrutto - rp.Mwstbetrag);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a semicolon-joined string of the numbering, totals, VAT fields, guest name and
        /// address, status and cancellation data, then stores Util.getHash of it in Hash. Amounts
        /// and rates use the 0.00 format. Numbers and dates are formatted under the current
        /// culture, so the same data can give a different string under another culture.
        /// </summary>
        public void generateHash()
        {
            string s = "";
            // When BelegDatum is set, the string has 25 fields. Only when BelegDatum is MinValue
            // is a 26th field, its short date string, appended.
            if (BelegDatum != DateTime.MinValue)
            {
                s = string.Format("{0};{1};{2};{3};{4:0.00};{5:0.00};{6:0.00};{7:0.00};{8:0.00};{9:0.00};{10:0.00};{11:0.00};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24}", Rechnr, Ausfertigung, Rechjahr, Mandantid, Bruttobetrag, Nettobetrag, Mwstbetrag1, Mwstsatz1, Mwstbetrag2, Mwstsatz2, Mwstbetrag3, Mwstsatz3, GastId, Firma, Vorname, Nachname, Strasse, Plz, Ort, Landid, Status, Storniert, Stornogrund, Stornouser, KassbuchId);
            }
            else
            {
                s = string.Format("{0};{1};{2};{3};{4:0.00};{5:0.00};{6:0.00};{7:0.00};{8:0.00};{9:0.00};{10:0.00};{11:0.00};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24};{25}", Rechnr, Ausfertigung, Rechjahr, Mandantid, Bruttobetrag, Nettobetrag, Mwstbetrag1, Mwstsatz1, Mwstbetrag2, Mwstsatz2, Mwstbetrag3, Mwstsatz3, GastId, Firma, Vorname, Nachname, Strasse, Plz, Ort, Landid, Status, Storniert, Stornogrund, Stornouser, KassbuchId, BelegDatum.ToShortDateString());
            }

            // Hash is overwritten on every call, so calling again after a hashed field has changed
            // yields a new value.
            Hash = Util.getHash(s);
        }

        /// <summary>
        /// Maps indexes 0 to 51 of the array to the properties in a fixed order, so the array has
        /// to come from a column list in exactly this order. Each value is unboxed with a direct
        /// cast, so a DBNull or a value of another numeric type throws InvalidCastException. vars
        /// stays empty and posList stays null here.
        /// </summary>
        public RechkopfStruct(dbfield[] dbf)
        {
            Id = (int)dbf[0].getValue();
            Rechnr = (int)dbf[1].getValue();
            Ausfertigung = (int)dbf[2].getValue();
            Rechjahr = (int)dbf[3].getValue();
            Mandantid = (int)dbf[4].getValue();
            Bruttobetrag = (double)dbf[5].getValue();
            Nettobetrag = (double)dbf[6].getValue();
            Mwstbetrag1 = (double)dbf[7].getValue();
            Mwstsatz1 = (double)dbf[8].getValue();
            Mwstbetrag2 = (double)dbf[9].getValue();
            Mwstsatz2 = (double)dbf[10].getValue();
            Mwstbetrag3 = (double)dbf[11].getValue();
            Mwstsatz3 = (double)dbf[12].getValue();
            GastId = (int)dbf[13].getValue();
            AnredeId = (int)dbf[14].getValue();
            Anrede = (string)dbf[15].getValue();
            Firma = (string)dbf[16].getValue();
            Vorname = (string)dbf[17].getValue();
            Nachname = (string)dbf[18].getValue();
            Strasse = (string)dbf[19].getValue();
            Plz = (string)dbf[20].getValue();
            Ort = (string)dbf[21].getValue();
            Landid = (int)dbf[22].getValue();
            Staatsangehid = (int)dbf[23].getValue();
            Telefon = (string)dbf[24].getValue();
            TelefonAlt = (string)dbf[25].getValue();
            Mobil = (string)dbf[26].getValue();
            Telefax = (string)dbf[27].getValue();
            EMail = (string)dbf[28].getValue();
            Besonderheit = (string)dbf[29].getValue();
            Lastchange = (DateTime)dbf[30].getValue();
            Lastchangeuser = (int)dbf[31].getValue();
            Status = (int)dbf[32].getValue();
            Storniert = (DateTime)dbf[33].getValue();
            Stornogrund = (string)dbf[34].getValue();
            Stornouser = (int)dbf[35].getValue();
            Hash = (string)dbf[36].getValue();
            KassbuchId = (int)dbf[37].getValue();
            Rechnungsbetrag = (double)dbf[38].getValue();
            Bruttobetrag1 = (double)dbf[39].getValue();
            Nettobetrag1 = (double)dbf[40].getValue();
            Bruttobetrag2 = (double)dbf[41].getValue();
            Nettobetrag2 = (double)dbf[42].getValue();
            Bruttobetrag3 = (double)dbf[43].getValue();
            Nettobetrag3 = (double)dbf[44].getValue();
            BelegDatum = (DateTime)dbf[45].getValue();
            SvUseReId = (int)dbf[46].getValue();
            DatevUebergabe = (int)dbf[47].getValue();
            DatevUebergabe = (int)dbf[48].getValue();
            DatevStornoUebergabe = (int)dbf[49].getValue();
            ZahlKondId = (int)dbf[50].getValue();
            SteuerNr = (string)dbf[51].getValue();
        }

        /// <summary>
        /// Reads each column by name and records it in vars. The columns up to nettobetrag3 are
        /// cast directly and must not be null. From belegdatum on, a null or DBNull value falls
        /// back to MinValue, 0 or "".
        /// </summary>
        public RechkopfStruct(FormDataHandler fdh)
        {
            Id = (int)fdh.get("id");
            vars.Add("id", Id);
            Rechnr = (int)fdh.get("rechnr");
            vars.Add("rechnr", Rechnr);
            Ausfertigung = (int)fdh.get("ausfertigung");
            vars.Add("ausfertigung", Ausfertigung);
            Rechjahr = (int)fdh.get("rechjahr");
            vars.Add("rechjahr", Rechjahr);
            Mandantid = (int)fdh.get("mandantid");
            vars.Add("mandantid", Mandantid);
            Bruttobetrag = (double)fdh.get("bruttobetrag");
            vars.Add("bruttobetrag", Bruttobetrag);
            Nettobetrag = (double)fdh.get("nettobetrag");
            vars.Add("nettobetrag", Nettobetrag);
            Mwstbetrag1 = (double)fdh.get("mwstbetrag1");
            vars.Add("mwstbetrag1", Mwstbetrag1);
            Mwstsatz1 = (double)fdh.get("mwstsatz1");
            vars.Add("mwstsatz1", Mwstsatz1);
            Mwstbetrag2 = (double)fdh.get("mwstbetrag2");
            vars.Add("mwstbetrag2", Mwstbetrag2);
            Mwstsatz2 = (double)fdh.get("mwstsatz2");
            vars.Add("mwstsatz2", Mwstsatz2);
            Mwstbetrag3 = (double)fdh.get("mwstbetrag3");
            vars.Add("mwstbetrag3", Mwstbetrag3);
            Mwstsatz3 = (double)fdh.get("mwstsatz3");
            vars.Add("mwstsatz3", Mwstsatz3);
            GastId = (int)fdh.get("gastid");
            vars.Add("gastid", GastId);
            AnredeId = (int)fdh.get("anredeid");
            vars.Add("anredeid", AnredeId);
            Anrede = (string)fdh.get("anrede");
            vars.Add("anrede", Anrede);
            Firma = (string)fdh.get("firma");
            vars.Add("firma", Firma);
            Vorname = (string)fdh.get("vorname");
            vars.Add("vorname", Vorname);
            Nachname = (string)fdh.get("nachname");
            vars.Add("nachname", Nachname);
            Strasse = (string)fdh.get("strasse");
            vars.Add("strasse", Strasse);
            Plz = (string)fdh.get("plz");
            vars.Add("plz", Plz);
            Ort = (string)fdh.get("ort");
            vars.Add("ort", Ort);
            Landid = (int)fdh.get("landid");
            vars.Add("landid", Landid);
            Staatsangehid = (int)fdh.get("staatsangehid");
            vars.Add("staatsangehid", Staatsangehid);
            Telefon = (string)fdh.get("telefon");
            vars.Add("telefon", Telefon);
            TelefonAlt = (string)fdh.get("telefonalt");
            vars.Add("telefonalt", TelefonAlt);
            Mobil = (string)fdh.get("mobil");
            vars.Add("mobil", Mobil);
            Telefax = (string)fdh.get("telefax");
            vars.Add("telefax", Telefax);
            EMail = (string)fdh.get("email");
            vars.Add("email", EMail);
            Besonderheit = (string)fdh.get("besonderheit");
            vars.Add("besonderheit", Besonderheit);
            Lastchange = (DateTime)fdh.get("lastchange");
            vars.Add("lastchange", Lastchange);
            Lastchangeuser = (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", Lastchangeuser);
            Status = (int)fdh.get("status");
            vars.Add("status", Status);
            Storniert = (DateTime)fdh.get("storniert");
            vars.Add("storniert", Storniert);
            Stornogrund = (string)fdh.get("stornogrund");
            vars.Add("stornogrund", Stornogrund);
            Stornouser = (int)fdh.get("stornouser");
            vars.Add("stornouser", Stornouser);
            Hash = (string)fdh.get("hash");
            vars.Add("Hash", Hash);
            KassbuchId = (int)fdh.get("kassbuchid");
            vars.Add("kassbuchid", KassbuchId);
            // The column rbetrag feeds Rechnungsbetrag, and rbetrag is also the key used in vars.
            Rechnungsbetrag = (double)fdh.get("rbetrag");
            vars.Add("rbetrag", Rechnungsbetrag);
            Bruttobetrag1 = (double)fdh.get("bruttobetrag1");
            vars.Add("bruttobetrag1", Bruttobetrag1);
            Nettobetrag1 = (double)fdh.get("nettobetrag1");
            vars.Add("nettobetrag1", Nettobetrag1);
            Bruttobetrag2 = (double)fdh.get("bruttobetrag2");
            vars.Add("bruttobetrag2", Bruttobetrag2);
            Nettobetrag2 = (double)fdh.get("nettobetrag2");
            vars.Add("nettobetrag2", Nettobetrag2);
            Bruttobetrag3 = (double)fdh.get("bruttobetrag3");
            vars.Add("bruttobetrag3", Bruttobetrag3);
            Nettobetrag3 = (double)fdh.get("nettobetrag3");
            vars.Add("nettobetrag3", Nettobetrag3);
            // get is called up to three times for each of these columns: twice for the null tests
            // and once for the cast.
            BelegDatum = (fdh.get("belegdatum") == null || fdh.get("belegdatum")==DBNull.Value ? DateTime.MinValue : (DateTime)fdh.get("belegdatum"));
            vars.Add("belegdatum", BelegDatum);
            SvUseReId = (fdh.get("svusereid") == null || fdh.get("svusereid") == DBNull.Value ? 0 : (int)fdh.get("svusereid"));
            vars.Add("svusereid", SvUseReId);
            DatevUebergabe = (fdh.get("datevUebergabe") == null || fdh.get("datevUebergabe") == DBNull.Value ? 0 : (int)fdh.get("datevUebergabe"));
            vars.Add("datevUebergabe", DatevUebergabe);
            DatevStornoUebergabe = (fdh.get("datevStornoUebergabe") == null || fdh.get("datevStornoUebergabe") == DBNull.Value ? 0 : (int)fdh.get("datevStornoUebergabe"));
            vars.Add("datevStornoUebergabe", DatevStornoUebergabe);
            ZahlKondId = (fdh.get("zahlkondid") == null || fdh.get("zahlkondid") == DBNull.Value ? 0 : (int)fdh.get("zahlkondid"));
            vars.Add("zahlkondid", ZahlKondId);
            SteuerNr = (fdh.get("steuernr") == null || fdh.get("steuernr") == DBNull.Value ? "" : (string)fdh.get("steuernr"));
            vars.Add("steuernr", SteuerNr);
        }

        /// <summary>
        /// Copies the guest's salutation, name, address and contact fields. GastId, Besonderheit
        /// and all amounts are left as they are.
        /// </summary>
        public void fillGastdaten(GastdatenStruct gs)
        {
            AnredeId = gs.AnredeId;
            Anrede = gs.Anrede;
            Firma = gs.Firma;
            Vorname = gs.Vorname;
            Nachname = gs.Nachname;
            Strasse = gs.Strasse;
            Plz = gs.Plz;
            Ort = gs.Ort;
            Landid = gs.Landid;
            Staatsangehid = gs.Staatsangehid;
            Telefon = gs.Telefon;
            TelefonAlt = gs.TelefonAlt;
            Mobil = gs.Mobil;
            Telefax = gs.Telefax;
            EMail = gs.EMail;
        }

        /// <summary>
        /// Returns Firma when it is not empty. Otherwise it returns "Vorname, Nachname" when both
        /// are present (A and B give "A, B"), else Nachname if present, else Vorname, which may be
        /// "". Length is read directly, so a null in any of the three fields throws.
        /// </summary>
        public string RechEmpfaenger
        {
            get
            {
                if (Firma.Length > 0)
                {
                    return Firma;
                }
                else
                {
                    if (Vorname.Length > 0 && Nachname.Length > 0)
                    {
                        return Vorname + ", " + Nachname;
                    }
                    else if (Nachname.Length > 0)
                    {
                        return Nachname;
                    }
                    else
                    {
                        return Vorname;
                    }
                }
            }
        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public int Rechnr
        {
            get
            {
                return rechnr;
            }
            set
            {
                rechnr = value;
            }
        }

        public int Ausfertigung
        {
            get
            {
                return ausfertigung;
            }
            set
            {
                ausfertigung = value;
            }
        }

        public int Rechjahr
        {
            get
            {
                return rechjahr;
            }
            set
            {
                rechjahr = value;
            }
        }

        public int Mandantid
        {
            get
            {
                return mandantid;
            }
            set
            {
                mandantid = value;
            }
        }

        /// <summary>
        /// Gross sum without positions flagged bAnzahlungsposition; it equals Bruttobetrag when no
        /// position carries the flag.
        /// </summary>
        public double Rechnungsbetrag
        {
            get
            {
                return rechnungsbetrag;
            }
            set
            {
                rechnungsbetrag = value;
            }
        }

        /// <summary>
        /// Gross sum over all positions, deposit positions included.
        /// </summary>
        public double Bruttobetrag
        {
            get
            {
                return bruttobetrag;
            }
            set
            {
                bruttobetrag = value;
            }
        }

        public double Nettobetrag
        {
            get
            {
                return nettobetrag;
            }
            set
            {
                nettobetrag = value;
            }
        }

        public double Bruttobetrag1
        {
            get
            {
                return bruttobetrag1;
            }
            set
            {
                bruttobetrag1 = value;
            }
        }

        public double Nettobetrag1
        {
            get
            {
                return nettobetrag1;
            }
            set
            {
                nettobetrag1 = value;
            }
        }

        public double Bruttobetrag2
        {
            get
            {
                return bruttobetrag2;
            }
            set
            {
                bruttobetrag2 = value;
            }
        }

        public double Nettobetrag2
        {
            get
            {
                return nettobetrag2;
            }
            set
            {
                nettobetrag2 = value;
            }
        }

        public double Bruttobetrag3
        {
            get
            {
                return bruttobetrag3;
            }
            set
            {
                bruttobetrag3 = value;
            }
        }

        public double Nettobetrag3
        {
            get
            {
                return nettobetrag3;
            }
            set
            {
                nettobetrag3 = value;
            }
        }

        public double Mwstbetrag1
        {
            get
            {
                return mwstbetrag1;
            }
            set
            {
                mwstbetrag1 = value;
            }
        }

        /// <summary>
        /// After fillSumFields this is -1 when every position is booked to KONTO_ANZAHLUNGEN or the
        /// list is empty.
        /// </summary>
        public double Mwstsatz1
        {
            get
            {
                return mwstsatz1;
            }
            set
            {
                mwstsatz1 = value;
            }
        }

        public double Mwstbetrag2
        {
            get
            {
                return mwstbetrag2;
            }
            set
            {
                mwstbetrag2 = value;
            }
        }

        public double Mwstsatz2
        {
            get
            {
                return mwstsatz2;
            }
            set
            {
                mwstsatz2 = value;
            }
        }

        public double Mwstbetrag3
        {
            get
            {
                return mwstbetrag3;
            }
            set
            {
                mwstbetrag3 = value;
            }
        }

        public double Mwstsatz3
        {
            get
            {
                return mwstsatz3;
            }
            set
            {
                mwstsatz3 = value;
            }
        }

        public int GastId
        {
            get
            {
                return gastid;
            }
            set
            {
                gastid = value;
            }
        }

        public int AnredeId
        {
            get
            {
                return anredeid;
            }
            set
            {
                anredeid = value;
            }
        }

        public string Anrede
        {
            get
            {
                return anrede;
            }
            set
            {
                anrede = value;
            }
        }

        public string Firma
        {
            get
            {
                return firma;
            }
            set
            {
                firma = value;
            }
        }

        public string Vorname
        {
            get
            {
                return vorname;
            }
            set
            {
                vorname = value;
            }
        }

        public string Nachname
        {
            get
            {
                return nachname;
            }
            set
            {
                nachname = value;
            }
        }

        public string Strasse
        {
            get
            {
                return strasse;
            }
            set
            {
                strasse = value;
            }
        }

        public string Plz
        {
            get
            {
                return plz;
            }
            set
            {
                plz = value;
            }
        }

        public string Ort
        {
            get
            {
                return ort;
            }
            set
            {
                ort = value;
            }
        }

        public int Landid
        {
            get
            {
                return landid;
            }
            set
            {
                landid = value;
            }
        }

        public int Staatsangehid
        {
            get
            {
                return staatsangehid;
            }
            set
            {
                staatsangehid = value;
            }
        }

        public string Telefon
        {
            get
            {
                return telefon;
            }
            set
            {
                telefon = value;
            }
        }

        public string TelefonAlt
        {
            get
            {
                return telefonalt;
            }
            set
            {
                telefonalt = value;
            }
        }

        public string Mobil
        {
            get
            {
                return mobil;
            }
            set
            {
                mobil = value;
            }
        }

        public string Telefax
        {
            get
            {
                return telefax;
            }
            set
            {
                telefax = value;
            }
        }

        public string EMail
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }

        public string Besonderheit
        {
            get
            {
                return besonderheit;
            }
            set
            {
                besonderheit = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }

        public int Lastchangeuser
        {
            get
            {
                return lastchangeuser;
            }
            set
            {
                lastchangeuser = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public DateTime Storniert
        {
            get
            {
                return storniert;
            }
            set
            {
                storniert = value;
            }
        }

        public string Stornogrund
        {
            get
            {
                return stornogrund;
            }
            set
            {
                stornogrund = value;
            }
        }

        public int Stornouser
        {
            get
            {
                return stornouser;
            }
            set
            {
                stornouser = value;
            }
        }

        /// <summary>
        /// Set by generateHash or loaded from storage; nothing here compares it with the current
        /// fields.
        /// </summary>
        public string Hash
        {
            get
            {
                return hash;
            }
            set
            {
                hash = value;
            }
        }

        /// <summary>
        /// KassbuchId is one of the fields hashed by generateHash.
        /// </summary>
        public int KassbuchId
        {
            get
            {
                return kassbuchid;
            }
            set
            {
                kassbuchid = value;
            }
        }

        /// <summary>
        /// MinValue means unset; generateHash uses this value to decide whether the short date
        /// becomes a 26th field.
        /// </summary>
        public DateTime BelegDatum
        {
            get
            {
                return belegdatum;
            }

            set
            {
                belegdatum = value;
            }
        }

        public int SvUseReId
        {
            get
            {
                return svusereid;
            }

            set
            {
                svusereid = value;
            }
        }

        /// <summary>
        /// 0 when the column is null in the FormDataHandler constructor.
        /// </summary>
        public int DatevUebergabe
        {
            get
            {
                return datevUebergabe;
            }

            set
            {
                datevUebergabe = value;
            }
        }

        public int DatevStornoUebergabe
        {
            get
            {
                return datevStornoUebergabe;
            }

            set
            {
                datevStornoUebergabe = value;
            }
        }

        /// <summary>
        /// 0 when the column is null in the FormDataHandler constructor.
        /// </summary>
        public int ZahlKondId
        {
            get
            {
                return zahlkondid;
            }

            set
            {
                zahlkondid = value;
            }
        }

        /// <summary>
        /// "" by default, and also when the column is null in the FormDataHandler constructor.
        /// </summary>
        public string SteuerNr
        {
            get
            {
                return steuernr;
            }

            set
            {
                steuernr = value;
            }
        }
    }
}
