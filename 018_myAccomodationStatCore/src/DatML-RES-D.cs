using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
[System.Xml.Serialization.XmlRootAttribute("DatML-RES-D", Namespace="http://www.destatis.de/schema/datml-raw/2.0/de", IsNullable=false)]
public class DatMLRESD {

    private string memoField;

    private Optionen optionenField;

    private Protokoll protokollField;

    private Absender absenderField;

    private Empfaenger empfaengerField;

    private Pruefprotokoll pruefprotokollField;

    private string versionField;

    /// <remarks/>
    public string memo {
        get {
            return this.memoField;
        }
        set {
            this.memoField = value;
        }
    }

    /// <remarks/>
    public Optionen optionen {
        get {
            return this.optionenField;
        }
        set {
            this.optionenField = value;
        }
    }

    /// <remarks/>
    public Protokoll protokoll {
        get {
            return this.protokollField;
        }
        set {
            this.protokollField = value;
        }
    }

    /// <remarks/>
    public Absender absender {
        get {
            return this.absenderField;
        }
        set {
            this.absenderField = value;
        }
    }

    /// <remarks/>
    public Empfaenger empfaenger {
        get {
            return this.empfaengerField;
        }
        set {
            this.empfaengerField = value;
        }
    }

    /// <remarks/>
    public Pruefprotokoll pruefprotokoll {
        get {
            return this.pruefprotokollField;
        }
        set {
            this.pruefprotokollField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Protokoll {

    private Dateneingang dateneingangField;

    private Dokumentinstanz[] dokumentinstanzField;

    /// <remarks/>
    public Dateneingang dateneingang {
        get {
            return this.dateneingangField;
        }
        set {
            this.dateneingangField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("dokumentinstanz")]
    public Dokumentinstanz[] dokumentinstanz {
        get {
            return this.dokumentinstanzField;
        }
        set {
            this.dokumentinstanzField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Dokumentinstanz {

    private string dateinameField;

    private StringDatum datumField;

    private StringUhrzeit uhrzeitField;

    private Anwendung anwendungField;

    private StringTextKlasseNoDefault dokumentIDField;

    private StringTextKlasseNoDefault[] ressourceIDField;

    /// <remarks/>
    public string dateiname {
        get {
            return this.dateinameField;
        }
        set {
            this.dateinameField = value;
        }
    }

    /// <remarks/>
    public StringDatum datum {
        get {
            return this.datumField;
        }
        set {
            this.datumField = value;
        }
    }

    /// <remarks/>
    public StringUhrzeit uhrzeit {
        get {
            return this.uhrzeitField;
        }
        set {
            this.uhrzeitField = value;
        }
    }

    /// <remarks/>
    public Anwendung anwendung {
        get {
            return this.anwendungField;
        }
        set {
            this.anwendungField = value;
        }
    }

    /// <remarks/>
    public StringTextKlasseNoDefault dokumentID {
        get {
            return this.dokumentIDField;
        }
        set {
            this.dokumentIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ressourceID")]
    public StringTextKlasseNoDefault[] ressourceID {
        get {
            return this.ressourceIDField;
        }
        set {
            this.ressourceIDField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Nachricht {

    private string memoField;

    private StringTextKlasseNoDefault nachrichtenIDField;

    private Erhebung erhebungField;

    private Berichtszeitraum berichtszeitraumField;

    private Absender berichtspflichtigerField;

    private Empfaenger berichtsempfaengerField;

    private Material materialField;

    private Datenattribute datenattributeField;

    private Hilfsmerkmal[] hmmField;

    private object[] itemsField;

    /// <remarks/>
    public string memo {
        get {
            return this.memoField;
        }
        set {
            this.memoField = value;
        }
    }

    /// <remarks/>
    public StringTextKlasseNoDefault nachrichtenID {
        get {
            return this.nachrichtenIDField;
        }
        set {
            this.nachrichtenIDField = value;
        }
    }

    /// <remarks/>
    public Erhebung erhebung {
        get {
            return this.erhebungField;
        }
        set {
            this.erhebungField = value;
        }
    }

    /// <remarks/>
    public Berichtszeitraum berichtszeitraum {
        get {
            return this.berichtszeitraumField;
        }
        set {
            this.berichtszeitraumField = value;
        }
    }

    /// <remarks/>
    public Absender berichtspflichtiger {
        get {
            return this.berichtspflichtigerField;
        }
        set {
            this.berichtspflichtigerField = value;
        }
    }

    /// <remarks/>
    public Empfaenger berichtsempfaenger {
        get {
            return this.berichtsempfaengerField;
        }
        set {
            this.berichtsempfaengerField = value;
        }
    }

    /// <remarks/>
    public Material material {
        get {
            return this.materialField;
        }
        set {
            this.materialField = value;
        }
    }

    /// <remarks/>
    public Datenattribute datenattribute {
        get {
            return this.datenattributeField;
        }
        set {
            this.datenattributeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("hmm")]
    public Hilfsmerkmal[] hmm {
        get {
            return this.hmmField;
        }
        set {
            this.hmmField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("datensegment", typeof(Datensegment))]
    [System.Xml.Serialization.XmlElementAttribute("segment", typeof(Segment))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class AnforderungEmpfangsbestaetigung {

    private string betreffField;

    private string formatField;

    private string versandartField;

    public AnforderungEmpfangsbestaetigung() {
        this.formatField = "default";
        this.versandartField = "default";
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string betreff {
        get {
            return this.betreffField;
        }
        set {
            this.betreffField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("default")]
    public string format {
        get {
            return this.formatField;
        }
        set {
            this.formatField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("default")]
    public string versandart {
        get {
            return this.versandartField;
        }
        set {
            this.versandartField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Satz {

    private object[] itemsField;

    private string anzahlField;

    private string kennungField;

    private string uuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("mm", typeof(Merkmal))]
    [System.Xml.Serialization.XmlElementAttribute("mmgr", typeof(Merkmalsgruppe))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string anzahl {
        get {
            return this.anzahlField;
        }
        set {
            this.anzahlField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string kennung {
        get {
            return this.kennungField;
        }
        set {
            this.kennungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string uuid {
        get {
            return this.uuidField;
        }
        set {
            this.uuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Merkmalsgruppe {

    private object[] itemsField;

    private string htmlnameField;

    private string indexField;

    private string klasseField;

    private string nameField;

    private string textField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("mm", typeof(Merkmal))]
    [System.Xml.Serialization.XmlElementAttribute("mmgr", typeof(Merkmalsgruppe))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("html-name")]
    public string htmlname {
        get {
            return this.htmlnameField;
        }
        set {
            this.htmlnameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string klasse {
        get {
            return this.klasseField;
        }
        set {
            this.klasseField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.destatis.de/schema/datml-raw/2.0/de")]
public class Merkmal {

    private string memoField;

    private object itemField;

    private string htmlnameField;

    private string klasseField;

    private string nameField;

    private string textField;

    private string uuidField;

    /// <remarks/>
    public string memo {
        get {
            return this.memoField;
        }
        set {
            this.memoField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("na", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("wert", typeof(StringWert))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("html-name")]
    public string htmlname {
        get {
            return this.htmlnameField;
        }
        set {
            this.htmlnameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string klasse {
        get {
            return this.klasseField;
        }
        set {
            this.klasseField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string uuid {
        get {
            return this.uuidField;
        }
        set {
            this.uuidField = value;
        }
    }
}
