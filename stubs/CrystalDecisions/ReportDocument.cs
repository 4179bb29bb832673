// Stand-in for the Crystal Reports runtime (not the real product): the report engine.
//
// A report file (*.rpt) of this stand-in is a small XML file, not a real Crystal report:
//
//   <report title="Belegungsliste {?Auswertungstag}" landscape="false">
//     <from>belegungen inner join gastdaten on gastdaten.id = belegungen.gastid</from>
//     <where>belegungen.mandantid > 0</where>                      (optional, fixed SQL condition)
//     <orderby>belegungen.von, gastdaten.name</orderby>             (optional)
//     <column header="Anreise" field="belegungen.von" width="12" format="dd.MM.yyyy" />
//     <column header="Betrag" field="buchungen.betrag" width="10" format="N2" align="right" sum="true" />
//   </report>
//
// title: heading of every page; {?Name} in it is replaced by the value of parameter Name.
// landscape: "true" prints A4 landscape, otherwise portrait.
// from: the SQL FROM part (tables and joins); where: an extra SQL condition, {?Name} in it becomes an SQL parameter.
// orderby: the SQL ORDER BY part. column: field is an SQL expression of the row, header its column title,
// width its share of the page width (default 10), format a .NET format (e.g. N2, dd.MM.yyyy), align
// left|center|right, sum="true" prints the column's total at the end.
// The record selection formula set by the program (Crystal syntax) is turned into an SQL condition
// (FormulaToSql.cs); the rows are read with the logon set by SetConnection/SetDatabaseLogon from SQL Server.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ConnectionInfo m_connection = new ConnectionInfo();
        private readonly Dictionary<string, object> m_parameter = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private ReportDefinition m_def;
        private List<BerichtSeite> m_seiten;

        public ReportDocument()
        {
            DataSourceConnections = new DataSourceConnections(m_connection);
        }

        public DataSourceConnections DataSourceConnections { get; private set; }

        /// <summary>Crystal formula selecting the rows of the report.</summary>
        public string RecordSelectionFormula { get; set; } = "";

        internal string FileName { get; private set; } = "";

        internal ReportDefinition Definition
        {
            get
            {
                if (m_def == null) throw new InvalidOperationException("Es wurde kein Bericht geladen.");
                return m_def;
            }
        }

        /// <summary>Reads the report file (Windows paths are accepted on other systems too).</summary>
        public void Load(string filename)
        {
            string pfad = filename;
            if (Path.DirectorySeparatorChar != '\\')
                pfad = pfad.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(pfad))
                throw new FileNotFoundException("Der Bericht " + filename + " wurde nicht gefunden.", filename);
            m_def = ReportDefinition.Read(pfad);
            FileName = pfad;
            m_seiten = null;
        }

        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            m_connection.User = user ?? "";
            m_connection.Password = password ?? "";
            m_connection.Server = server ?? "";
            m_connection.Database = database ?? "";
            m_connection.IntegratedSecurity = false;
            m_seiten = null;
        }

        public void SetParameterValue(string name, object val)
        {
            m_parameter[name] = val;
            m_seiten = null;
        }

        /// <summary>Drops the rows read so far; they are read again for the next output.</summary>
        public void Refresh()
        {
            m_seiten = null;
        }

        public void Close()
        {
            m_def = null;
            m_seiten = null;
        }

        /// <summary>Prints the report on the printer of printerSettings (all pages).</summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            List<BerichtSeite> seiten = Seiten();
            int naechste = 0;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings = printerSettings;
                doc.DefaultPageSettings = pageSettings;
                doc.DefaultPageSettings.Landscape = Definition.Querformat;
                doc.DocumentName = Path.GetFileNameWithoutExtension(FileName);
                doc.PrintPage += (s, e) =>
                {
                    if (seiten.Count > 0)
                        BerichtSeite.ZeichnenGdi(seiten[naechste], e.Graphics, new System.Drawing.RectangleF(-e.PageSettings.HardMarginX,
                            -e.PageSettings.HardMarginY, e.PageBounds.Width, e.PageBounds.Height));
                    naechste++;
                    e.HasMorePages = naechste < seiten.Count;
                };
                doc.Print();
            }
        }

        /// <summary>Pages of the report, from the rows read at the first call after a change.</summary>
        internal List<BerichtSeite> Seiten()
        {
            if (m_seiten == null)
            {
                ReportDefinition def = Definition;
                m_seiten = BerichtSeite.Layout(def, TitelMitParametern(def), ZeilenLesen(def));
            }
            return m_seiten;
        }

        private string TitelMitParametern(ReportDefinition def)
        {
            return Regex.Replace(def.Titel, @"\{\?([^}]+)\}", m => m_parameter.TryGetValue(m.Groups[1].Value, out object v) ? Convert.ToString(v) : "");
        }

        internal string Verbindung()
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = m_connection.Server;
            csb.InitialCatalog = m_connection.Database;
            if (m_connection.IntegratedSecurity)
                csb.IntegratedSecurity = true;
            else
            {
                csb.UserID = m_connection.User;
                csb.Password = m_connection.Password;
            }
            return csb.ConnectionString;
        }

        /// <summary>Reads the columns of the report for the rows chosen by the report's where and the selection formula.</summary>
        internal string Abfrage(ReportDefinition def, List<KeyValuePair<string, object>> sqlParameter)
        {
            FormulaToSql f = new FormulaToSql(sqlParameter, m_parameter);
            StringBuilder sql = new StringBuilder("SELECT ");
            for (int i = 0; i < def.Spalten.Count; i++)
                sql.Append(i > 0 ? ", " : "").Append(def.Spalten[i].Feld).Append(" AS c").Append(i);
            sql.Append(" FROM ").Append(def.Quelle);
            List<string> bedingungen = new List<string>();
            if (!string.IsNullOrWhiteSpace(def.Bedingung))
                bedingungen.Add("(" + Regex.Replace(def.Bedingung, @"\{\?[^}]+\}", m => f.Uebersetzen(m.Value)) + ")");
            if (!string.IsNullOrWhiteSpace(RecordSelectionFormula))
                bedingungen.Add("(" + f.Uebersetzen(RecordSelectionFormula) + ")");
            if (bedingungen.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", bedingungen));
            if (!string.IsNullOrWhiteSpace(def.Sortierung))
                sql.Append(" ORDER BY ").Append(def.Sortierung);
            return sql.ToString();
        }

        private List<object[]> ZeilenLesen(ReportDefinition def)
        {
            List<KeyValuePair<string, object>> sqlParameter = new List<KeyValuePair<string, object>>();
            string sql = Abfrage(def, sqlParameter);
            List<object[]> zeilen = new List<object[]>();
            using (SqlConnection con = new SqlConnection(Verbindung()))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                foreach (KeyValuePair<string, object> p in sqlParameter)
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                con.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        object[] werte = new object[def.Spalten.Count];
                        r.GetValues(werte);
                        zeilen.Add(werte);
                    }
                }
            }
            return zeilen;
        }
    }

    /// <summary>Content of a report file (see the top of this file).</summary>
    internal class ReportDefinition
    {
        internal string Titel = "";
        internal bool Querformat;
        internal string Quelle = "";
        internal string Bedingung = "";
        internal string Sortierung = "";
        internal List<ReportSpalte> Spalten = new List<ReportSpalte>();

        internal static ReportDefinition Read(string pfad)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(pfad);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "report")
                throw new FormatException("Der Bericht " + pfad + " ist keine Berichtsdatei (<report> erwartet).");
            ReportDefinition def = new ReportDefinition();
            def.Titel = root.GetAttribute("title");
            def.Querformat = root.GetAttribute("landscape") == "true";
            def.Quelle = (root.SelectSingleNode("from")?.InnerText ?? "").Trim();
            def.Bedingung = (root.SelectSingleNode("where")?.InnerText ?? "").Trim();
            def.Sortierung = (root.SelectSingleNode("orderby")?.InnerText ?? "").Trim();
            foreach (XmlElement c in root.SelectNodes("column"))
            {
                ReportSpalte s = new ReportSpalte();
                s.Titel = c.GetAttribute("header");
                s.Feld = c.GetAttribute("field");
                s.Format = c.GetAttribute("format");
                s.Ausrichtung = c.GetAttribute("align");
                s.Summe = c.GetAttribute("sum") == "true";
                s.Breite = float.TryParse(c.GetAttribute("width"), NumberStyles.Float, CultureInfo.InvariantCulture, out float b) && b > 0 ? b : 10;
                if (s.Feld.Length == 0) throw new FormatException("Der Bericht " + pfad + " hat eine Spalte ohne field.");
                def.Spalten.Add(s);
            }
            if (def.Quelle.Length == 0 || def.Spalten.Count == 0)
                throw new FormatException("Der Bericht " + pfad + " braucht <from> und mindestens eine <column>.");
            return def;
        }
    }

    internal class ReportSpalte
    {
        internal string Titel = "";
        internal string Feld = "";
        internal string Format = "";
        internal string Ausrichtung = "";
        internal bool Summe;
        internal float Breite = 10;

        internal string Text(object wert)
        {
            if (wert == null || wert is DBNull) return "";
            if (Format.Length > 0 && wert is IFormattable f) return f.ToString(Format, CultureInfo.CurrentCulture);
            if (wert is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g");
            if (wert is decimal || wert is double || wert is float) return Convert.ToDecimal(wert).ToString("N2");
            if (wert is bool b) return b ? "ja" : "nein";
            return wert.ToString();
        }
    }
}
