/*
 * Builds one T-SQL batch, as a single string, that fills the plz2bundesland table with fixed pairs
 * of an integer blid and a five-digit postcode. It covers the listed postcodes from 06680 up to
 * 10926 in ascending order. The static method takes a schema version and a database name. Below
 * version 118 it emits a USE for that name, two SET options and one multi-row INSERT ... VALUES
 * statement; from 118 on it emits nothing. Each call works on its own new StringBuilder and reads
 * no shared state, so calls may be repeated or made in any order, and the text is only returned,
 * never executed here.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
    partial class Plz2BundeslandStdWerte
    {
        /// <summary>
        /// Standardwerte für die Zuordnung PLZ zu Bundesland vorbelegen
        /// </summary>
        public static string getStdWerte_Plz2Bundesland_2(int dbversion, string sDbName)
        {
            // Everything is collected in this one builder and turned into a string only at the
            // very end. If the version check below fails, nothing is appended, so the method
            // returns an empty string and never null. A caller can check the result's length to
            // tell whether any script was produced for the given schema version.
            var s = new StringBuilder();

            // This is a plain less-than test. For example, dbversion 117 gets the full script,
            // while 118 or any larger value skips the whole block. Zero and negative versions also
            // pass the test and receive the script, because there is no lower bound. The database
            // name plays no part in this decision.
            if (dbversion < 118)
            {
                //  ISO 3166-2:DE

                s.Append("USE [" + (sDbName ?? "").Replace("]", "]]") + "] ");
                // The USE statement just above wraps the name in square brackets and doubles every
                // closing bracket inside it. A name like ab]c is written as [ab]]c], so its
                // bracket cannot end the identifier early. A null name is replaced by an empty
                // string before Replace runs, so Replace is never called on null. The statements
                // are joined by single spaces, with no semicolons or line breaks, and T-SQL
                // accepts that inside one batch.
                s.Append("SET ANSI_NULLS ON ");
                // Each SET statement here changes a session option, so the setting stays in force
                // for later statements on the same connection, not only for this INSERT. Both
                // options are written before the INSERT, so they are already in effect when the
                // INSERT runs.
                s.Append("SET QUOTED_IDENTIFIER ON ");
                // The column list fixes the tuple order as blid first, then plz, and every row
                // below must follow it. All rows belong to this one statement, which SQL Server
                // runs as a unit: if any row is rejected, for example by a constraint on the
                // table, none of this statement's rows are inserted. A single VALUES list may hold
                // at most 1000 rows. This list stays below that limit, and adding enough rows to
                // go past it would make the whole statement fail.
                s.Append("INSERT INTO [dbo].[plz2bundesland]([blid],[plz]) values ");

                // The arguments are passed as (postcode, blid), but the format string names index
                // 1 first, so this call writes (15,'06680'), into the builder. The postcode is a
                // C# string wrapped in single quotes, which keeps its leading zero; passed as the
                // int 6680 it would print without that digit. The blid has no format specifier,
                // and a small positive int like 15 prints as plain digits.
                s.AppendFormat("({1},'{0}'),", "06680", 15);
                // Every row before the last ends with a comma that separates it from the next
                // tuple, so the output runs on without spaces as (15,'06680'),(15,'06682'),. The
                // builder does no deduplication, so a line copied twice would emit the same tuple
                // twice in the same statement.
                s.AppendFormat("({1},'{0}'),", "06682", 15);
                s.AppendFormat("({1},'{0}'),", "06684", 15);
                s.AppendFormat("({1},'{0}'),", "06685", 15);
                s.AppendFormat("({1},'{0}'),", "06686", 15);
                s.AppendFormat("({1},'{0}'),", "06688", 15);
                s.AppendFormat("({1},'{0}'),", "06691", 15);
                s.AppendFormat("({1},'{0}'),", "06692", 15);
                s.AppendFormat("({1},'{0}'),", "06693", 15);
                // Postcodes are sorted in ascending order but are not contiguous. Here 06693 is
                // followed by 06701, so codes in between, such as 06695, get no row from this
                // method. To add a code, insert a new line at its sorted position with the same
                // format string and trailing comma.
                s.AppendFormat("({1},'{0}'),", "06701", 15);
                s.AppendFormat("({1},'{0}'),", "06707", 15);
                s.AppendFormat("({1},'{0}'),", "06708", 15);
                s.AppendFormat("({1},'{0}'),", "06709", 15);
                s.AppendFormat("({1},'{0}'),", "06712", 15);
                s.AppendFormat("({1},'{0}'),", "06720", 15);
                s.AppendFormat("({1},'{0}'),", "06721", 15);
                s.AppendFormat("({1},'{0}'),", "06722", 15);
                s.AppendFormat("({1},'{0}'),", "06724", 15);
                s.AppendFormat("({1},'{0}'),", "06725", 15);
                s.AppendFormat("({1},'{0}'),", "06727", 15);
                s.AppendFormat("({1},'{0}'),", "06729", 15);
                s.AppendFormat("({1},'{0}'),", "06731", 15);
                s.AppendFormat("({1},'{0}'),", "06732", 15);
                s.AppendFormat("({1},'{0}'),", "06733", 15);
                // Each of these lines adds exactly thirteen characters, for example (15,'06742'),.
                // With fewer than 1000 rows, the tuples add fewer than 13,000 characters in all.
                // The builder grows on demand and has no preset capacity.
                s.AppendFormat("({1},'{0}'),", "06742", 15);
                s.AppendFormat("({1},'{0}'),", "06743", 15);
                s.AppendFormat("({1},'{0}'),", "06744", 15);
                s.AppendFormat("({1},'{0}'),", "06749", 15);
                s.AppendFormat("({1},'{0}'),", "06754", 15);
                s.AppendFormat("({1},'{0}'),", "06755", 15);
                s.AppendFormat("({1},'{0}'),", "06762", 15);
                s.AppendFormat("({1},'{0}'),", "06766", 15);
                s.AppendFormat("({1},'{0}'),", "06767", 15);
                s.AppendFormat("({1},'{0}'),", "06773", 15);
                s.AppendFormat("({1},'{0}'),", "06774", 15);
                s.AppendFormat("({1},'{0}'),", "06776", 15);
                s.AppendFormat("({1},'{0}'),", "06779", 15);
                s.AppendFormat("({1},'{0}'),", "06780", 15);
                s.AppendFormat("({1},'{0}'),", "06782", 15);
                s.AppendFormat("({1},'{0}'),", "06785", 15);
                s.AppendFormat("({1},'{0}'),", "06786", 15);
                s.AppendFormat("({1},'{0}'),", "06788", 15);
                s.AppendFormat("({1},'{0}'),", "06791", 15);
                s.AppendFormat("({1},'{0}'),", "06792", 15);
                s.AppendFormat("({1},'{0}'),", "06794", 15);
                s.AppendFormat("({1},'{0}'),", "06796", 15);
                s.AppendFormat("({1},'{0}'),", "06798", 15);
                // Each row holds only string literals written in the source, and every postcode is
                // made of digits alone, so none of them needs quote escaping. A value containing
                // an apostrophe would have to have it doubled before it could be placed between
                // the single quotes of the tuple.
                s.AppendFormat("({1},'{0}'),", "06800", 15);
                s.AppendFormat("({1},'{0}'),", "06801", 15);
                s.AppendFormat("({1},'{0}'),", "06803", 15);
                s.AppendFormat("({1},'{0}'),", "06804", 15);
                s.AppendFormat("({1},'{0}'),", "06806", 15);
                s.AppendFormat("({1},'{0}'),", "06808", 15);
                s.AppendFormat("({1},'{0}'),", "06809", 15);
                s.AppendFormat("({1},'{0}'),", "06811", 15);
                s.AppendFormat("({1},'{0}'),", "06812", 15);
                s.AppendFormat("({1},'{0}'),", "06813", 15);
                s.AppendFormat("({1},'{0}'),", "06814", 15);
                s.AppendFormat("({1},'{0}'),", "06815", 15);
                s.AppendFormat("({1},'{0}'),", "06818", 15);
                s.AppendFormat("({1},'{0}'),", "06820", 15);
                s.AppendFormat("({1},'{0}'),", "06821", 15);
                s.AppendFormat("({1},'{0}'),", "06822", 15);
                s.AppendFormat("({1},'{0}'),", "06824", 15);
                s.AppendFormat("({1},'{0}'),", "06825", 15);
                // The run jumps from 06825 to 06839, so the thirteen codes 06826 to 06838 get no
                // rows. This method writes rows only for the exact strings listed and assigns no
                // blid to unlisted codes between them.
                s.AppendFormat("({1},'{0}'),", "06839", 15);
                s.AppendFormat("({1},'{0}'),", "06840", 15);
                s.AppendFormat("({1},'{0}'),", "06842", 15);
                s.AppendFormat("({1},'{0}'),", "06844", 15);
                s.AppendFormat("({1},'{0}'),", "06846", 15);
                s.AppendFormat("({1},'{0}'),", "06847", 15);
                s.AppendFormat("({1},'{0}'),", "06849", 15);
                s.AppendFormat("({1},'{0}'),", "06854", 15);
                s.AppendFormat("({1},'{0}'),", "06855", 15);
                s.AppendFormat("({1},'{0}'),", "06862", 15);
                s.AppendFormat("({1},'{0}'),", "06863", 15);
                s.AppendFormat("({1},'{0}'),", "06869", 15);
                s.AppendFormat("({1},'{0}'),", "06871", 15);
                s.AppendFormat("({1},'{0}'),", "06872", 15);
                s.AppendFormat("({1},'{0}'),", "06873", 15);
                s.AppendFormat("({1},'{0}'),", "06874", 15);
                s.AppendFormat("({1},'{0}'),", "06877", 15);
                s.AppendFormat("({1},'{0}'),", "06878", 15);
                s.AppendFormat("({1},'{0}'),", "06879", 15);
                // Gaps such as 06879 to 06886 occur throughout the list. The code does not use gap
                // size or position in any way: it makes exactly one AppendFormat call per listed
                // code, in source order.
                s.AppendFormat("({1},'{0}'),", "06886", 15);
                s.AppendFormat("({1},'{0}'),", "06888", 15);
                s.AppendFormat("({1},'{0}'),", "06892", 15);
                s.AppendFormat("({1},'{0}'),", "06895", 15);
                s.AppendFormat("({1},'{0}'),", "06896", 15);
                s.AppendFormat("({1},'{0}'),", "06898", 15);
                s.AppendFormat("({1},'{0}'),", "06901", 15);
                s.AppendFormat("({1},'{0}'),", "06902", 15);
                s.AppendFormat("({1},'{0}'),", "06905", 15);
                s.AppendFormat("({1},'{0}'),", "06906", 15);
                s.AppendFormat("({1},'{0}'),", "06909", 15);
                s.AppendFormat("({1},'{0}'),", "06914", 15);
                s.AppendFormat("({1},'{0}'),", "06917", 15);
                s.AppendFormat("({1},'{0}'),", "06918", 15);
                s.AppendFormat("({1},'{0}'),", "06920", 15);
                s.AppendFormat("({1},'{0}'),", "06922", 15);
                s.AppendFormat("({1},'{0}'),", "06923", 15);
                s.AppendFormat("({1},'{0}'),", "06925", 15);
                s.AppendFormat("({1},'{0}'),", "06926", 15);
                // This is the last row with blid 15. It still ends in a comma because more tuples
                // follow. Only the final tuple of the whole statement may leave it out; otherwise
                // the VALUES list would end in a dangling comma and the INSERT would not parse.
                s.AppendFormat("({1},'{0}'),", "06928", 15);

                // Thüringen
                s.AppendFormat("({1},'{0}'),", "07301", 16);
                // This row and the 07301 row just above begin the run with blid 16. No postcode
                // between 06928 and 07301 gets a row, so the output goes directly from
                // (15,'06928'), to (16,'07301'),.
                s.AppendFormat("({1},'{0}'),", "07302", 16);
                s.AppendFormat("({1},'{0}'),", "07303", 16);
                // 07303 is followed by 07306, so 07304 and 07305 get no rows. The blid stays 16
                // across the gap only because each line passes 16 again; no value carries over
                // from one call to the next.
                s.AppendFormat("({1},'{0}'),", "07306", 16);
                s.AppendFormat("({1},'{0}'),", "07307", 16);
                s.AppendFormat("({1},'{0}'),", "07308", 16);
                s.AppendFormat("({1},'{0}'),", "07309", 16);
                s.AppendFormat("({1},'{0}'),", "07312", 16);
                s.AppendFormat("({1},'{0}'),", "07318", 16);
                s.AppendFormat("({1},'{0}'),", "07328", 16);
                s.AppendFormat("({1},'{0}'),", "07330", 16);
                s.AppendFormat("({1},'{0}'),", "07331", 16);
                s.AppendFormat("({1},'{0}'),", "07333", 16);
                s.AppendFormat("({1},'{0}'),", "07334", 16);
                s.AppendFormat("({1},'{0}'),", "07336", 16);
                s.AppendFormat("({1},'{0}'),", "07338", 16);
                s.AppendFormat("({1},'{0}'),", "07341", 16);
                s.AppendFormat("({1},'{0}'),", "07343", 16);
                s.AppendFormat("({1},'{0}'),", "07348", 16);
                s.AppendFormat("({1},'{0}'),", "07349", 16);
                s.AppendFormat("({1},'{0}'),", "07351", 16);
                s.AppendFormat("({1},'{0}'),", "07352", 16);
                s.AppendFormat("({1},'{0}'),", "07353", 16);
                s.AppendFormat("({1},'{0}'),", "07356", 16);
                // From 07356 the list jumps to 07365. Sorted order keeps the list readable and
                // shows where a new line belongs. A row placed out of order would still be part of
                // the same INSERT and would not change the other tuples.
                s.AppendFormat("({1},'{0}'),", "07365", 16);
                s.AppendFormat("({1},'{0}'),", "07366", 16);
                s.AppendFormat("({1},'{0}'),", "07367", 16);
                s.AppendFormat("({1},'{0}'),", "07368", 16);
                s.AppendFormat("({1},'{0}'),", "07371", 16);
                s.AppendFormat("({1},'{0}'),", "07372", 16);
                s.AppendFormat("({1},'{0}'),", "07373", 16);
                s.AppendFormat("({1},'{0}'),", "07374", 16);
                s.AppendFormat("({1},'{0}'),", "07381", 16);
                s.AppendFormat("({1},'{0}'),", "07386", 16);
                s.AppendFormat("({1},'{0}'),", "07387", 16);
                s.AppendFormat("({1},'{0}'),", "07388", 16);
                s.AppendFormat("({1},'{0}'),", "07389", 16);
                s.AppendFormat("({1},'{0}'),", "07391", 16);
                s.AppendFormat("({1},'{0}'),", "07392", 16);
                s.AppendFormat("({1},'{0}'),", "07393", 16);
                s.AppendFormat("({1},'{0}'),", "07394", 16);
                s.AppendFormat("({1},'{0}'),", "07395", 16);
                s.AppendFormat("({1},'{0}'),", "07399", 16);
                // 07399 is followed by 07401, and 07400 is the only code skipped. Like every
                // postcode in the list, it is written with all five digits, so all plz literals in
                // the statement have the same width.
                s.AppendFormat("({1},'{0}'),", "07401", 16);
                s.AppendFormat("({1},'{0}'),", "07407", 16);
                s.AppendFormat("({1},'{0}'),", "07419", 16);
                s.AppendFormat("({1},'{0}'),", "07422", 16);
                s.AppendFormat("({1},'{0}'),", "07423", 16);
                s.AppendFormat("({1},'{0}'),", "07426", 16);
                s.AppendFormat("({1},'{0}'),", "07427", 16);
                s.AppendFormat("({1},'{0}'),", "07429", 16);

                // The blank lines between groups only lay out the source. The builder sees one
                // continuous sequence, so (16,'07429'), is followed directly by (16,'07501'), in
                // the output.
                s.AppendFormat("({1},'{0}'),", "07501", 16);
                s.AppendFormat("({1},'{0}'),", "07502", 16);
                s.AppendFormat("({1},'{0}'),", "07503", 16);
                s.AppendFormat("({1},'{0}'),", "07504", 16);
                // The list skips from 07504 to 07515 and then from 07515 to 07543. Every row keeps
                // blid 16 until the single entries further down that switch to 14.
                s.AppendFormat("({1},'{0}'),", "07515", 16);
                s.AppendFormat("({1},'{0}'),", "07543", 16);
                s.AppendFormat("({1},'{0}'),", "07545", 16);
                s.AppendFormat("({1},'{0}'),", "07546", 16);
                s.AppendFormat("({1},'{0}'),", "07548", 16);
                s.AppendFormat("({1},'{0}'),", "07549", 16);
                s.AppendFormat("({1},'{0}'),", "07551", 16);
                s.AppendFormat("({1},'{0}'),", "07552", 16);
                s.AppendFormat("({1},'{0}'),", "07554", 16);
                s.AppendFormat("({1},'{0}'),", "07557", 16);
                s.AppendFormat("({1},'{0}'),", "07558", 16);
                s.AppendFormat("({1},'{0}'),", "07565", 16);
                s.AppendFormat("({1},'{0}'),", "07570", 16);
                s.AppendFormat("({1},'{0}'),", "07575", 16);
                s.AppendFormat("({1},'{0}'),", "07576", 16);
                s.AppendFormat("({1},'{0}'),", "07580", 16);
                s.AppendFormat("({1},'{0}'),", "07583", 16);
                s.AppendFormat("({1},'{0}'),", "07584", 16);
                s.AppendFormat("({1},'{0}'),", "07586", 16);
                s.AppendFormat("({1},'{0}'),", "07587", 16);
                s.AppendFormat("({1},'{0}'),", "07589", 16);

                // A new source group starts here, still with blid 16. Its first code, 07601,
                // follows 07589 from the previous group directly in the output text.
                s.AppendFormat("({1},'{0}'),", "07601", 16);
                s.AppendFormat("({1},'{0}'),", "07602", 16);
                s.AppendFormat("({1},'{0}'),", "07607", 16);
                s.AppendFormat("({1},'{0}'),", "07611", 16);
                s.AppendFormat("({1},'{0}'),", "07613", 16);
                s.AppendFormat("({1},'{0}'),", "07614", 16);
                s.AppendFormat("({1},'{0}'),", "07616", 16);
                s.AppendFormat("({1},'{0}'),", "07617", 16);
                s.AppendFormat("({1},'{0}'),", "07619", 16);
                s.AppendFormat("({1},'{0}'),", "07621", 16);
                s.AppendFormat("({1},'{0}'),", "07623", 16);
                s.AppendFormat("({1},'{0}'),", "07628", 16);
                s.AppendFormat("({1},'{0}'),", "07629", 16);
                s.AppendFormat("({1},'{0}'),", "07637", 16);
                s.AppendFormat("({1},'{0}'),", "07639", 16);
                s.AppendFormat("({1},'{0}'),", "07641", 16);
                s.AppendFormat("({1},'{0}'),", "07642", 16);
                s.AppendFormat("({1},'{0}'),", "07646", 16);
                // The list goes from 07646 to 07701 with no rows in between. Blid 16 is passed
                // again on every line of the new stretch.
                s.AppendFormat("({1},'{0}'),", "07701", 16);
                s.AppendFormat("({1},'{0}'),", "07702", 16);
                s.AppendFormat("({1},'{0}'),", "07703", 16);
                s.AppendFormat("({1},'{0}'),", "07704", 16);
                s.AppendFormat("({1},'{0}'),", "07705", 16);
                s.AppendFormat("({1},'{0}'),", "07706", 16);
                s.AppendFormat("({1},'{0}'),", "07707", 16);
                s.AppendFormat("({1},'{0}'),", "07708", 16);
                s.AppendFormat("({1},'{0}'),", "07713", 16);
                s.AppendFormat("({1},'{0}'),", "07714", 16);
                s.AppendFormat("({1},'{0}'),", "07715", 16);
                s.AppendFormat("({1},'{0}'),", "07717", 16);
                s.AppendFormat("({1},'{0}'),", "07718", 16);
                s.AppendFormat("({1},'{0}'),", "07720", 16);
                s.AppendFormat("({1},'{0}'),", "07722", 16);
                s.AppendFormat("({1},'{0}'),", "07724", 16);
                s.AppendFormat("({1},'{0}'),", "07725", 16);
                s.AppendFormat("({1},'{0}'),", "07727", 16);
                // 07727 is followed by 07739. Every tuple in this stretch has the same shape, and
                // the lines differ only in the postcode digits.
                s.AppendFormat("({1},'{0}'),", "07739", 16);
                s.AppendFormat("({1},'{0}'),", "07740", 16);
                s.AppendFormat("({1},'{0}'),", "07743", 16);
                s.AppendFormat("({1},'{0}'),", "07745", 16);
                s.AppendFormat("({1},'{0}'),", "07747", 16);
                s.AppendFormat("({1},'{0}'),", "07749", 16);
                s.AppendFormat("({1},'{0}'),", "07751", 16);
                s.AppendFormat("({1},'{0}'),", "07764", 16);
                s.AppendFormat("({1},'{0}'),", "07765", 16);
                s.AppendFormat("({1},'{0}'),", "07768", 16);
                s.AppendFormat("({1},'{0}'),", "07771", 16);
                s.AppendFormat("({1},'{0}'),", "07774", 16);
                s.AppendFormat("({1},'{0}'),", "07776", 16);
                s.AppendFormat("({1},'{0}'),", "07778", 16);
                // Codes 07779 to 07800 get no rows. The tuples resume at 07801 with blid 16.
                s.AppendFormat("({1},'{0}'),", "07801", 16);
                s.AppendFormat("({1},'{0}'),", "07802", 16);
                s.AppendFormat("({1},'{0}'),", "07803", 16);
                s.AppendFormat("({1},'{0}'),", "07806", 16);
                s.AppendFormat("({1},'{0}'),", "07817", 16);
                s.AppendFormat("({1},'{0}'),", "07819", 16);
                // From 07819 the list moves on to 07901. Most 079xx codes carry 16, but several
                // lines below carry 14, so each line's second argument has to be read on its own.
                s.AppendFormat("({1},'{0}'),", "07901", 16);
                s.AppendFormat("({1},'{0}'),", "07902", 16);
                s.AppendFormat("({1},'{0}'),", "07903", 16);
                s.AppendFormat("({1},'{0}'),", "07907", 16);

                // This single code carries blid 14, while its neighbours 07907 and 07919 carry 16,
                // so the list is not split into clean blocks per blid. A bulk edit that set every
                // value in this stretch to 16 would change this row's mapping.
                s.AppendFormat("({1},'{0}'),", "07917", 14);
                // Back to blid 16 right after the single 14 row. Each line passes its blid anew,
                // so nothing has to be reset after a row with a different value.
                s.AppendFormat("({1},'{0}'),", "07919", 16);
                s.AppendFormat("({1},'{0}'),", "07920", 16);
                s.AppendFormat("({1},'{0}'),", "07922", 16);
                s.AppendFormat("({1},'{0}'),", "07923", 16);
                s.AppendFormat("({1},'{0}'),", "07924", 16);
                s.AppendFormat("({1},'{0}'),", "07925", 16);
                s.AppendFormat("({1},'{0}'),", "07926", 16);
                s.AppendFormat("({1},'{0}'),", "07927", 16);
                s.AppendFormat("({1},'{0}'),", "07929", 16);
                s.AppendFormat("({1},'{0}'),", "07931", 16);
                s.AppendFormat("({1},'{0}'),", "07937", 16);
                s.AppendFormat("({1},'{0}'),", "07948", 16);
                s.AppendFormat("({1},'{0}'),", "07950", 16);
                // 07951 and the next line, 07952, both carry blid 14 in the middle of a run of 16,
                // the same pattern as 07917 above.
                s.AppendFormat("({1},'{0}'),", "07951", 14);
                s.AppendFormat("({1},'{0}'),", "07952", 14);
                // Back to 16 from 07953 on. What decides a row's mapping is the blid on its own
                // line, not the group or comment the line sits under.
                s.AppendFormat("({1},'{0}'),", "07953", 16);
                s.AppendFormat("({1},'{0}'),", "07955", 16);
                s.AppendFormat("({1},'{0}'),", "07956", 16);
                s.AppendFormat("({1},'{0}'),", "07957", 16);
                s.AppendFormat("({1},'{0}'),", "07958", 16);
                s.AppendFormat("({1},'{0}'),", "07961", 16);
                s.AppendFormat("({1},'{0}'),", "07962", 16);
                s.AppendFormat("({1},'{0}'),", "07963", 16);
                s.AppendFormat("({1},'{0}'),", "07966", 16);
                s.AppendFormat("({1},'{0}'),", "07973", 16);
                s.AppendFormat("({1},'{0}'),", "07977", 16);
                s.AppendFormat("({1},'{0}'),", "07980", 16);
                // 07982 is the last row in this stretch with blid 14. The 07980 before it and the
                // 07985 after it carry 16.
                s.AppendFormat("({1},'{0}'),", "07982", 14);
                // Blid returns to 16 for the remaining 079xx rows.
                s.AppendFormat("({1},'{0}'),", "07985", 16);
                s.AppendFormat("({1},'{0}'),", "07987", 16);
                // This is the last row with blid 16 and the last 07xxx code in the list. The next
                // tuple written is 08001 with blid 14, from the line after the comment below.
                s.AppendFormat("({1},'{0}'),", "07989", 16);
                

                // Zwickau
                s.AppendFormat("({1},'{0}'),", "08001", 14);
                // Every row from 08001 through 09669 carries blid 14. Unlike the 079xx stretch
                // above, this range has no interleaved values, so changing one line here affects
                // only its own tuple.
                s.AppendFormat("({1},'{0}'),", "08002", 14);
                s.AppendFormat("({1},'{0}'),", "08003", 14);
                s.AppendFormat("({1},'{0}'),", "08004", 14);
                s.AppendFormat("({1},'{0}'),", "08010", 14);
                s.AppendFormat("({1},'{0}'),", "08012", 14);
                s.AppendFormat("({1},'{0}'),", "08015", 14);
                s.AppendFormat("({1},'{0}'),", "08029", 14);
                s.AppendFormat("({1},'{0}'),", "08031", 14);
                s.AppendFormat("({1},'{0}'),", "08033", 14);
                s.AppendFormat("({1},'{0}'),", "08035", 14);
                s.AppendFormat("({1},'{0}'),", "08053", 14);
                s.AppendFormat("({1},'{0}'),", "08056", 14);
                s.AppendFormat("({1},'{0}'),", "08058", 14);
                s.AppendFormat("({1},'{0}'),", "08060", 14);
                s.AppendFormat("({1},'{0}'),", "08062", 14);
                s.AppendFormat("({1},'{0}'),", "08064", 14);
                s.AppendFormat("({1},'{0}'),", "08066", 14);
                // The codes jump from 08066 to 08102, so 08067 to 08101 get no rows. Blid 14
                // continues.
                s.AppendFormat("({1},'{0}'),", "08102", 14);
                s.AppendFormat("({1},'{0}'),", "08103", 14);
                s.AppendFormat("({1},'{0}'),", "08107", 14);
                s.AppendFormat("({1},'{0}'),", "08110", 14);
                s.AppendFormat("({1},'{0}'),", "08112", 14);
                s.AppendFormat("({1},'{0}'),", "08113", 14);
                s.AppendFormat("({1},'{0}'),", "08115", 14);
                s.AppendFormat("({1},'{0}'),", "08116", 14);
                s.AppendFormat("({1},'{0}'),", "08118", 14);
                s.AppendFormat("({1},'{0}'),", "08119", 14);
                s.AppendFormat("({1},'{0}'),", "08121", 14);
                s.AppendFormat("({1},'{0}'),", "08122", 14);
                s.AppendFormat("({1},'{0}'),", "08124", 14);
                s.AppendFormat("({1},'{0}'),", "08125", 14);
                s.AppendFormat("({1},'{0}'),", "08129", 14);
                s.AppendFormat("({1},'{0}'),", "08130", 14);
                s.AppendFormat("({1},'{0}'),", "08132", 14);
                s.AppendFormat("({1},'{0}'),", "08133", 14);
                s.AppendFormat("({1},'{0}'),", "08134", 14);
                s.AppendFormat("({1},'{0}'),", "08136", 14);
                s.AppendFormat("({1},'{0}'),", "08138", 14);
                s.AppendFormat("({1},'{0}'),", "08139", 14);
                s.AppendFormat("({1},'{0}'),", "08141", 14);
                s.AppendFormat("({1},'{0}'),", "08142", 14);
                s.AppendFormat("({1},'{0}'),", "08144", 14);
                s.AppendFormat("({1},'{0}'),", "08146", 14);
                s.AppendFormat("({1},'{0}'),", "08147", 14);
                s.AppendFormat("({1},'{0}'),", "08149", 14);
                // No rows are written from 08150 to 08200. Each listed code yields exactly one
                // tuple, so the number of rows inserted equals the number of AppendFormat calls in
                // this branch.
                s.AppendFormat("({1},'{0}'),", "08201", 14);
                s.AppendFormat("({1},'{0}'),", "08202", 14);
                s.AppendFormat("({1},'{0}'),", "08203", 14);
                s.AppendFormat("({1},'{0}'),", "08209", 14);
                s.AppendFormat("({1},'{0}'),", "08219", 14);
                s.AppendFormat("({1},'{0}'),", "08220", 14);
                s.AppendFormat("({1},'{0}'),", "08223", 14);
                s.AppendFormat("({1},'{0}'),", "08226", 14);
                s.AppendFormat("({1},'{0}'),", "08228", 14);
                s.AppendFormat("({1},'{0}'),", "08229", 14);
                s.AppendFormat("({1},'{0}'),", "08230", 14);
                s.AppendFormat("({1},'{0}'),", "08233", 14);
                s.AppendFormat("({1},'{0}'),", "08234", 14);
                s.AppendFormat("({1},'{0}'),", "08236", 14);
                s.AppendFormat("({1},'{0}'),", "08237", 14);
                s.AppendFormat("({1},'{0}'),", "08239", 14);
                s.AppendFormat("({1},'{0}'),", "08241", 14);
                s.AppendFormat("({1},'{0}'),", "08242", 14);
                s.AppendFormat("({1},'{0}'),", "08243", 14);
                s.AppendFormat("({1},'{0}'),", "08244", 14);
                s.AppendFormat("({1},'{0}'),", "08248", 14);
                s.AppendFormat("({1},'{0}'),", "08254", 14);
                s.AppendFormat("({1},'{0}'),", "08255", 14);
                s.AppendFormat("({1},'{0}'),", "08258", 14);
                s.AppendFormat("({1},'{0}'),", "08259", 14);
                s.AppendFormat("({1},'{0}'),", "08261", 14);
                s.AppendFormat("({1},'{0}'),", "08262", 14);
                s.AppendFormat("({1},'{0}'),", "08263", 14);
                s.AppendFormat("({1},'{0}'),", "08265", 14);
                s.AppendFormat("({1},'{0}'),", "08266", 14);
                s.AppendFormat("({1},'{0}'),", "08267", 14);
                s.AppendFormat("({1},'{0}'),", "08268", 14);
                s.AppendFormat("({1},'{0}'),", "08269", 14);
                s.AppendFormat("({1},'{0}'),", "08271", 14);
                s.AppendFormat("({1},'{0}'),", "08272", 14);
                s.AppendFormat("({1},'{0}'),", "08273", 14);
                // 08273 is followed by 08280. As in every row, the postcode is passed as argument
                // 0 and printed in the second position of the tuple.
                s.AppendFormat("({1},'{0}'),", "08280", 14);
                s.AppendFormat("({1},'{0}'),", "08284", 14);
                s.AppendFormat("({1},'{0}'),", "08285", 14);
                s.AppendFormat("({1},'{0}'),", "08289", 14);
                s.AppendFormat("({1},'{0}'),", "08290", 14);
                s.AppendFormat("({1},'{0}'),", "08291", 14);
                s.AppendFormat("({1},'{0}'),", "08294", 14);
                s.AppendFormat("({1},'{0}'),", "08295", 14);
                s.AppendFormat("({1},'{0}'),", "08297", 14);
                s.AppendFormat("({1},'{0}'),", "08298", 14);
                s.AppendFormat("({1},'{0}'),", "08299", 14);
                // The 083xx codes start here, still with blid 14. The numbers keep increasing from
                // line to line, which makes an accidental duplicate easy to spot next to where a
                // new line would go.
                s.AppendFormat("({1},'{0}'),", "08301", 14);
                s.AppendFormat("({1},'{0}'),", "08302", 14);
                s.AppendFormat("({1},'{0}'),", "08304", 14);
                s.AppendFormat("({1},'{0}'),", "08305", 14);
                s.AppendFormat("({1},'{0}'),", "08306", 14);
                s.AppendFormat("({1},'{0}'),", "08309", 14);
                s.AppendFormat("({1},'{0}'),", "08310", 14);
                s.AppendFormat("({1},'{0}'),", "08312", 14);
                s.AppendFormat("({1},'{0}'),", "08313", 14);
                s.AppendFormat("({1},'{0}'),", "08315", 14);
                s.AppendFormat("({1},'{0}'),", "08316", 14);
                s.AppendFormat("({1},'{0}'),", "08318", 14);
                s.AppendFormat("({1},'{0}'),", "08319", 14);
                s.AppendFormat("({1},'{0}'),", "08321", 14);
                s.AppendFormat("({1},'{0}'),", "08322", 14);
                s.AppendFormat("({1},'{0}'),", "08324", 14);
                s.AppendFormat("({1},'{0}'),", "08325", 14);
                s.AppendFormat("({1},'{0}'),", "08326", 14);
                s.AppendFormat("({1},'{0}'),", "08328", 14);
                s.AppendFormat("({1},'{0}'),", "08331", 14);
                s.AppendFormat("({1},'{0}'),", "08332", 14);
                s.AppendFormat("({1},'{0}'),", "08335", 14);
                s.AppendFormat("({1},'{0}'),", "08337", 14);
                s.AppendFormat("({1},'{0}'),", "08340", 14);
                s.AppendFormat("({1},'{0}'),", "08345", 14);
                s.AppendFormat("({1},'{0}'),", "08347", 14);
                s.AppendFormat("({1},'{0}'),", "08349", 14);
                s.AppendFormat("({1},'{0}'),", "08350", 14);
                s.AppendFormat("({1},'{0}'),", "08352", 14);
                s.AppendFormat("({1},'{0}'),", "08353", 14);
                s.AppendFormat("({1},'{0}'),", "08355", 14);
                s.AppendFormat("({1},'{0}'),", "08356", 14);
                s.AppendFormat("({1},'{0}'),", "08358", 14);
                s.AppendFormat("({1},'{0}'),", "08359", 14);
                s.AppendFormat("({1},'{0}'),", "08361", 14);
                s.AppendFormat("({1},'{0}'),", "08362", 14);
                s.AppendFormat("({1},'{0}'),", "08363", 14);
                s.AppendFormat("({1},'{0}'),", "08371", 14);
                s.AppendFormat("({1},'{0}'),", "08373", 14);
                s.AppendFormat("({1},'{0}'),", "08383", 14);
                s.AppendFormat("({1},'{0}'),", "08384", 14);
                s.AppendFormat("({1},'{0}'),", "08385", 14);
                s.AppendFormat("({1},'{0}'),", "08393", 14);
                s.AppendFormat("({1},'{0}'),", "08394", 14);
                s.AppendFormat("({1},'{0}'),", "08396", 14);
                s.AppendFormat("({1},'{0}'),", "08397", 14);
                s.AppendFormat("({1},'{0}'),", "08399", 14);


                // After 08399 the next group starts at 08401, with blid 14 unchanged.
                s.AppendFormat("({1},'{0}'),", "08401", 14);
                s.AppendFormat("({1},'{0}'),", "08402", 14);
                s.AppendFormat("({1},'{0}'),", "08403", 14);
                s.AppendFormat("({1},'{0}'),", "08404", 14);
                s.AppendFormat("({1},'{0}'),", "08412", 14);
                s.AppendFormat("({1},'{0}'),", "08425", 14);
                s.AppendFormat("({1},'{0}'),", "08427", 14);
                s.AppendFormat("({1},'{0}'),", "08428", 14);
                s.AppendFormat("({1},'{0}'),", "08430", 14);
                s.AppendFormat("({1},'{0}'),", "08432", 14);
                s.AppendFormat("({1},'{0}'),", "08433", 14);
                s.AppendFormat("({1},'{0}'),", "08435", 14);
                s.AppendFormat("({1},'{0}'),", "08436", 14);
                s.AppendFormat("({1},'{0}'),", "08439", 14);
                s.AppendFormat("({1},'{0}'),", "08441", 14);
                s.AppendFormat("({1},'{0}'),", "08442", 14);
                s.AppendFormat("({1},'{0}'),", "08443", 14);
                s.AppendFormat("({1},'{0}'),", "08451", 14);
                s.AppendFormat("({1},'{0}'),", "08457", 14);
                s.AppendFormat("({1},'{0}'),", "08459", 14);
                s.AppendFormat("({1},'{0}'),", "08461", 14);
                s.AppendFormat("({1},'{0}'),", "08462", 14);
                s.AppendFormat("({1},'{0}'),", "08468", 14);
                s.AppendFormat("({1},'{0}'),", "08481", 14);
                s.AppendFormat("({1},'{0}'),", "08482", 14);
                s.AppendFormat("({1},'{0}'),", "08485", 14);
                s.AppendFormat("({1},'{0}'),", "08486", 14);
                s.AppendFormat("({1},'{0}'),", "08487", 14);
                s.AppendFormat("({1},'{0}'),", "08488", 14);
                s.AppendFormat("({1},'{0}'),", "08491", 14);
                s.AppendFormat("({1},'{0}'),", "08492", 14);
                s.AppendFormat("({1},'{0}'),", "08493", 14);
                s.AppendFormat("({1},'{0}'),", "08496", 14);
                s.AppendFormat("({1},'{0}'),", "08497", 14);
                s.AppendFormat("({1},'{0}'),", "08499", 14);

                // 08499 is followed by 08501, starting a new source group with the same blid. The
                // blank lines around the groups add nothing to the SQL text.
                s.AppendFormat("({1},'{0}'),", "08501", 14);
                s.AppendFormat("({1},'{0}'),", "08502", 14);
                s.AppendFormat("({1},'{0}'),", "08505", 14);
                s.AppendFormat("({1},'{0}'),", "08506", 14);
                s.AppendFormat("({1},'{0}'),", "08507", 14);
                s.AppendFormat("({1},'{0}'),", "08510", 14);
                s.AppendFormat("({1},'{0}'),", "08519", 14);
                s.AppendFormat("({1},'{0}'),", "08520", 14); 
                s.AppendFormat("({1},'{0}'),", "08523", 14);
                s.AppendFormat("({1},'{0}'),", "08525", 14);
                s.AppendFormat("({1},'{0}'),", "08527", 14);
                s.AppendFormat("({1},'{0}'),", "08529", 14);

                // 08529 is followed by 08536, so 08530 to 08535 get no rows.
                s.AppendFormat("({1},'{0}'),", "08536", 14);
                s.AppendFormat("({1},'{0}'),", "08538", 14);
                s.AppendFormat("({1},'{0}'),", "08539", 14);
                s.AppendFormat("({1},'{0}'),", "08541", 14);
                s.AppendFormat("({1},'{0}'),", "08543", 14);
                s.AppendFormat("({1},'{0}'),", "08545", 14);
                s.AppendFormat("({1},'{0}'),", "08547", 14);
                s.AppendFormat("({1},'{0}'),", "08548", 14);

                // 08548 is followed by 08601. The short groups that follow hold only a few codes
                // each but are written exactly the same way, one tuple per line.
                s.AppendFormat("({1},'{0}'),", "08601", 14);
                s.AppendFormat("({1},'{0}'),", "08602", 14);
                s.AppendFormat("({1},'{0}'),", "08606", 14);

                // A three-row group from 08621 to 08626, all with blid 14.
                s.AppendFormat("({1},'{0}'),", "08621", 14);
                s.AppendFormat("({1},'{0}'),", "08622", 14);
                s.AppendFormat("({1},'{0}'),", "08626", 14);

                // This is the last 086xx group. 08648 is the highest 08xxx code listed, and the
                // tuple after it is 09001.
                s.AppendFormat("({1},'{0}'),", "08641", 14);
                s.AppendFormat("({1},'{0}'),", "08642", 14);
                s.AppendFormat("({1},'{0}'),", "08645", 14);
                s.AppendFormat("({1},'{0}'),", "08646", 14);
                s.AppendFormat("({1},'{0}'),", "08648", 14);



                // No code between 08649 and 09000 gets a row. The 09xxx run starts here, still
                // with blid 14, and continues through 09669.
                s.AppendFormat("({1},'{0}'),", "09001", 14);
                s.AppendFormat("({1},'{0}'),", "09002", 14);
                s.AppendFormat("({1},'{0}'),", "09003", 14);
                s.AppendFormat("({1},'{0}'),", "09004", 14);
                s.AppendFormat("({1},'{0}'),", "09005", 14);
                s.AppendFormat("({1},'{0}'),", "09006", 14);
                s.AppendFormat("({1},'{0}'),", "09007", 14);
                s.AppendFormat("({1},'{0}'),", "09008", 14);
                s.AppendFormat("({1},'{0}'),", "09009", 14);
                s.AppendFormat("({1},'{0}'),", "09010", 14);
                s.AppendFormat("({1},'{0}'),", "09011", 14);
                // 09011 is followed by 09022, so codes 09012 to 09021 get no rows.
                s.AppendFormat("({1},'{0}'),", "09022", 14);
                s.AppendFormat("({1},'{0}'),", "09023", 14);
                s.AppendFormat("({1},'{0}'),", "09024", 14);
                s.AppendFormat("({1},'{0}'),", "09025", 14);
                s.AppendFormat("({1},'{0}'),", "09026", 14);
                s.AppendFormat("({1},'{0}'),", "09027", 14);
                s.AppendFormat("({1},'{0}'),", "09028", 14);
                s.AppendFormat("({1},'{0}'),", "09029", 14);
                s.AppendFormat("({1},'{0}'),", "09030", 14);
                s.AppendFormat("({1},'{0}'),", "09031", 14);
                s.AppendFormat("({1},'{0}'),", "09032", 14);
                s.AppendFormat("({1},'{0}'),", "09033", 14);
                s.AppendFormat("({1},'{0}'),", "09034", 14);
                s.AppendFormat("({1},'{0}'),", "09037", 14);
                s.AppendFormat("({1},'{0}'),", "09039", 14);
                s.AppendFormat("({1},'{0}'),", "09041", 14);
                s.AppendFormat("({1},'{0}'),", "09042", 14);
                s.AppendFormat("({1},'{0}'),", "09044", 14);
                s.AppendFormat("({1},'{0}'),", "09046", 14);
                s.AppendFormat("({1},'{0}'),", "09048", 14);
                s.AppendFormat("({1},'{0}'),", "09050", 14);
                s.AppendFormat("({1},'{0}'),", "09052", 14);
                s.AppendFormat("({1},'{0}'),", "09054", 14);
                s.AppendFormat("({1},'{0}'),", "09056", 14);
                s.AppendFormat("({1},'{0}'),", "09058", 14);
                s.AppendFormat("({1},'{0}'),", "09060", 14);
                // The run jumps from 09060 to 09098 and then continues mostly in single steps up
                // to 09131.
                s.AppendFormat("({1},'{0}'),", "09098", 14);
                s.AppendFormat("({1},'{0}'),", "09099", 14);
                s.AppendFormat("({1},'{0}'),", "09100", 14);
                s.AppendFormat("({1},'{0}'),", "09101", 14);
                s.AppendFormat("({1},'{0}'),", "09102", 14);
                s.AppendFormat("({1},'{0}'),", "09103", 14);
                s.AppendFormat("({1},'{0}'),", "09104", 14);
                s.AppendFormat("({1},'{0}'),", "09105", 14);
                s.AppendFormat("({1},'{0}'),", "09106", 14);
                s.AppendFormat("({1},'{0}'),", "09107", 14);
                s.AppendFormat("({1},'{0}'),", "09108", 14);
                s.AppendFormat("({1},'{0}'),", "09111", 14);
                s.AppendFormat("({1},'{0}'),", "09112", 14);
                s.AppendFormat("({1},'{0}'),", "09113", 14);
                s.AppendFormat("({1},'{0}'),", "09114", 14);
                s.AppendFormat("({1},'{0}'),", "09116", 14);
                s.AppendFormat("({1},'{0}'),", "09117", 14);
                s.AppendFormat("({1},'{0}'),", "09119", 14);
                s.AppendFormat("({1},'{0}'),", "09120", 14);
                s.AppendFormat("({1},'{0}'),", "09122", 14);
                s.AppendFormat("({1},'{0}'),", "09123", 14);
                s.AppendFormat("({1},'{0}'),", "09125", 14);
                s.AppendFormat("({1},'{0}'),", "09126", 14);
                s.AppendFormat("({1},'{0}'),", "09127", 14);
                s.AppendFormat("({1},'{0}'),", "09128", 14);
                s.AppendFormat("({1},'{0}'),", "09130", 14);
                s.AppendFormat("({1},'{0}'),", "09131", 14);

                // From 09131 the list goes straight to 09203, and blid stays 14.
                s.AppendFormat("({1},'{0}'),", "09203", 14);
                s.AppendFormat("({1},'{0}'),", "09204", 14);
                s.AppendFormat("({1},'{0}'),", "09207", 14);
                s.AppendFormat("({1},'{0}'),", "09212", 14);
                s.AppendFormat("({1},'{0}'),", "09213", 14);
                s.AppendFormat("({1},'{0}'),", "09217", 14);
                s.AppendFormat("({1},'{0}'),", "09218", 14);
                s.AppendFormat("({1},'{0}'),", "09221", 14);
                s.AppendFormat("({1},'{0}'),", "09222", 14);
                s.AppendFormat("({1},'{0}'),", "09224", 14);
                s.AppendFormat("({1},'{0}'),", "09225", 14);
                s.AppendFormat("({1},'{0}'),", "09227", 14);
                s.AppendFormat("({1},'{0}'),", "09228", 14);
                s.AppendFormat("({1},'{0}'),", "09230", 14);
                s.AppendFormat("({1},'{0}'),", "09232", 14);
                s.AppendFormat("({1},'{0}'),", "09233", 14);
                s.AppendFormat("({1},'{0}'),", "09235", 14);
                s.AppendFormat("({1},'{0}'),", "09236", 14);
                s.AppendFormat("({1},'{0}'),", "09238", 14);
                s.AppendFormat("({1},'{0}'),", "09240", 14);
                s.AppendFormat("({1},'{0}'),", "09241", 14);
                s.AppendFormat("({1},'{0}'),", "09243", 14);
                s.AppendFormat("({1},'{0}'),", "09244", 14);
                s.AppendFormat("({1},'{0}'),", "09246", 14);
                s.AppendFormat("({1},'{0}'),", "09247", 14);
                s.AppendFormat("({1},'{0}'),", "09249", 14);


                // 09249 is followed by 09301. Every row in this group also uses blid 14 and keeps
                // the trailing comma, since many tuples still follow.
                s.AppendFormat("({1},'{0}'),", "09301", 14);
                s.AppendFormat("({1},'{0}'),", "09302", 14);
                s.AppendFormat("({1},'{0}'),", "09306", 14);
                s.AppendFormat("({1},'{0}'),", "09320", 14);
                s.AppendFormat("({1},'{0}'),", "09322", 14);
                s.AppendFormat("({1},'{0}'),", "09324", 14);
                s.AppendFormat("({1},'{0}'),", "09326", 14);
                s.AppendFormat("({1},'{0}'),", "09328", 14);
                s.AppendFormat("({1},'{0}'),", "09331", 14);
                s.AppendFormat("({1},'{0}'),", "09332", 14);
                s.AppendFormat("({1},'{0}'),", "09337", 14);
                s.AppendFormat("({1},'{0}'),", "09347", 14);
                s.AppendFormat("({1},'{0}'),", "09350", 14);
                s.AppendFormat("({1},'{0}'),", "09351", 14);
                s.AppendFormat("({1},'{0}'),", "09353", 14);
                s.AppendFormat("({1},'{0}'),", "09354", 14);
                s.AppendFormat("({1},'{0}'),", "09355", 14);
                s.AppendFormat("({1},'{0}'),", "09356", 14);
                s.AppendFormat("({1},'{0}'),", "09358", 14);
                s.AppendFormat("({1},'{0}'),", "09361", 14);
                s.AppendFormat("({1},'{0}'),", "09366", 14);
                s.AppendFormat("({1},'{0}'),", "09372", 14);
                s.AppendFormat("({1},'{0}'),", "09376", 14);
                s.AppendFormat("({1},'{0}'),", "09377", 14);
                s.AppendFormat("({1},'{0}'),", "09378", 14);
                s.AppendFormat("({1},'{0}'),", "09380", 14);
                s.AppendFormat("({1},'{0}'),", "09382", 14);
                s.AppendFormat("({1},'{0}'),", "09385", 14);
                s.AppendFormat("({1},'{0}'),", "09387", 14);
                s.AppendFormat("({1},'{0}'),", "09390", 14);
                s.AppendFormat("({1},'{0}'),", "09392", 14);
                s.AppendFormat("({1},'{0}'),", "09394", 14);
                s.AppendFormat("({1},'{0}'),", "09395", 14);
                s.AppendFormat("({1},'{0}'),", "09397", 14);
                s.AppendFormat("({1},'{0}'),", "09399", 14);

                // A group of 094xx codes starting at 09401, blid 14.
                s.AppendFormat("({1},'{0}'),", "09401", 14);
                s.AppendFormat("({1},'{0}'),", "09402", 14);
                s.AppendFormat("({1},'{0}'),", "09405", 14);
                s.AppendFormat("({1},'{0}'),", "09416", 14);
                s.AppendFormat("({1},'{0}'),", "09417", 14);
                s.AppendFormat("({1},'{0}'),", "09419", 14);
                s.AppendFormat("({1},'{0}'),", "09420", 14);
                s.AppendFormat("({1},'{0}'),", "09423", 14);
                s.AppendFormat("({1},'{0}'),", "09424", 14);
                s.AppendFormat("({1},'{0}'),", "09425", 14);
                s.AppendFormat("({1},'{0}'),", "09427", 14);
                s.AppendFormat("({1},'{0}'),", "09429", 14);
                s.AppendFormat("({1},'{0}'),", "09430", 14);
                s.AppendFormat("({1},'{0}'),", "09432", 14);
                s.AppendFormat("({1},'{0}'),", "09434", 14);
                s.AppendFormat("({1},'{0}'),", "09435", 14);
                s.AppendFormat("({1},'{0}'),", "09437", 14);
                s.AppendFormat("({1},'{0}'),", "09439", 14);
                s.AppendFormat("({1},'{0}'),", "09441", 14);
                s.AppendFormat("({1},'{0}'),", "09442", 14);
                s.AppendFormat("({1},'{0}'),", "09443", 14);
                s.AppendFormat("({1},'{0}'),", "09444", 14);
                s.AppendFormat("({1},'{0}'),", "09447", 14);
                s.AppendFormat("({1},'{0}'),", "09449", 14);
                s.AppendFormat("({1},'{0}'),", "09453", 14);
                s.AppendFormat("({1},'{0}'),", "09456", 14);

                // 09456 is followed by 09463, so codes 09457 to 09462 get no rows.
                s.AppendFormat("({1},'{0}'),", "09463", 14);
                s.AppendFormat("({1},'{0}'),", "09465", 14);
                s.AppendFormat("({1},'{0}'),", "09466", 14);
                s.AppendFormat("({1},'{0}'),", "09468", 14);
                s.AppendFormat("({1},'{0}'),", "09469", 14);
                s.AppendFormat("({1},'{0}'),", "09471", 14);
                s.AppendFormat("({1},'{0}'),", "09472", 14);
                s.AppendFormat("({1},'{0}'),", "09474", 14);
                s.AppendFormat("({1},'{0}'),", "09475", 14);
                s.AppendFormat("({1},'{0}'),", "09477", 14);
                s.AppendFormat("({1},'{0}'),", "09479", 14);

                // 09479 is followed by 09481, skipping only 09480.
                s.AppendFormat("({1},'{0}'),", "09481", 14);
                s.AppendFormat("({1},'{0}'),", "09482", 14);
                s.AppendFormat("({1},'{0}'),", "09484", 14);
                s.AppendFormat("({1},'{0}'),", "09485", 14);
                s.AppendFormat("({1},'{0}'),", "09487", 14);
                s.AppendFormat("({1},'{0}'),", "09488", 14);
                s.AppendFormat("({1},'{0}'),", "09491", 14);
                s.AppendFormat("({1},'{0}'),", "09492", 14);
                s.AppendFormat("({1},'{0}'),", "09496", 14);

                // 09496 is followed by 09507, and blid 14 continues.
                s.AppendFormat("({1},'{0}'),", "09507", 14);
                s.AppendFormat("({1},'{0}'),", "09509", 14);
                s.AppendFormat("({1},'{0}'),", "09512", 14);
                s.AppendFormat("({1},'{0}'),", "09514", 14);
                s.AppendFormat("({1},'{0}'),", "09515", 14);
                s.AppendFormat("({1},'{0}'),", "09517", 14);
                s.AppendFormat("({1},'{0}'),", "09518", 14);
                s.AppendFormat("({1},'{0}'),", "09521", 14);
                s.AppendFormat("({1},'{0}'),", "09522", 14);
                s.AppendFormat("({1},'{0}'),", "09526", 14);

                // 09526 is followed by 09542, so codes 09527 to 09541 get no rows.
                s.AppendFormat("({1},'{0}'),", "09542", 14);
                s.AppendFormat("({1},'{0}'),", "09544", 14);
                s.AppendFormat("({1},'{0}'),", "09546", 14);
                s.AppendFormat("({1},'{0}'),", "09548", 14);
                s.AppendFormat("({1},'{0}'),", "09551", 14);
                s.AppendFormat("({1},'{0}'),", "09554", 14);
                s.AppendFormat("({1},'{0}'),", "09557", 14);
                s.AppendFormat("({1},'{0}'),", "09567", 14);
                s.AppendFormat("({1},'{0}'),", "09569", 14);
                s.AppendFormat("({1},'{0}'),", "09573", 14);
                s.AppendFormat("({1},'{0}'),", "09575", 14);
                s.AppendFormat("({1},'{0}'),", "09577", 14);
                s.AppendFormat("({1},'{0}'),", "09579", 14);
                s.AppendFormat("({1},'{0}'),", "09581", 14);
                s.AppendFormat("({1},'{0}'),", "09582", 14);
                s.AppendFormat("({1},'{0}'),", "09583", 14);
                s.AppendFormat("({1},'{0}'),", "09584", 14);
                s.AppendFormat("({1},'{0}'),", "09589", 14);
                s.AppendFormat("({1},'{0}'),", "09596", 14);
                s.AppendFormat("({1},'{0}'),", "09599", 14);
                s.AppendFormat("({1},'{0}'),", "09600", 14);
                s.AppendFormat("({1},'{0}'),", "09603", 14);


                // 09603 is followed by 09614, skipping 09604 to 09613.
                s.AppendFormat("({1},'{0}'),", "09614", 14);
                s.AppendFormat("({1},'{0}'),", "09618", 14);
                s.AppendFormat("({1},'{0}'),", "09619", 14);
                s.AppendFormat("({1},'{0}'),", "09623", 14);
                s.AppendFormat("({1},'{0}'),", "09627", 14);
                s.AppendFormat("({1},'{0}'),", "09629", 14);
                s.AppendFormat("({1},'{0}'),", "09633", 14);
                s.AppendFormat("({1},'{0}'),", "09634", 14);
                s.AppendFormat("({1},'{0}'),", "09636", 14);
                s.AppendFormat("({1},'{0}'),", "09638", 14);
                s.AppendFormat("({1},'{0}'),", "09641", 14);
                s.AppendFormat("({1},'{0}'),", "09642", 14);
                s.AppendFormat("({1},'{0}'),", "09648", 14);

                // A two-row group, 09657 and 09661, both with blid 14.
                s.AppendFormat("({1},'{0}'),", "09657", 14);
                s.AppendFormat("({1},'{0}'),", "09661", 14);

                // These are the last two rows with blid 14. 09669 is the highest 09xxx code in the
                // list.
                s.AppendFormat("({1},'{0}'),", "09665", 14);
                s.AppendFormat("({1},'{0}'),", "09669", 14);



                // From here to the end every row carries blid 11, from 10001 up to the final
                // 10926, and no code between 09670 and 10000 gets a row. These postcodes have no
                // leading zero, but they are still quoted like all the others, so every plz value
                // in the statement is a string literal.
                s.AppendFormat("({1},'{0}'),", "10001", 11);
                s.AppendFormat("({1},'{0}'),", "10002", 11);
                s.AppendFormat("({1},'{0}'),", "10003", 11);
                s.AppendFormat("({1},'{0}'),", "10004", 11);
                s.AppendFormat("({1},'{0}'),", "10037", 11);
                s.AppendFormat("({1},'{0}'),", "10039", 11);
                s.AppendFormat("({1},'{0}'),", "10040", 11);
                s.AppendFormat("({1},'{0}'),", "10042", 11);
                s.AppendFormat("({1},'{0}'),", "10044", 11);
                s.AppendFormat("({1},'{0}'),", "10045", 11);
                s.AppendFormat("({1},'{0}'),", "10047", 11);
                s.AppendFormat("({1},'{0}'),", "10048", 11);
                // 10048 is followed by 10098. The codes 10098 to 10112 that follow are mostly
                // consecutive, each still its own tuple.
                s.AppendFormat("({1},'{0}'),", "10098", 11);
                s.AppendFormat("({1},'{0}'),", "10099", 11);
                s.AppendFormat("({1},'{0}'),", "10100", 11);
                s.AppendFormat("({1},'{0}'),", "10101", 11);
                s.AppendFormat("({1},'{0}'),", "10102", 11);
                s.AppendFormat("({1},'{0}'),", "10103", 11);
                s.AppendFormat("({1},'{0}'),", "10104", 11);
                s.AppendFormat("({1},'{0}'),", "10105", 11);
                s.AppendFormat("({1},'{0}'),", "10106", 11);
                s.AppendFormat("({1},'{0}'),", "10107", 11);
                s.AppendFormat("({1},'{0}'),", "10108", 11);
                s.AppendFormat("({1},'{0}'),", "10109", 11);
                s.AppendFormat("({1},'{0}'),", "10110", 11);
                s.AppendFormat("({1},'{0}'),", "10111", 11);
                s.AppendFormat("({1},'{0}'),", "10112", 11);
                s.AppendFormat("({1},'{0}'),", "10115", 11);
                s.AppendFormat("({1},'{0}'),", "10117", 11);
                s.AppendFormat("({1},'{0}'),", "10119", 11);
                s.AppendFormat("({1},'{0}'),", "10121", 11);
                s.AppendFormat("({1},'{0}'),", "10122", 11);
                s.AppendFormat("({1},'{0}'),", "10123", 11);
                s.AppendFormat("({1},'{0}'),", "10124", 11);
                s.AppendFormat("({1},'{0}'),", "10125", 11);
                s.AppendFormat("({1},'{0}'),", "10126", 11);
                s.AppendFormat("({1},'{0}'),", "10127", 11);
                s.AppendFormat("({1},'{0}'),", "10128", 11);
                s.AppendFormat("({1},'{0}'),", "10129", 11);
                s.AppendFormat("({1},'{0}'),", "10130", 11);
                s.AppendFormat("({1},'{0}'),", "10131", 11);
                s.AppendFormat("({1},'{0}'),", "10132", 11);
                s.AppendFormat("({1},'{0}'),", "10149", 11);
                s.AppendFormat("({1},'{0}'),", "10151", 11);
                // 10151 is followed by 10171, so 10152 to 10170 get no rows.
                s.AppendFormat("({1},'{0}'),", "10171", 11);
                s.AppendFormat("({1},'{0}'),", "10172", 11);
                s.AppendFormat("({1},'{0}'),", "10173", 11);
                s.AppendFormat("({1},'{0}'),", "10174", 11);
                s.AppendFormat("({1},'{0}'),", "10175", 11);
                s.AppendFormat("({1},'{0}'),", "10178", 11);
                s.AppendFormat("({1},'{0}'),", "10179", 11);
                s.AppendFormat("({1},'{0}'),", "10181", 11);
                s.AppendFormat("({1},'{0}'),", "10203", 11);
                s.AppendFormat("({1},'{0}'),", "10205", 11);
                s.AppendFormat("({1},'{0}'),", "10207", 11);
                s.AppendFormat("({1},'{0}'),", "10209", 11);
                s.AppendFormat("({1},'{0}'),", "10234", 11);
                s.AppendFormat("({1},'{0}'),", "10238", 11);
                s.AppendFormat("({1},'{0}'),", "10239", 11);
                s.AppendFormat("({1},'{0}'),", "10240", 11);
                s.AppendFormat("({1},'{0}'),", "10243", 11);
                s.AppendFormat("({1},'{0}'),", "10245", 11);
                s.AppendFormat("({1},'{0}'),", "10247", 11);
                s.AppendFormat("({1},'{0}'),", "10249", 11);
                s.AppendFormat("({1},'{0}'),", "10251", 11);
                s.AppendFormat("({1},'{0}'),", "10252", 11);
                s.AppendFormat("({1},'{0}'),", "10253", 11);
                s.AppendFormat("({1},'{0}'),", "10265", 11);
                s.AppendFormat("({1},'{0}'),", "10266", 11);
                s.AppendFormat("({1},'{0}'),", "10267", 11);
                s.AppendFormat("({1},'{0}'),", "10268", 11);
                // The list jumps from 10268 to 10304, and blid 11 continues.
                s.AppendFormat("({1},'{0}'),", "10304", 11);
                s.AppendFormat("({1},'{0}'),", "10305", 11);
                s.AppendFormat("({1},'{0}'),", "10306", 11);
                s.AppendFormat("({1},'{0}'),", "10307", 11);
                s.AppendFormat("({1},'{0}'),", "10309", 11);
                s.AppendFormat("({1},'{0}'),", "10310", 11);
                s.AppendFormat("({1},'{0}'),", "10311", 11);
                s.AppendFormat("({1},'{0}'),", "10312", 11);
                s.AppendFormat("({1},'{0}'),", "10313", 11);
                s.AppendFormat("({1},'{0}'),", "10315", 11);
                s.AppendFormat("({1},'{0}'),", "10317", 11);
                s.AppendFormat("({1},'{0}'),", "10318", 11);
                s.AppendFormat("({1},'{0}'),", "10319", 11);
                s.AppendFormat("({1},'{0}'),", "10321", 11);
                s.AppendFormat("({1},'{0}'),", "10322", 11);
                s.AppendFormat("({1},'{0}'),", "10323", 11);
                s.AppendFormat("({1},'{0}'),", "10324", 11);
                s.AppendFormat("({1},'{0}'),", "10325", 11);
                s.AppendFormat("({1},'{0}'),", "10341", 11);
                s.AppendFormat("({1},'{0}'),", "10356", 11);
                s.AppendFormat("({1},'{0}'),", "10357", 11);
                s.AppendFormat("({1},'{0}'),", "10358", 11);
                s.AppendFormat("({1},'{0}'),", "10359", 11);
                s.AppendFormat("({1},'{0}'),", "10360", 11);
                s.AppendFormat("({1},'{0}'),", "10361", 11);
                s.AppendFormat("({1},'{0}'),", "10362", 11);
                s.AppendFormat("({1},'{0}'),", "10365", 11);
                s.AppendFormat("({1},'{0}'),", "10367", 11);
                s.AppendFormat("({1},'{0}'),", "10369", 11);
                s.AppendFormat("({1},'{0}'),", "10371", 11);
                s.AppendFormat("({1},'{0}'),", "10382", 11);
                s.AppendFormat("({1},'{0}'),", "10398", 11);
                s.AppendFormat("({1},'{0}'),", "10399", 11);
                s.AppendFormat("({1},'{0}'),", "10400", 11);
                s.AppendFormat("({1},'{0}'),", "10401", 11);
                s.AppendFormat("({1},'{0}'),", "10402", 11);
                s.AppendFormat("({1},'{0}'),", "10405", 11);
                s.AppendFormat("({1},'{0}'),", "10407", 11);
                s.AppendFormat("({1},'{0}'),", "10409", 11);
                s.AppendFormat("({1},'{0}'),", "10411", 11);
                s.AppendFormat("({1},'{0}'),", "10412", 11);
                s.AppendFormat("({1},'{0}'),", "10419", 11);
                s.AppendFormat("({1},'{0}'),", "10421", 11);
                s.AppendFormat("({1},'{0}'),", "10431", 11);
                s.AppendFormat("({1},'{0}'),", "10432", 11);
                s.AppendFormat("({1},'{0}'),", "10435", 11);
                s.AppendFormat("({1},'{0}'),", "10437", 11);
                s.AppendFormat("({1},'{0}'),", "10439", 11);
                // 10439 is followed by 10501, so the 10440 to 10500 range gets no rows.
                s.AppendFormat("({1},'{0}'),", "10501", 11);
                s.AppendFormat("({1},'{0}'),", "10502", 11);
                s.AppendFormat("({1},'{0}'),", "10503", 11);
                s.AppendFormat("({1},'{0}'),", "10504", 11);
                s.AppendFormat("({1},'{0}'),", "10505", 11);
                s.AppendFormat("({1},'{0}'),", "10506", 11);
                s.AppendFormat("({1},'{0}'),", "10507", 11);
                s.AppendFormat("({1},'{0}'),", "10548", 11);
                s.AppendFormat("({1},'{0}'),", "10551", 11);
                s.AppendFormat("({1},'{0}'),", "10553", 11);
                s.AppendFormat("({1},'{0}'),", "10555", 11);
                s.AppendFormat("({1},'{0}'),", "10557", 11);
                s.AppendFormat("({1},'{0}'),", "10559", 11);
                s.AppendFormat("({1},'{0}'),", "10561", 11);
                s.AppendFormat("({1},'{0}'),", "10562", 11);
                s.AppendFormat("({1},'{0}'),", "10563", 11);
                s.AppendFormat("({1},'{0}'),", "10564", 11);
                s.AppendFormat("({1},'{0}'),", "10565", 11);
                s.AppendFormat("({1},'{0}'),", "10566", 11);
                s.AppendFormat("({1},'{0}'),", "10567", 11);
                s.AppendFormat("({1},'{0}'),", "10585", 11);
                s.AppendFormat("({1},'{0}'),", "10587", 11);
                s.AppendFormat("({1},'{0}'),", "10589", 11);
                s.AppendFormat("({1},'{0}'),", "10591", 11);
                s.AppendFormat("({1},'{0}'),", "10592", 11);
                s.AppendFormat("({1},'{0}'),", "10593", 11);
                s.AppendFormat("({1},'{0}'),", "10594", 11);
                s.AppendFormat("({1},'{0}'),", "10595", 11);
                s.AppendFormat("({1},'{0}'),", "10596", 11);
                s.AppendFormat("({1},'{0}'),", "10597", 11);
                s.AppendFormat("({1},'{0}'),", "10598", 11);
                // 10598 is followed by 10617, and a consecutive run through 10645 starts here.
                s.AppendFormat("({1},'{0}'),", "10617", 11);
                s.AppendFormat("({1},'{0}'),", "10618", 11);
                s.AppendFormat("({1},'{0}'),", "10619", 11);
                s.AppendFormat("({1},'{0}'),", "10620", 11);
                s.AppendFormat("({1},'{0}'),", "10623", 11);
                s.AppendFormat("({1},'{0}'),", "10625", 11);
                s.AppendFormat("({1},'{0}'),", "10627", 11);
                s.AppendFormat("({1},'{0}'),", "10629", 11);
                s.AppendFormat("({1},'{0}'),", "10631", 11);
                s.AppendFormat("({1},'{0}'),", "10632", 11);
                s.AppendFormat("({1},'{0}'),", "10633", 11);
                s.AppendFormat("({1},'{0}'),", "10634", 11);
                s.AppendFormat("({1},'{0}'),", "10635", 11);
                s.AppendFormat("({1},'{0}'),", "10636", 11);
                s.AppendFormat("({1},'{0}'),", "10637", 11);
                s.AppendFormat("({1},'{0}'),", "10638", 11);
                s.AppendFormat("({1},'{0}'),", "10639", 11);
                s.AppendFormat("({1},'{0}'),", "10640", 11);
                s.AppendFormat("({1},'{0}'),", "10641", 11);
                s.AppendFormat("({1},'{0}'),", "10642", 11);
                s.AppendFormat("({1},'{0}'),", "10643", 11);
                s.AppendFormat("({1},'{0}'),", "10644", 11);
                s.AppendFormat("({1},'{0}'),", "10645", 11);
                s.AppendFormat("({1},'{0}'),", "10663", 11);
                s.AppendFormat("({1},'{0}'),", "10664", 11);
                s.AppendFormat("({1},'{0}'),", "10665", 11);
                s.AppendFormat("({1},'{0}'),", "10666", 11);
                s.AppendFormat("({1},'{0}'),", "10667", 11);
                s.AppendFormat("({1},'{0}'),", "10668", 11);
                s.AppendFormat("({1},'{0}'),", "10669", 11);
                s.AppendFormat("({1},'{0}'),", "10670", 11);
                s.AppendFormat("({1},'{0}'),", "10671", 11);
                s.AppendFormat("({1},'{0}'),", "10672", 11);
                s.AppendFormat("({1},'{0}'),", "10673", 11);
                s.AppendFormat("({1},'{0}'),", "10674", 11);
                s.AppendFormat("({1},'{0}'),", "10675", 11);
                s.AppendFormat("({1},'{0}'),", "10676", 11);
                s.AppendFormat("({1},'{0}'),", "10693", 11);
                s.AppendFormat("({1},'{0}'),", "10702", 11);
                s.AppendFormat("({1},'{0}'),", "10703", 11);
                s.AppendFormat("({1},'{0}'),", "10704", 11);
                s.AppendFormat("({1},'{0}'),", "10707", 11);
                s.AppendFormat("({1},'{0}'),", "10709", 11);
                s.AppendFormat("({1},'{0}'),", "10711", 11);
                s.AppendFormat("({1},'{0}'),", "10713", 11);
                s.AppendFormat("({1},'{0}'),", "10715", 11);
                s.AppendFormat("({1},'{0}'),", "10717", 11);
                s.AppendFormat("({1},'{0}'),", "10719", 11);
                s.AppendFormat("({1},'{0}'),", "10721", 11);
                s.AppendFormat("({1},'{0}'),", "10722", 11);
                s.AppendFormat("({1},'{0}'),", "10723", 11);
                s.AppendFormat("({1},'{0}'),", "10724", 11);
                s.AppendFormat("({1},'{0}'),", "10725", 11);
                s.AppendFormat("({1},'{0}'),", "10726", 11);
                s.AppendFormat("({1},'{0}'),", "10727", 11);
                s.AppendFormat("({1},'{0}'),", "10728", 11);
                s.AppendFormat("({1},'{0}'),", "10729", 11);
                s.AppendFormat("({1},'{0}'),", "10730", 11);
                s.AppendFormat("({1},'{0}'),", "10746", 11);
                s.AppendFormat("({1},'{0}'),", "10747", 11);
                s.AppendFormat("({1},'{0}'),", "10748", 11);
                s.AppendFormat("({1},'{0}'),", "10749", 11);
                s.AppendFormat("({1},'{0}'),", "10770", 11);
                s.AppendFormat("({1},'{0}'),", "10771", 11);
                s.AppendFormat("({1},'{0}'),", "10772", 11);
                s.AppendFormat("({1},'{0}'),", "10773", 11);
                s.AppendFormat("({1},'{0}'),", "10774", 11);
                s.AppendFormat("({1},'{0}'),", "10777", 11);
                s.AppendFormat("({1},'{0}'),", "10779", 11);
                s.AppendFormat("({1},'{0}'),", "10781", 11);
                s.AppendFormat("({1},'{0}'),", "10783", 11);
                s.AppendFormat("({1},'{0}'),", "10785", 11);
                s.AppendFormat("({1},'{0}'),", "10787", 11);
                s.AppendFormat("({1},'{0}'),", "10789", 11);
                s.AppendFormat("({1},'{0}'),", "10791", 11);
                s.AppendFormat("({1},'{0}'),", "10792", 11);
                s.AppendFormat("({1},'{0}'),", "10793", 11);
                s.AppendFormat("({1},'{0}'),", "10794", 11);
                s.AppendFormat("({1},'{0}'),", "10795", 11);
                s.AppendFormat("({1},'{0}'),", "10796", 11);
                s.AppendFormat("({1},'{0}'),", "10797", 11);
                s.AppendFormat("({1},'{0}'),", "10819", 11);
                s.AppendFormat("({1},'{0}'),", "10820", 11);
                s.AppendFormat("({1},'{0}'),", "10823", 11);
                s.AppendFormat("({1},'{0}'),", "10825", 11);
                s.AppendFormat("({1},'{0}'),", "10827", 11);
                s.AppendFormat("({1},'{0}'),", "10829", 11);
                s.AppendFormat("({1},'{0}'),", "10831", 11);
                s.AppendFormat("({1},'{0}'),", "10832", 11);
                s.AppendFormat("({1},'{0}'),", "10833", 11);
                s.AppendFormat("({1},'{0}'),", "10834", 11);
                s.AppendFormat("({1},'{0}'),", "10835", 11);
                s.AppendFormat("({1},'{0}'),", "10836", 11);
                s.AppendFormat("({1},'{0}'),", "10837", 11);
                // 10837 is followed by 10879, and a long consecutive run continues up to 10918.
                s.AppendFormat("({1},'{0}'),", "10879", 11);
                s.AppendFormat("({1},'{0}'),", "10880", 11);
                s.AppendFormat("({1},'{0}'),", "10881", 11);
                s.AppendFormat("({1},'{0}'),", "10882", 11);
                s.AppendFormat("({1},'{0}'),", "10883", 11);
                s.AppendFormat("({1},'{0}'),", "10884", 11);
                s.AppendFormat("({1},'{0}'),", "10885", 11);
                s.AppendFormat("({1},'{0}'),", "10886", 11);
                s.AppendFormat("({1},'{0}'),", "10887", 11);
                s.AppendFormat("({1},'{0}'),", "10888", 11);
                s.AppendFormat("({1},'{0}'),", "10889", 11);
                s.AppendFormat("({1},'{0}'),", "10890", 11);
                s.AppendFormat("({1},'{0}'),", "10891", 11);
                s.AppendFormat("({1},'{0}'),", "10892", 11);
                s.AppendFormat("({1},'{0}'),", "10893", 11);
                s.AppendFormat("({1},'{0}'),", "10894", 11);
                s.AppendFormat("({1},'{0}'),", "10895", 11);
                s.AppendFormat("({1},'{0}'),", "10896", 11);
                s.AppendFormat("({1},'{0}'),", "10897", 11);
                s.AppendFormat("({1},'{0}'),", "10898", 11);
                s.AppendFormat("({1},'{0}'),", "10899", 11);
                s.AppendFormat("({1},'{0}'),", "10900", 11);
                s.AppendFormat("({1},'{0}'),", "10901", 11);
                s.AppendFormat("({1},'{0}'),", "10902", 11);
                s.AppendFormat("({1},'{0}'),", "10903", 11);
                s.AppendFormat("({1},'{0}'),", "10904", 11);
                s.AppendFormat("({1},'{0}'),", "10905", 11);
                s.AppendFormat("({1},'{0}'),", "10906", 11);
                s.AppendFormat("({1},'{0}'),", "10907", 11);
                s.AppendFormat("({1},'{0}'),", "10908", 11);
                s.AppendFormat("({1},'{0}'),", "10909", 11);
                s.AppendFormat("({1},'{0}'),", "10910", 11);
                s.AppendFormat("({1},'{0}'),", "10911", 11);
                s.AppendFormat("({1},'{0}'),", "10912", 11);
                s.AppendFormat("({1},'{0}'),", "10913", 11);
                s.AppendFormat("({1},'{0}'),", "10914", 11);
                s.AppendFormat("({1},'{0}'),", "10915", 11);
                s.AppendFormat("({1},'{0}'),", "10916", 11);
                s.AppendFormat("({1},'{0}'),", "10917", 11);
                s.AppendFormat("({1},'{0}'),", "10918", 11);
                // 10919 and 10920 are skipped. The remaining rows run consecutively up to the last
                // tuple.
                s.AppendFormat("({1},'{0}'),", "10921", 11);
                s.AppendFormat("({1},'{0}'),", "10922", 11);
                s.AppendFormat("({1},'{0}'),", "10923", 11);
                s.AppendFormat("({1},'{0}'),", "10924", 11);
                s.AppendFormat("({1},'{0}'),", "10925", 11);
                // The final tuple is written without a trailing comma, so the VALUES list ends
                // cleanly and the statement parses; this format string differs from all the others
                // only in that missing comma. To append a row after it, add a comma back to this
                // line and leave it off the new last line.
                s.AppendFormat("({1},'{0}')", "10926", 11);

            }

            // Returns the finished batch. For versions below 118 it starts with the USE statement
            // and ends with (11,'10926'). For any other version the builder was never written to,
            // and an empty string is returned.
            return s.ToString();
        }

    }
}
