// Stand-in for the Crystal Reports runtime (not the real product): turns a record selection formula into an
// SQL condition. Understood: {table.field}, {?Parameter}, "text" and 'text', numbers, = <> < > <= >=, + - * /,
// and/or/not, parentheses, Date(y,m,d), Date(expression), IsNull(x), Left(x,n), Right(x,n).
// Texts, dates and parameter values become SQL parameters (@p0, @p1 ...), never literal SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal class FormulaToSql
    {
        private readonly List<KeyValuePair<string, object>> m_parameter;
        private readonly IDictionary<string, object> m_werte;

        /// <param name="parameter">receives the SQL parameters</param>
        /// <param name="werte">values of the report parameters ({?Name})</param>
        internal FormulaToSql(List<KeyValuePair<string, object>> parameter, IDictionary<string, object> werte)
        {
            m_parameter = parameter;
            m_werte = werte;
        }

        private string NeuerParameter(object wert)
        {
            string name = "@p" + m_parameter.Count;
            m_parameter.Add(new KeyValuePair<string, object>(name, wert ?? DBNull.Value));
            return name;
        }

        internal string Uebersetzen(string formel)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < formel.Length)
            {
                char c = formel[i];
                if (c == '{')
                {
                    int ende = formel.IndexOf('}', i);
                    if (ende < 0) throw new FormatException("Auswahlformel: '}' fehlt: " + formel);
                    string inhalt = formel.Substring(i + 1, ende - i - 1).Trim();
                    if (inhalt.StartsWith("?"))
                    {
                        string name = inhalt.Substring(1);
                        if (!m_werte.TryGetValue(name, out object wert))
                            throw new InvalidOperationException("Für den Parameter '" + name + "' wurde kein Wert gesetzt.");
                        sb.Append(NeuerParameter(wert));
                    }
                    else
                    {
                        foreach (char z in inhalt)
                            if (!(char.IsLetterOrDigit(z) || z == '_' || z == '.'))
                                throw new FormatException("Auswahlformel: ungültiges Feld {" + inhalt + "}");
                        sb.Append(inhalt);
                    }
                    i = ende + 1;
                }
                else if (c == '"' || c == '\'')
                {
                    StringBuilder text = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= formel.Length) throw new FormatException("Auswahlformel: Text ohne Ende: " + formel);
                        if (formel[i] == c)
                        {
                            // A doubled quote stands for the quote itself.
                            if (i + 1 < formel.Length && formel[i + 1] == c) { text.Append(c); i += 2; continue; }
                            i++;
                            break;
                        }
                        text.Append(formel[i++]);
                    }
                    sb.Append(NeuerParameter(text.ToString()));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < formel.Length && (char.IsLetterOrDigit(formel[i]) || formel[i] == '_')) i++;
                    string wort = formel.Substring(start, i - start);
                    int j = i;
                    while (j < formel.Length && char.IsWhiteSpace(formel[j])) j++;
                    if (j < formel.Length && formel[j] == '(')
                    {
                        int ende = Klammerende(formel, j);
                        List<string> args = Argumente(formel.Substring(j + 1, ende - j - 1));
                        sb.Append(Funktion(wort, args));
                        i = ende + 1;
                    }
                    else
                    {
                        switch (wort.ToLowerInvariant())
                        {
                            case "and": sb.Append("AND"); break;
                            case "or": sb.Append("OR"); break;
                            case "not": sb.Append("NOT"); break;
                            case "true": sb.Append("1=1"); break;
                            case "false": sb.Append("1=0"); break;
                            // Crystal's formula language also has operator words such as in, like
                            // and startswith, and Crystal would accept a formula that uses them.
                            // This stub throws FormatException for any bare word except and, or,
                            // not, true and false.
                            default: throw new FormatException("Auswahlformel: unbekanntes Wort '" + wort + "'");
                        }
                    }
                }
                else if (char.IsDigit(c) || char.IsWhiteSpace(c) || "=<>()+-*/.,".IndexOf(c) >= 0)
                {
                    sb.Append(c);
                    i++;
                }
                else
                    throw new FormatException("Auswahlformel: unerwartetes Zeichen '" + c + "'");
            }
            return sb.ToString();
        }

        private string Funktion(string name, List<string> args)
        {
            switch (name.ToLowerInvariant())
            {
                case "date":
                    if (args.Count == 3 && int.TryParse(args[0].Trim(), out int jahr) && int.TryParse(args[1].Trim(), out int monat)
                        && int.TryParse(args[2].Trim(), out int tag))
                        return NeuerParameter(new DateTime(jahr, monat, tag));
                    if (args.Count == 1)
                        return "CAST(" + Uebersetzen(args[0]) + " AS date)";
                    break;
                case "isnull":
                    if (args.Count == 1) return "(" + Uebersetzen(args[0]) + " IS NULL)";
                    break;
                case "left":
                case "right":
                    if (args.Count == 2)
                        return name.ToUpperInvariant() + "(" + Uebersetzen(args[0]) + "," + Uebersetzen(args[1]) + ")";
                    break;
                default:
                    // A parenthesised expression after a keyword, e.g. "not (...)".
                    string w = name.ToLowerInvariant();
                    if (w == "and" || w == "or" || w == "not")
                        return w.ToUpperInvariant() + " (" + Uebersetzen(string.Join(",", args)) + ")";
                    break;
            }
            // Crystal offers many more functions than these, for example Year or ToText. This stub
            // throws FormatException for any other function name. It also throws when Date,
            // IsNull, Left or Right get arguments that don't match the forms checked above, such
            // as Date with three arguments that are not whole numbers.
            throw new FormatException("Auswahlformel: Funktion " + name + " mit " + args.Count + " Argumenten wird nicht unterstützt");
        }

        /// <summary>Position of the ')' that closes the '(' at start (texts and fields are skipped).</summary>
        private static int Klammerende(string s, int start)
        {
            int tiefe = 0;
            for (int i = start; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"' || c == '\'')
                {
                    i++;
                    while (i < s.Length && s[i] != c) i++;
                }
                else if (c == '{')
                {
                    while (i < s.Length && s[i] != '}') i++;
                }
                else if (c == '(') tiefe++;
                else if (c == ')' && --tiefe == 0) return i;
            }
            throw new FormatException("Auswahlformel: ')' fehlt: " + s);
        }

        /// <summary>Splits a function's argument list at the commas outside parentheses, texts and fields.</summary>
        private static List<string> Argumente(string s)
        {
            List<string> args = new List<string>();
            int tiefe = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"' || c == '\'')
                {
                    i++;
                    while (i < s.Length && s[i] != c) i++;
                }
                else if (c == '{')
                {
                    while (i < s.Length && s[i] != '}') i++;
                }
                else if (c == '(') tiefe++;
                else if (c == ')') tiefe--;
                else if (c == ',' && tiefe == 0)
                {
                    args.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            if (s.Trim().Length > 0 || args.Count > 0) args.Add(s.Substring(start));
            return args;
        }
    }
}
