/*
 * Holds one address master record as 243 positional name/value slots and turns it into
 * semicolon-separated lines. The constructor gives every slot empty strings and then names the
 * eighteen slots that have properties; each property reads or writes the value at one fixed index.
 * header emits the names and record the values in slot order, quoting only named slots and leaving
 * the rest as empty fields, so both lines have the same 243 columns.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
    public class DatevStammdaten
    {
        /// <summary>
        /// Public, so callers may also fill slots directly; record outputs a value only where that
        /// slot's name is non-empty.
        /// </summary>
        public DatevFieldStruct[] dfs=new DatevFieldStruct[243];
        public DatevStammdaten()
        {
            // Every slot gets empty strings first so record and header can read name.Length
            // without a null check.
            for (int i = 0; i < dfs.Length; i++)
            {
                dfs[i] = new DatevFieldStruct();
                dfs[i].name = "";
                dfs[i].value = "";
                dfs[i].nks = 0;

            }
            // Each name is the header text of its column, and its array index fixes the column
            // position in both output lines.
            dfs[0].name = "konto";//1 Lfd.Nr. (Debitoren-Nr.) 
            dfs[1].name = "unternehmen";//2 Unternehmen / Institution
            dfs[3].name = "personNachname";//3 Name der Person 
            dfs[4].name = "personVorname";//4 Vorname der Person 
            dfs[6].name = "adressdatentyp";//6 Adressdatentyp (1=Person; 2=Firma)
            dfs[10].name = "anrede";//10 Anrede 
            dfs[11].name = "titel";//11 Titel
            dfs[14].name = "adressart";
            dfs[15].name = "strasse";//15 Strasse
            dfs[17].name = "plz";//17 Postleitzahl
            dfs[18].name = "ort";//18 Ort
            dfs[19].name = "land";//19 Land-Bezeichnung
            dfs[28].name = "telefon";//28 1. Telefonnummer 
            dfs[30].name = "telefonGeschaeftlich";//30 2. Telefonnummer 
            dfs[32].name = "email";//32 1. E-Mail-Adresse 
            dfs[34].name = "internet";//34 1. Internetadresse 
            dfs[36].name = "fax";//36 Faxnummer 
            dfs[101].name = "ansprechpartner";//101 Kontaktperson
        }
        public string Konto
        {
            get { return dfs[0].value; }
            set { dfs[0].value = value; }
        }
        public string Unternehmen
        {
            get { return dfs[1].value; }
            set { dfs[1].value = value; }
        }
        public string Nachname
        {
            get { return dfs[3].value; }
            set { dfs[3].value = value; }
        }
        public string Vorname
        {
            get { return dfs[4].value; }
            set { dfs[4].value = value; }
        }
        public string AdressTyp
        {
            get { return dfs[6].value; }
            set { dfs[6].value = value; }
        }
        public string Anrede
        {
            get { return dfs[10].value; }
            set { dfs[10].value = value; }
        }
        public string Titel
        {
            get { return dfs[11].value; }
            set { dfs[11].value = value; }
        }
        public string Adressart
        {
            get { return dfs[14].value; }
            set { dfs[14].value = value; }
        }
        public string Strasse
        {
            get { return dfs[15].value; }
            set { dfs[15].value = value; }
        }
        public string Plz
        {
            get { return dfs[17].value; }
            set { dfs[17].value = value; }
        }
        public string Ort
        {
            get { return dfs[18].value; }
            set { dfs[18].value = value; }
        }
        public string Land
        {
            get { return dfs[19].value; }
            set { dfs[19].value = value; }
        }
        public string Telefon
        {
            get { return dfs[28].value; }
            set { dfs[28].value = value; }
        }
        public string TelefonGeschaeftlich
        {
            get { return dfs[30].value; }
            set { dfs[30].value = value; }
        }
        public string eMail
        {
            get { return dfs[32].value; }
            set { dfs[32].value = value; }
        }
        public string Internet
        {
            get { return dfs[34].value; }
            set { dfs[34].value = value; }
        }
        public string Fax
        {
            get { return dfs[36].value; }
            set { dfs[36].value = value; }
        }
        public string Ansprechpartner
        {
            get { return dfs[101].value; }
            set { dfs[101].value = value; }
        }
        /// <summary>
        /// Quotes each named slot's value with inner quotes doubled and a null value treated as
        /// empty, while unnamed slots stay empty. E.g. with only Konto 10001 and Nachname Meier
        /// set, the line starts "10001";"";;"Meier";"";; because slot 1 is named but empty and
        /// slots 2 and 5 are unnamed.
        /// </summary>
        public string record()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dfs.Length; i++)
            {
                if (dfs[i].name.Length > 0)
                    sb.Append("\"").Append((dfs[i].value ?? "").Replace("\"", "\"\"")).Append("\";");
                else
                    sb.Append(";");
            }
            // Every slot adds a trailing semicolon, so the last one is cut off, leaving 242
            // separators between 243 fields.
            string dummy = sb.ToString();
            dummy = dummy.Substring(0, dummy.Length - 1);
            return dummy;
        }
        /// <summary>
        /// Same layout as record but with slot names instead of values, so each column heading
        /// lines up with its value.
        /// </summary>
        public string header()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dfs.Length; i++)
            {
                if (dfs[i].name.Length > 0)
                    sb.Append("\"").Append(dfs[i].name).Append("\";");
                else
                    sb.Append(";");
            }
            string dummy = sb.ToString();
            dummy = dummy.Substring(0, dummy.Length - 1);
            return dummy;
        }
    }
}
