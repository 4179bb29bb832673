/*
 * Holds invoice data as plain mutable property bags with no logic of their own. InvoiceData is the
 * root: it carries buyer and seller Adresse objects, totals, dates and lists of Positionen line
 * items, Steuerbetraege tax breakdowns and Versandkosten shipping entries. A caller fills an
 * InvoiceData and its lists; nothing here checks that totals, tax lines and items agree. The
 * payment kind is stored as an int meant to match a Zahlungsarten code.
 */
using System;
using System.Collections.Generic;

namespace ZUGferdAddon
{
    /// <summary>
    /// Payment-kind codes used as values of InvoiceData.zahlungsart; they are static fields rather
    /// than constants, so any code can reassign them at run time.
    /// </summary>
    public class Zahlungsarten
    {
        public Zahlungsarten() { }
        public static int UEBERWEISUNG = 58;
        public static int LASTSCHRIFT = 59;
        public static int BARZAHLUNG = 10;
        public static int KARTE = 49;
    }

    public class InvoiceData
    {
        public InvoiceData() { }
        public string rechnungsNummer { get; set; }
        public DateTime rechnungsDatum { get; set; }
        public string rechnungsNummerAlsReferenz { get; set; }
        /// <summary>
        /// Nullable dates and amounts mark optional values, while non-nullable DateTime fields such
        /// as rechnungsDatum stay DateTime.MinValue if never set.
        /// </summary>
        public DateTime? bestellungVom { get; set; }
        public string bestellNummer { get; set; } = "";
        /// <summary>
        /// Collections start empty rather than null, so callers can Add without a null check.
        /// </summary>
        public List<string> rechnungNotiz { get; set; } = new List<string>();
        public Adresse kunde { get; set; }
        public string kundeKontaktperson {get; set;}
        public string kundeSteuerNr { get; set;}
        public string kundenBestellNr { get; set;}
        /// <summary>
        /// Unset buyer bank details and creditor id hold the text unbekannt, while unset seller
        /// bank fields hold empty strings.
        /// </summary>
        public string kundenIBAN { get; set; } = "unbekannt";
        public string kundenBIC { get; set; } = "unbekannt";
        public Adresse verkaeufer {get; set; }
        public string verkaeuferSteuerNr {get; set;}
        public string verkaeuferUStId {get; set;}
        public string verkaeuferGlaeubigerId { get; set; } = "unbekannt";
        public string verkaeuferIBAN { get; set; } = "";
        public string verkaeuferBIC { get; set; } = "";
        public string lieferscheinNr {get;set;}
        public DateTime? lieferscheinDatum {get;set;}
        public DateTime? lieferDatum {get;set;}
        public decimal rechnungsBetrag {get;set;}
        public decimal? zuschlaegeBetrag {get;set;}
        public decimal? abschlaegeBetrag {get;set;}
        public decimal mwstbasisBetrag {get;set;}
        public decimal mwstgesamtBetrag {get;set;}
        public decimal bruttoBetrag {get;set;}
        public decimal? anzahlungsBetrag {get;set;}
        public decimal zahlbetragBetrag {get;set;}
        public string zahlungsbedingungen {get;set;}
        public DateTime zahlbarBis {get;set;}
        public string verwendungszweck {get;set;}

        public List<Steuerbetraege> steuerBetraege {get; set;} = new List<Steuerbetraege>();
        public List<Versandkosten> versandKosten {get; set;} = new List<Versandkosten>();
        public List<Positionen> positionen { get; set; } = new List<Positionen>();
        /// <summary>
        /// Defaults to 0, which matches none of the Zahlungsarten codes, so an unset payment kind
        /// can be told apart.
        /// </summary>
        public int zahlungsart {get; set;} = 0;
        public string mandref {get; set;} = "";
        
    }

    public class Positionen
    {
        public Positionen() { }

        public int posNr { get; set; }
        public DateTime lieferDatum { get; set; }
        public decimal anzahl { get; set; }
        public DateTime abrechnungStart { get; set; }
        public DateTime abrechnungEnde { get; set; }
        public string kundenID { get; set; }
        public string beschreibung { get; set; }
        public decimal bruttoPreis { get; set; }
        public decimal gesamtPreis { get; set; }
        public string artikel { get; set; }
        public decimal nettoPreis { get; set; }
        public string verkaeuferID { get; set; }
        public decimal steuersatz { get; set; }
        public decimal einheitAnzahl { get; set; }

        /// <summary>
        /// Unit defaults to STK; the four constants below are the unit strings defined here.
        /// </summary>
        public string einheit { get; set; } = STK;
        public bool isKommentar { get; set; } = false;
        public const string STK = "Stk";
        public const string TGE = "Tag";
        public const string MON = "Monat";
        public const string YHR = "Jahr";
    }

    public class Steuerbetraege
    {
        public Steuerbetraege() { }
        /// <summary>
        /// One entry per tax rate; nothing here computes steuerBetr from steuerSatz and
        /// steuerBasisBetrag.
        /// </summary>
        public decimal steuerSatz { get; set; }
        public decimal steuerBasisBetrag { get; set; }
        public decimal steuerBetr { get; set; }
    }

    public class Versandkosten
    {
        public Versandkosten() { }
        /// <summary>
        /// Each shipping cost carries its own tax rate, kept apart from the item rates.
        /// </summary>
        public decimal betrag { get; set; }
        public string beschreibung { get; set; }
        public decimal steuersatz { get; set; }
    }
}
