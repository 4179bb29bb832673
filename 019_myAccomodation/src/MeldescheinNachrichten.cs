using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace myAccomodation
{
    // Nachrichten des Meldeschein-Dienstes (OMS), wie sie MeldescheinWorker mit dem XmlSerializer
    // schreibt und liest. Das Wurzelelement steht im Namensraum des Dienstes, alle Kindelemente
    // ohne Namensraum: MeldescheinWorker setzt beides in die Antworten ein (addNS) und nimmt das
    // xmlns="" der Kindelemente aus den Anfragen wieder heraus. Nur die Felder, die das Programm
    // setzt oder liest; weitere Elemente der Antworten überliest der XmlSerializer.

    /// <summary>
    /// Katalog eines Ortes (Antwort auf GET /ort/{OrtId}): Gästeklassen, Anreisearten,
    /// Aufenthaltsarten und "aufmerksam durch", je mit Nummer und Text.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    [XmlRoot(Namespace = "http://evlerex.bayern/oms", IsNullable = false)]
    public class ortdaten
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("klasse", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public klasse[] klassen;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("anreiseart", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public anreiseart[] anreisearten;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("aufenthaltart", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public aufenthaltart[] aufenthaltarten;

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("aufmerksamart", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public aufmerksamart[] aufmerksamarten;
    }

    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class klasse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int nr;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string text;
    }

    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class anreiseart
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int nr;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string text;
    }

    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class aufenthaltart
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int nr;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string text;
    }

    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class aufmerksamart
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int nr;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string text;
    }

    /// <summary>
    /// Anfrage an POST /ms: Meldeschein anlegen (newMS), ändern (changeMS) oder stornieren
    /// (cancelMS), mit den Gästen (Einzel-Meldeschein) oder den Personen je Klasse
    /// (Gruppen-Meldeschein) und dem Prüfwert hmc.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    [XmlRoot(Namespace = "http://evlerex.bayern/oms", IsNullable = false)]
    public class msrq
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string version;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string action;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hausid;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int ortid;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string source;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string subsource;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string externereferenz;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public long meldescheinnummer;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool werbeemailerlaubt;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool sendemailegc;
        [XmlIgnore]
        public bool sendemailegcSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string autonummer;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string firma1;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string firma2;
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public DateTime anreise;
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public DateTime abreise;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string aufmerksamdurch;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string anreiseart;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string aufenthaltsgrund;
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("gast", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public gast[] gaeste;
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("gruppenklasse", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public gruppenklasse[] gruppenklassen;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string hmc;
    }

    /// <summary>
    /// Ein Gast des Meldescheins; Platz 0 ist die Hauptperson (typ 0).
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class gast
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nachname;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string vorname;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string geburtsdatum;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nationalitaet;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string passnummer;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string anrede;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string strasse;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string land;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string plz;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ort;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string email;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string externereferenz;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int klasse;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int typ;
    }

    /// <summary>
    /// Personenzahl einer Gästeklasse im Gruppen-Meldeschein.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    public class gruppenklasse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int anzahl;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int klasse;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int typ;
    }

    /// <summary>
    /// Antwort auf POST /ms: resultCode 0 heißt angenommen, mit der Meldescheinnummer und dem
    /// Namen des PDFs unter der PDF-Adresse; sonst steht der Grund in resultMessage.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    [XmlRoot(Namespace = "http://evlerex.bayern/oms", IsNullable = false)]
    public class msrs
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public long meldescheinnummer;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int resultCode;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string resultMessage;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string pdf;
    }

    /// <summary>
    /// Anfrage und Antwort des PreCheckIn (POST /pci2/xml, action new, list, get, used, cancel,
    /// mail). Die Anfrage nennt das Haus in hausUid, die Antwort in hausId; status 0 heißt ok
    /// (Constants.OMS_PRECHECKIN_STATUS_*). Die Liste (list) steht in pcilist, die vom Gast
    /// erfassten Personen (get) in gast.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://evlerex.bayern/oms")]
    [XmlRoot(Namespace = "http://evlerex.bayern/oms", IsNullable = false)]
    public class pciExchange
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string version;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int ortId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hausUid;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hausId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string anreise;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string abreise;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string email;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string action;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int status;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool vonGastGefuellt;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string landIso;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string strasse;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string plz;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ort;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string tel;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool werbungerlaubt;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool beruflich;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string arbeitgeber;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string kfzkennzeichen;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool sendMail;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string link;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string uuid;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int internalId;
        [XmlElement("gast", Form = XmlSchemaForm.Unqualified)]
        public PciGast[] gast;
        [XmlElement("pcilist", Form = XmlSchemaForm.Unqualified)]
        public PciList[] pcilist;
    }

    /// <summary>
    /// Eine Person des PreCheckIn; Platz 0 ist der buchende Gast.
    /// </summary>
    [XmlType(Namespace = "http://evlerex.bayern/oms")]
    public class PciGast
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string vorname;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nachname;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string geburtstag;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int anredeId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int klasseId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nationIso;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string passnr;
    }

    /// <summary>
    /// Ein Eintrag der Liste (action list): der PreCheckIn und ob der Gast ihn ausgefüllt hat.
    /// </summary>
    [XmlType(Namespace = "http://evlerex.bayern/oms")]
    public class PciList
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string uuid;
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool vonGastGefuellt;
    }
}
