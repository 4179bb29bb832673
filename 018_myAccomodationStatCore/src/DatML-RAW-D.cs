/*
 * Serialization classes for a DatML-RAW-D document in the datml-raw 2.0 namespace. The root
 * DatMLRAWD holds options, a protocol, a sender, a receiver and a list of messages, and
 * XmlSerializer maps each public field to a child element or, where marked, an attribute. Leaf
 * values are wrapped in small classes whose one text field becomes the element content, some with
 * a klasse attribute. Kontakt and Berichtszeitraum are choice groups: each pairs an object array
 * with a parallel enum array that names the element each item is written as.
 */
using System.Xml.Serialization;

// Classes of the DatML-RAW-D document (the statistics office's reporting format) that
// eStatistikUebergabe builds and that DatML-RES-D.cs refers to; only the members used are here.

/// <remarks/>
[XmlType(AnonymousType = true, Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
[XmlRoot("DatML-RAW-D", Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de", IsNullable = false)]
public class DatMLRAWD {
    public Optionen optionen;
    public Protokoll protokoll;
    public Absender absender;
    public Empfaenger empfaenger;
    /// <summary>
    /// Each Nachricht entry is written as its own nachricht element directly under the root, after
    /// the options, protocol, sender and receiver.
    /// </summary>
    [XmlElement("nachricht")]
    public Nachricht[] nachricht;
    /// <summary>
    /// The version attribute is omitted when this string is null.
    /// </summary>
    [XmlAttribute]
    public string version;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Optionen {
    public Test test;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Test {
    [XmlAttribute]
    public string kennung;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringDatum {
    /// <summary>
    /// XmlText makes Value the element's text content, so a StringDatum is written as a bare
    /// element holding the date text.
    /// </summary>
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringUhrzeit {
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringWert {
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringTextZeileHTML {
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringTextKlasse {
    /// <summary>
    /// Writes a klasse attribute alongside the text content. StringTextKlasseNoDefault and
    /// StringEmpfaengerkennung have the same fields and differ only in their XML type name.
    /// </summary>
    [XmlAttribute]
    public string klasse;
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringTextKlasseNoDefault {
    [XmlAttribute]
    public string klasse;
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class StringEmpfaengerkennung {
    [XmlAttribute]
    public string klasse;
    [XmlText]
    public string Value;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Anwendung {
    public StringTextZeileHTML anwendungsname;
    public StringTextZeileHTML version;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Absender {
    public StringTextKlasse kennung;
    public Kontakt identifikation;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Kontakt {
    /// <summary>
    /// Items may hold Identitaet or Anschrift objects. Because of XmlChoiceIdentifier, the element
    /// name for Items[i] is taken from ItemsElementName[i], so the two arrays must have equal
    /// length and matching order. For example, an Identitaet at index 0 needs ItemsElementName[0] =
    /// identitaet, and a mismatch makes serialization throw.
    /// </summary>
    [XmlElement("identitaet", typeof(Identitaet))]
    [XmlElement("adresse", typeof(Anschrift))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public object[] Items;
    /// <summary>
    /// XmlIgnore keeps this array out of the XML; it only tells the serializer which element name
    /// to use for each item.
    /// </summary>
    [XmlElement("ItemsElementName")]
    [XmlIgnore]
    public ItemsChoiceType[] ItemsElementName;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de", IncludeInSchema = false)]
public enum ItemsChoiceType {
    identitaet,
    adresse,
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Identitaet {
    public Organisation organisation;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Organisation {
    public StringTextZeileHTML name;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Anschrift {
    public StringTextZeileHTML strasse;
    public StringTextZeileHTML postleitzahl;
    public StringTextZeileHTML ort;
    public StringTextZeileHTML land;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Empfaenger {
    public StringEmpfaengerkennung kennung;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Erhebung {
    public StringTextKlasse kennung;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Berichtszeitraum {
    /// <summary>
    /// jahr and monat are both strings, so the object type alone cannot tell them apart and only
    /// ItemsElementName decides the tag. For example, ItemsElementName = {jahr, monat} writes a
    /// jahr element followed by a monat element.
    /// </summary>
    [XmlElement("jahr", typeof(string))]
    [XmlElement("monat", typeof(string))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public object[] Items;
    [XmlElement("ItemsElementName")]
    [XmlIgnore]
    public ItemsChoiceType2[] ItemsElementName;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de", IncludeInSchema = false)]
public enum ItemsChoiceType2 {
    jahr,
    monat,
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Segment {
    /// <summary>
    /// Fields are written in declaration order, so every hmm element comes before the first
    /// datensegment.
    /// </summary>
    [XmlElement("hmm")]
    public Hilfsmerkmal[] hmm;
    [XmlElement("datensegment", typeof(Datensegment))]
    public object[] Items;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Datensegment {
    /// <summary>
    /// Items is object[] but may hold only Satz instances, each written as a satz element.
    /// </summary>
    [XmlElement("satz", typeof(Satz))]
    public object[] Items;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Hilfsmerkmal {
    /// <summary>
    /// name becomes an attribute of the hmm element and wert its child element.
    /// </summary>
    public StringWert wert;
    [XmlAttribute]
    public string name;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Dateneingang {
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Material {
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Datenattribute {
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Pruefprotokoll {
    public Pruefung pruefung;
    public Pruefdokument dokument;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Pruefung {
    /// <summary>
    /// pruefstufe and the four check steps are written as child elements in this order, and a null
    /// field is left out.
    /// </summary>
    public StringWert pruefstufe;
    public Pruefschritt syntax;
    public Pruefschritt semantik;
    public Pruefschritt autorisierung;
    public Pruefschritt daten;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Pruefschritt {
    [XmlAttribute]
    public string pruefstatus;
}

/// <remarks/>
[XmlType(Namespace = "http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Pruefdokument {
    [XmlAttribute]
    public string dokumentstatus;
    [XmlAttribute]
    public string pruefstatus;
    /// <summary>
    /// verarbeitungshinweis and erlaeuterung are plain string elements, omitted when null.
    /// </summary>
    public string verarbeitungshinweis;
    public string erlaeuterung;
}
