using System.Text;

namespace myAccomodation
{
    /// <summary>
    /// One line of the DATEV booking batch (EXTF Buchungsstapel, format version 9, 120 columns)
    /// and its column header line.
    /// </summary>
    public class DatevBuchungen
    {
        /// <summary>
        /// Each slot is one output column, with column number equal to index plus one, so dfs[0] is
        /// column 1. Unnamed slots stay empty columns, which keeps every named field at a fixed
        /// position. A named slot with a length is a text field: written in quotes and cut to
        /// that length. A named slot without a length is a number field and written as it is.
        /// </summary>
        public DatevFieldStruct[] dfs = new DatevFieldStruct[120];
        public DatevBuchungen()
        {
            for (int i = 0; i < dfs.Length; i++)
            {
                dfs[i] = new DatevFieldStruct();
                dfs[i].name = "";
                dfs[i].value = "";
                dfs[i].length = 0;
                dfs[i].nks = 0;
            }
            dfs[0].name = "Umsatz (ohne Soll/Haben-Kz)";//1 Betrag, zwei Nachkommastellen
            dfs[1].name = "Soll/Haben-Kennzeichen";//2 S oder H
            dfs[1].length = 1;
            dfs[2].name = "WKZ Umsatz";//3 Währung
            dfs[2].length = 3;
            dfs[6].name = "Konto";//7 Konto
            dfs[7].name = "Gegenkonto (ohne BU-Schlüssel)";//8 Gegenkonto
            dfs[9].name = "Belegdatum";//10 Belegdatum TTMM
            dfs[10].name = "Belegfeld 1";//11 Belegfeld 1 (Rechnungsnummer)
            dfs[10].length = 36;
            dfs[13].name = "Buchungstext";//14 Buchungstext
            dfs[13].length = 60;
            dfs[14].name = "Postensperre";//15 Postensperre 0/1
            dfs[36].name = "KOST1 - Kostenstelle";//37 Kostenstelle
            dfs[36].length = 36;
            dfs[91].name = "Veranlagungsjahr";//92 Veranlagungsjahr JJJJ
        }
        public string Betrag
        {
            get { return dfs[0].value; }
            set { dfs[0].value = value; }
        }
        public string Kennzeichen
        {
            get { return dfs[1].value; }
            set { dfs[1].value = value; }
        }
        public string WKZUmsatz
        {
            get { return dfs[2].value; }
            set { dfs[2].value = value; }
        }
        public string Kontonummer
        {
            get { return dfs[6].value; }
            set { dfs[6].value = value; }
        }
        public string Gegenkonto
        {
            get { return dfs[7].value; }
            set { dfs[7].value = value; }
        }
        public string Belegdatum
        {
            get { return dfs[9].value; }
            set { dfs[9].value = value; }
        }
        public string Belegfeld1
        {
            get { return dfs[10].value; }
            set { dfs[10].value = value; }
        }
        public string Buchungstext
        {
            get { return dfs[13].value; }
            set { dfs[13].value = value; }
        }
        public string Postensperre
        {
            get { return dfs[14].value; }
            set { dfs[14].value = value; }
        }
        public string Kost1
        {
            get { return dfs[36].value; }
            set { dfs[36].value = value; }
        }
        public string Veranlagungsjahr
        {
            get { return dfs[91].value; }
            set { dfs[91].value = value; }
        }
        /// <summary>
        /// Text fields are quoted (quotes inside doubled) and cut to their length, number fields
        /// are written bare, unnamed slots add only a separator: 249,00;"S";"EUR";;;;10042;8000;...
        /// </summary>
        public string record()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dfs.Length; i++)
            {
                if (dfs[i].name.Length > 0 && dfs[i].length > 0)
                {
                    string sValue = dfs[i].value ?? "";
                    if (sValue.Length > dfs[i].length)
                        sValue = sValue.Substring(0, dfs[i].length);
                    sb.Append("\"").Append(sValue.Replace("\"", "\"\"")).Append("\";");
                }
                else if (dfs[i].name.Length > 0)
                    sb.Append(dfs[i].value).Append(";");
                else
                    sb.Append(";");
            }
            string dummy = sb.ToString();
            // Drops the last semicolon, so 120 slots yield 119 separators.
            dummy = dummy.Substring(0, dummy.Length - 1);
            return dummy;
        }
        /// <summary>
        /// The column header line: the names in the same slot order as record(), unquoted.
        /// </summary>
        public string header()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dfs.Length; i++)
            {
                sb.Append(dfs[i].name).Append(";");
            }
            string dummy = sb.ToString();
            dummy = dummy.Substring(0, dummy.Length - 1);
            return dummy;
        }
    }
}
