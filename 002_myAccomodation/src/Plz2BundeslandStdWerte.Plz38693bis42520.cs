/*
 * Builds a T-SQL script that fills the dbo.plz2bundesland table with fixed postal-code-to-region
 * rows, but only for database versions below 118; for version 118 or later it returns an empty
 * string. The single static method writes into one StringBuilder in a fixed order: a USE statement
 * for the given database, two SET options, the INSERT column list, then one VALUES tuple per
 * postal code, and finally turns the builder into a string. The 998 codes run in ascending order
 * from 38693 to 42520 and are assigned to three Globals.region members: Niedersachsen,
 * Sachsen_Anhalt and Nordrhein_Westfalen. The method only returns the text and does not run it.
 */
using System.Text;

namespace myAccomodation
{
    partial class Plz2BundeslandStdWerte
    {
        /// <summary>
        /// Takes the schema version and the target database name and returns the complete script as
        /// one string. The version is only compared against 118, and sDbName is only used inside
        /// the USE statement, so the unqualified INSERT target [dbo].[plz2bundesland] resolves in
        /// whatever database that USE selects when the batch runs. The method keeps no state
        /// between calls, and apart from the database name every value it writes is a string
        /// literal or an enum constant, so calls with the same arguments build the same text.
        /// </summary>
        public static string getStdWerte_Plz2Bundesland_9(int dbversion, string sDbName)
        {
            // One builder collects the whole script. Nothing is appended outside the version
            // branch, so for version 118 and above ToString returns an empty string rather than
            // null. The builder starts at its default capacity and grows as the tuples are
            // appended. Each tuple is eleven characters plus the digits of its region number, so
            // with a one-digit region number the VALUES part alone is close to twelve thousand
            // characters.
            var sb = new StringBuilder();

            // Versions below 118 get the script, and 118 or higher go straight to the return with
            // an empty builder. Inside the branch the header is appended as USE, SET ANSI_NULLS
            // ON, SET QUOTED_IDENTIFIER ON and the INSERT column list, separated by single spaces
            // and not by GO, so the whole text is a single batch. Doubling ] in sDbName keeps the
            // name inside the bracketed identifier, so a name a]b is written as USE [a]]b]. A null
            // sDbName makes the conditional Replace yield null, which Append adds as nothing,
            // giving USE [].
            if (dbversion < 118)
            {
                // USE [-sDbName-]
                sb.Append("USE [").Append(sDbName?.Replace("]", "]]")).Append("] ");

                // SET ANSI_NULLS ON

                sb.Append("SET ANSI_NULLS ON ");

                // SET QUOTED_IDENTIFIER ON
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // INSERT INTO [dbo].[plz2bundesland]([blid],[plz]) values

                sb.Append("INSERT INTO [dbo].[plz2bundesland]([blid],[plz]) values ");


                // The row tuples start here. The format string puts placeholder 1 before
                // placeholder 0, so the region number goes into the first column, blid, and the
                // postal code into the second, plz, matching the column order of the INSERT
                // header. Traced for this line, {0} is 38693 and {1} is the integer value of
                // Globals.region.Niedersachsen, so the appended text is that integer, a comma and
                // '38693' inside parentheses, followed by a trailing comma that requires another
                // tuple after it. This line and the next are the first two Niedersachsen rows.
                sb.AppendFormat("({1},'{0}'),", "38693", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38694", (int)Globals.region.Niedersachsen);

                // The Niedersachsen run continues with 17 codes, 38697 through 38729, bringing the
                // tuple count to 19. The blank line above only affects the source layout; no
                // separator goes into the SQL, so the tuple for 38694 is followed directly by the
                // tuple for 38697. Codes that are not listed, such as 38695 and 38696, get no row
                // from this script.
                sb.AppendFormat("({1},'{0}'),", "38697", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38700", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38701", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38704", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38705", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38707", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38709", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38711", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38712", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38713", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38714", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38715", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38718", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38720", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38723", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38727", (int)Globals.region.Niedersachsen);
                sb.AppendFormat("({1},'{0}'),", "38729", (int)Globals.region.Niedersachsen);
                // The region changes from Niedersachsen to Sachsen_Anhalt at 38801 without a blank
                // line or a new INSERT; blid changes only through the enum member passed as
                // argument {1}. From here to 39649 the script writes 241 Sachsen_Anhalt rows. To
                // move a code to a different region, edit only this enum argument, because the
                // code string in {0} does not change. This first Sachsen_Anhalt run has 37 codes
                // from 38801 to 38899 and brings the tuple count to 56.
                sb.AppendFormat("({1},'{0}'),", "38801", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38802", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38803", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38804", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38805", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38806", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38820", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38822", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38826", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38828", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38829", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38831", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38835", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38836", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38838", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38841", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38842", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38843", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38846", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38855", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38865", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38866", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38871", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38872", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38875", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38876", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38877", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38879", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38881", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38882", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38883", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38889", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38892", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38893", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38895", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38896", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "38899", (int)Globals.region.Sachsen_Anhalt);

                // Sachsen_Anhalt rows for the 390xx and 391xx codes: 66 tuples from 39001 to
                // 39130, raising the total to 122. The first 18, 39001 to 39018, are consecutive.
                // After that the gaps get wider: 39018 jumps to 39028, and from 39104 onward the
                // codes rise by two. As a trace, 39130 becomes the Sachsen_Anhalt integer with
                // '39130', and its trailing comma lets the 39159 tuple below continue the same
                // list.
                sb.AppendFormat("({1},'{0}'),", "39001", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39002", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39003", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39004", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39005", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39006", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39007", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39008", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39009", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39010", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39011", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39012", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39013", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39014", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39015", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39016", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39017", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39018", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39028", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39029", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39031", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39032", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39034", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39036", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39038", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39040", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39041", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39043", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39045", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39047", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39049", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39050", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39053", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39083", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39084", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39085", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39086", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39087", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39088", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39089", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39090", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39091", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39092", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39093", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39094", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39095", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39096", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39097", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39098", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39099", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39100", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39101", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39104", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39106", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39108", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39110", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39112", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39114", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39116", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39118", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39120", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39122", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39124", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39126", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39128", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39130", (int)Globals.region.Sachsen_Anhalt);

                // Eleven Sachsen_Anhalt codes from 39159 to 39179 bring the tuple count to 133.
                // The position of a tuple in the VALUES list does not change which rows are
                // stored. Because the codes are in ascending order, a reader can find a code by
                // scanning for its numeric neighbours.
                sb.AppendFormat("({1},'{0}'),", "39159", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39160", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39164", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39165", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39167", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39168", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39171", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39172", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39175", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39176", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39179", (int)Globals.region.Sachsen_Anhalt);

                // The largest Sachsen_Anhalt run has 78 codes from 39201 to 39448 and ends at 211
                // tuples. The spacing is irregular, for example 39291 is followed by 39301 and
                // 39418 by 39429. A new code therefore has to be placed by its value, not by
                // counting lines. Each added line adds one row and counts toward the row limit
                // described at the end of the list.
                sb.AppendFormat("({1},'{0}'),", "39201", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39202", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39203", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39204", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39207", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39208", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39212", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39218", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39221", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39234", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39235", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39240", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39241", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39242", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39245", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39246", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39249", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39251", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39252", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39258", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39261", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39264", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39279", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39281", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39282", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39283", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39288", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39291", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39301", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39302", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39303", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39307", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39315", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39317", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39319", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39321", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39322", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39326", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39331", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39332", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39335", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39340", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39343", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39345", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39353", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39356", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39357", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39359", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39361", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39365", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39376", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39377", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39381", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39382", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39387", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39391", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39393", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39394", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39397", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39398", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39401", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39402", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39403", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39404", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39405", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39408", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39410", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39418", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39429", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39430", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39435", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39436", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39439", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39440", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39443", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39444", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39446", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39448", (int)Globals.region.Sachsen_Anhalt);

                // Ten Sachsen_Anhalt codes in the 395xx range, 39511 to 39539, bring the total to
                // 221 tuples. Every code is written as a five-character string. The script neither
                // pads nor checks them, so a shorter or longer value typed here would be inserted
                // exactly as written.
                sb.AppendFormat("({1},'{0}'),", "39511", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39512", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39517", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39521", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39524", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39532", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39533", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39535", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39536", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39539", (int)Globals.region.Sachsen_Anhalt);

                // Twelve Sachsen_Anhalt codes, 39551 to 39568, bring the total to 233 tuples. The
                // plz value is written between single quotes. Every code shown is five digits, so
                // no character inside the quotes needs escaping. Text that contained an apostrophe
                // would close the literal early and change the SQL.
                sb.AppendFormat("({1},'{0}'),", "39551", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39552", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39553", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39554", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39555", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39556", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39560", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39562", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39563", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39565", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39566", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39568", (int)Globals.region.Sachsen_Anhalt);

                // Two Sachsen_Anhalt codes, 39576 and 39579, bring the count to 235. Short groups
                // like this one still belong to the same INSERT statement, because nothing between
                // groups closes the VALUES list.
                sb.AppendFormat("({1},'{0}'),", "39576", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39579", (int)Globals.region.Sachsen_Anhalt);

                // Eleven Sachsen_Anhalt codes from 39585 to 39611 bring the total to 246 tuples.
                // The enum value is cast to int before formatting, so the SQL gets the member's
                // numeric value. Without the cast, AppendFormat would write the member name
                // Sachsen_Anhalt unquoted, and SQL Server would read it as an identifier rather
                // than a value.
                sb.AppendFormat("({1},'{0}'),", "39585", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39586", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39590", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39591", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39592", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39596", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39599", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39601", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39602", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39606", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39611", (int)Globals.region.Sachsen_Anhalt);

                // The last fourteen Sachsen_Anhalt codes, 39615 through 39649, close that region
                // at 260 tuples in total. Any code between 39650 and 40000 gets no row from this
                // script, because the next tuple starts at 40001.
                sb.AppendFormat("({1},'{0}'),", "39615", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39616", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39619", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39621", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39624", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39626", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39629", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39631", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39632", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39638", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39642", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39646", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39647", (int)Globals.region.Sachsen_Anhalt);
                sb.AppendFormat("({1},'{0}'),", "39649", (int)Globals.region.Sachsen_Anhalt);

                // Nordrhein_Westfalen starts at 40001 and continues to the end of the list, 738
                // rows in total. This first group is the fully consecutive series 40001 to 40047,
                // 47 codes, reaching 307 tuples. Traced for 40001, the format writes the
                // Nordrhein_Westfalen integer with '40001' inside parentheses. Its blid differs
                // from the rows above only through the enum argument.
                sb.AppendFormat("({1},'{0}'),", "40001", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40002", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40003", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40004", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40005", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40006", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40007", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40008", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40009", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40010", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40011", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40012", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40013", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40014", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40015", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40016", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40017", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40018", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40019", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40020", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40021", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40022", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40023", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40024", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40025", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40026", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40027", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40028", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40029", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40030", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40031", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40032", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40033", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40034", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40035", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40036", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40037", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40038", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40039", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40040", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40041", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40042", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40043", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40044", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40045", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40046", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40047", (int)Globals.region.Nordrhein_Westfalen);

                // 28 Nordrhein_Westfalen codes from 40071 to 40105 bring the total to 335 tuples.
                // The sequence skips values such as 40076, 40077 and 40081, so those get no row.
                // To add one, insert a line with the same format string and region at its sorted
                // position.
                sb.AppendFormat("({1},'{0}'),", "40071", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40072", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40073", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40074", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40075", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40078", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40079", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40080", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40082", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40083", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40084", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40086", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40087", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40088", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40090", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40091", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40093", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40094", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40095", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40096", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40097", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40099", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40100", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40101", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40102", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40103", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40104", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40105", (int)Globals.region.Nordrhein_Westfalen);

                // Thirty-two codes from 40190 to 40239 take the total to 367. From 40201 up the
                // codes mostly rise by two (40201, 40203, 40205, 40207), then 40210 through 40213
                // are consecutive, and from 40213 the steps of two resume up to 40239.
                sb.AppendFormat("({1},'{0}'),", "40190", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40191", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40192", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40193", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40194", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40195", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40196", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40197", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40198", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40199", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40200", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40201", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40203", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40205", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40207", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40210", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40211", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40212", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40213", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40215", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40217", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40219", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40221", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40223", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40225", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40227", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40229", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40231", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40233", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40235", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40237", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40239", (int)Globals.region.Nordrhein_Westfalen);

                // Thirty codes between 40401 and 40444 bring the total to 397 tuples. They form
                // four runs: 40401 to 40410, 40416 to 40427, 40434 to 40437, and then 40440,
                // 40441, 40443 and 40444.
                sb.AppendFormat("({1},'{0}'),", "40401", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40402", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40403", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40404", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40405", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40406", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40407", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40408", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40409", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40410", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40416", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40417", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40418", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40419", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40420", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40421", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40422", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40423", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40424", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40425", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40426", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40427", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40434", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40435", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40436", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40437", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40440", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40441", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40443", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40444", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven codes from 40464 to 40489 bring the list to 408 tuples. The format string
                // is written out on every line instead of being shared. A change to the tuple
                // layout therefore has to be made on every line, including the final line, which
                // has no trailing comma.
                sb.AppendFormat("({1},'{0}'),", "40464", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40465", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40468", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40470", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40472", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40474", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40476", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40477", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40479", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40481", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40489", (int)Globals.region.Nordrhein_Westfalen);

                // Thirteen consecutive codes, 40501 through 40513, bring the total to 421 tuples.
                // Each AppendFormat call parses the format string and passes the code and the
                // boxed int as object arguments. The appended text is the same as if the
                // parentheses, number, quotes and comma were appended piece by piece.
                sb.AppendFormat("({1},'{0}'),", "40501", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40502", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40503", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40504", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40505", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40506", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40507", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40508", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40509", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40510", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40511", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40512", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40513", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 40520 to 40530 bring the total to 430. In the output, 40520
                // appears as the Nordrhein_Westfalen integer with '40520'. When SQL Server runs
                // the insert, that integer goes into blid and the string literal '40520' goes into
                // plz.
                sb.AppendFormat("({1},'{0}'),", "40520", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40521", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40522", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40524", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40525", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40526", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40528", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40529", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40530", (int)Globals.region.Nordrhein_Westfalen);

                // Twenty-one codes between 40542 and 40576 bring the total to 451 tuples. The run
                // is dense from 40551 to 40559 and from 40568 to 40571, with single codes such as
                // 40542, 40545 and 40576 around those runs.
                sb.AppendFormat("({1},'{0}'),", "40542", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40545", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40547", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40549", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40551", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40552", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40553", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40554", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40555", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40556", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40557", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40558", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40559", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40564", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40565", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40566", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40568", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40569", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40570", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40571", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40576", (int)Globals.region.Nordrhein_Westfalen);

                // Six codes rising by two, 40589 to 40599, bring the total to 457 tuples. If a
                // code were listed twice, it would be appended as two identical tuples. The
                // builder does no de-duplication, so whether a second copy is accepted depends on
                // the table definition.
                sb.AppendFormat("({1},'{0}'),", "40589", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40591", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40593", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40595", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40597", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40599", (int)Globals.region.Nordrhein_Westfalen);

                // Seven codes from 40601 to 40610 bring the total to 464 tuples. The sequence
                // thins out after 40605 (40608, then 40610) and continues below at 40625.
                sb.AppendFormat("({1},'{0}'),", "40601", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40602", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40603", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40604", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40605", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40608", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40610", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40625, 40627 and 40629, bring the total to 467 tuples. The blank
                // lines between these small groups add nothing to the generated SQL; the tuples
                // are joined only by the trailing commas inside the format strings.
                sb.AppendFormat("({1},'{0}'),", "40625", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40627", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40629", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven codes from 40636 to 40647 bring the total to 478. They are consecutive
                // except that 40643 is not listed, so 40642 is followed directly by 40644.
                sb.AppendFormat("({1},'{0}'),", "40636", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40637", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40638", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40639", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40640", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40641", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40642", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40644", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40645", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40646", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40647", (int)Globals.region.Nordrhein_Westfalen);

                // Five codes, 40650 to 40655 without 40653, bring the total to 483 tuples. Every
                // row in this part uses the same Nordrhein_Westfalen argument, so the blid value
                // does not change from here to the end of the list.
                sb.AppendFormat("({1},'{0}'),", "40650", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40651", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40652", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40654", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40655", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40664, 40667 and 40668, bring the total to 486. Another group
                // follows immediately at 40670. The source grouping does not always match the size
                // of the numeric gap.
                sb.AppendFormat("({1},'{0}'),", "40664", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40667", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40668", (int)Globals.region.Nordrhein_Westfalen);

                // Thirteen codes from 40670 to 40684 bring the list to 499 tuples, just under half
                // of the 1000 row value expressions that SQL Server accepts in one INSERT ...
                // VALUES statement. The count matters because the whole list is built as one
                // statement.
                sb.AppendFormat("({1},'{0}'),", "40670", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40671", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40672", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40673", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40674", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40675", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40677", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40678", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40679", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40681", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40682", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40683", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40684", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 40687 and 40688, make 501 tuples. These are the first rows past the
                // halfway point of that 1000-row limit.
                sb.AppendFormat("({1},'{0}'),", "40687", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40688", (int)Globals.region.Nordrhein_Westfalen);

                // Ten codes bring the total to 511: the single code 40699, then 40701 through
                // 40709 in order. As a trace, 40709 becomes the Nordrhein_Westfalen integer with
                // '40709', followed by a comma that the 40719 tuple relies on.
                sb.AppendFormat("({1},'{0}'),", "40699", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40701", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40702", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40703", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40704", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40705", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40706", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40707", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40708", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40709", (int)Globals.region.Nordrhein_Westfalen);

                // Four codes, 40719, 40721, 40723 and 40724, bring the total to 515 tuples. No
                // code between 40725 and 40735 is listed, so a lookup for one of those codes finds
                // no row from this script.
                sb.AppendFormat("({1},'{0}'),", "40719", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40721", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40723", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40724", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven codes from 40736 to 40750 bring the total to 526. 40736 to 40741 are
                // consecutive, followed by 40745, 40746 and 40748 to 40750.
                sb.AppendFormat("({1},'{0}'),", "40736", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40737", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40738", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40739", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40740", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40741", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40745", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40746", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40748", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40749", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40750", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 40758 and 40759, make 528 tuples. They are numerically contiguous
                // with the next group, which starts at 40760, so the blank line after them does
                // not mark a gap in the codes.
                sb.AppendFormat("({1},'{0}'),", "40758", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40759", (int)Globals.region.Nordrhein_Westfalen);

                // Twelve codes from 40760 to 40777 bring the total to 540. The only gaps are 40761
                // to 40763 and 40772 to 40774.
                sb.AppendFormat("({1},'{0}'),", "40760", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40764", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40765", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40766", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40767", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40768", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40769", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40770", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40771", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40775", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40776", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40777", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 40786 and 40789, make 542 tuples. Because the INSERT names its
                // columns, the column order in the table itself does not matter as long as blid
                // comes first and plz second in each tuple.
                sb.AppendFormat("({1},'{0}'),", "40786", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40789", (int)Globals.region.Nordrhein_Westfalen);

                // Six consecutive codes, 40801 through 40806, bring the total to 548. The blid
                // cast is evaluated again on every call, but Globals.region.Nordrhein_Westfalen is
                // an enum constant, so the value is the same for every row in this region.
                sb.AppendFormat("({1},'{0}'),", "40801", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40802", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40803", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40804", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40805", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40806", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40810, 40811 and 40813, bring the total to 551 tuples.
                sb.AppendFormat("({1},'{0}'),", "40810", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40811", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40813", (int)Globals.region.Nordrhein_Westfalen);

                // A one-row group: 40822 alone makes 552 tuples. It is not the last tuple, so
                // deleting this line leaves the list valid; the preceding line already ends with a
                // comma and the next tuple begins with a parenthesis.
                sb.AppendFormat("({1},'{0}'),", "40822", (int)Globals.region.Nordrhein_Westfalen);

                // Eight consecutive codes, 40831 through 40838, bring the total to 560 tuples.
                sb.AppendFormat("({1},'{0}'),", "40831", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40832", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40833", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40834", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40835", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40836", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40837", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40838", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40843 to 40845, bring the total to 563. Groups of three such as
                // this and the next one differ only in their code strings.
                sb.AppendFormat("({1},'{0}'),", "40843", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40844", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40845", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40847 to 40849, make 566. 40846 is not listed, so it gets no row
                // between this group and the one above.
                sb.AppendFormat("({1},'{0}'),", "40847", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40848", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40849", (int)Globals.region.Nordrhein_Westfalen);

                // Five consecutive codes, 40851 through 40855, bring the total to 571 tuples.
                sb.AppendFormat("({1},'{0}'),", "40851", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40852", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40853", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40854", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40855", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 40858 to 40860, bring the total to 574. Each line appends only to
                // sb, and nothing is executed until the caller runs the returned string.
                sb.AppendFormat("({1},'{0}'),", "40858", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40859", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40860", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 40862 and 40863, make 576 tuples.
                sb.AppendFormat("({1},'{0}'),", "40862", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40863", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 40872 makes 577. The codes from 40864 to 40871 are not listed.
                sb.AppendFormat("({1},'{0}'),", "40872", (int)Globals.region.Nordrhein_Westfalen);

                // Five codes, 40878, 40880, 40882, 40883 and 40885, bring the total to 582. These
                // are the last codes of the 40xxx range; the list continues at 41001.
                sb.AppendFormat("({1},'{0}'),", "40878", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40880", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40882", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40883", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "40885", (int)Globals.region.Nordrhein_Westfalen);

                // The 41xxx range starts with ten consecutive codes, 41001 through 41010, reaching
                // 592 tuples. The region argument stays Nordrhein_Westfalen, so the change of
                // leading digits affects only the plz strings.
                sb.AppendFormat("({1},'{0}'),", "41001", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41002", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41003", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41004", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41005", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41006", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41007", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41008", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41009", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41010", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven codes, 41011 through 41021, continue straight on from 41010, so together
                // with the group above there are 21 consecutive codes. The total is now 603
                // tuples.
                sb.AppendFormat("({1},'{0}'),", "41011", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41012", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41013", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41014", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41015", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41016", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41017", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41018", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41019", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41020", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41021", (int)Globals.region.Nordrhein_Westfalen);

                // Five consecutive codes, 41049 to 41053, bring the total to 608.
                sb.AppendFormat("({1},'{0}'),", "41049", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41050", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41051", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41052", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41053", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 41057 to 41069 bring the total to 617 tuples. After 41059 the
                // list mostly steps by two (41061, 41063, 41065), with pairs at 41065–41066 and
                // 41068–41069.
                sb.AppendFormat("({1},'{0}'),", "41057", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41058", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41059", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41061", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41063", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41065", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41066", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41068", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41069", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 41161 to 41182 bring the total to 626. The codes from 41070 to
                // 41160 are not listed, which is the largest jump within the 41xxx range.
                sb.AppendFormat("({1},'{0}'),", "41161", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41162", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41169", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41171", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41172", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41174", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41179", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41181", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41182", (int)Globals.region.Nordrhein_Westfalen);

                // Six codes, 41189, 41191 to 41194 and 41199, bring the total to 632 tuples.
                sb.AppendFormat("({1},'{0}'),", "41189", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41191", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41192", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41193", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41194", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41199", (int)Globals.region.Nordrhein_Westfalen);

                // Fourteen consecutive codes, 41201 through 41214, bring the total to 646. In a
                // block like this one, each line can be checked against the previous code plus
                // one.
                sb.AppendFormat("({1},'{0}'),", "41201", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41202", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41203", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41204", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41205", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41206", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41207", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41208", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41209", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41210", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41211", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41212", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41213", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41214", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 41222 and 41223, make 648 tuples.
                sb.AppendFormat("({1},'{0}'),", "41222", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41223", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 41236, 41238 and 41239, bring the total to 651.
                sb.AppendFormat("({1},'{0}'),", "41236", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41238", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41239", (int)Globals.region.Nordrhein_Westfalen);

                // Seventeen codes from 41301 to 41325 bring the total to 668 tuples. The run is
                // consecutive up to 41304, then continues 41307 to 41312, 41316, 41317, 41319,
                // 41320, 41322, 41323 and 41325.
                sb.AppendFormat("({1},'{0}'),", "41301", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41302", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41303", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41304", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41307", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41308", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41309", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41310", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41311", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41312", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41316", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41317", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41319", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41320", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41322", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41323", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41325", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 41334 to 41344 bring the total to 677. Only 41338 and 41341 in
                // that span are not listed.
                sb.AppendFormat("({1},'{0}'),", "41334", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41335", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41336", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41337", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41339", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41340", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41342", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41343", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41344", (int)Globals.region.Nordrhein_Westfalen);

                // Seven codes, 41352 to 41359 without 41355, bring the total to 684 tuples.
                sb.AppendFormat("({1},'{0}'),", "41352", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41353", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41354", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41356", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41357", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41358", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41359", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven codes from 41363 to 41379 bring the total to 695. As a trace, 41379
                // becomes the Nordrhein_Westfalen integer with '41379' followed by a comma, and
                // the next tuple is 41401.
                sb.AppendFormat("({1},'{0}'),", "41363", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41364", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41366", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41367", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41368", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41370", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41372", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41373", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41374", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41376", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41379", (int)Globals.region.Nordrhein_Westfalen);

                // Eighteen consecutive codes, 41401 through 41418, bring the total to 713 tuples.
                // This is the longest fully consecutive run in the 41xxx range.
                sb.AppendFormat("({1},'{0}'),", "41401", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41402", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41403", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41404", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41405", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41406", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41407", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41408", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41409", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41410", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41411", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41412", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41413", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41414", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41415", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41416", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41417", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41418", (int)Globals.region.Nordrhein_Westfalen);

                // Four consecutive codes, 41428 to 41431, bring the total to 717.
                sb.AppendFormat("({1},'{0}'),", "41428", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41429", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41430", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41431", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 41434 to 41436, make 720 tuples.
                sb.AppendFormat("({1},'{0}'),", "41434", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41435", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41436", (int)Globals.region.Nordrhein_Westfalen);

                // Thirteen codes from 41453 to 41472 bring the total to 733. They start with 41453
                // to 41457 and then step mainly by two up to 41472, with one pair at 41468–41469.
                sb.AppendFormat("({1},'{0}'),", "41453", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41454", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41455", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41456", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41457", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41460", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41462", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41464", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41466", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41468", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41469", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41470", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41472", (int)Globals.region.Nordrhein_Westfalen);

                // Fourteen codes from 41485 to 41502 bring the total to 747. 41485 to 41490 and
                // 41497 to 41502 are consecutive, with 41494 and 41495 between them.
                sb.AppendFormat("({1},'{0}'),", "41485", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41486", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41487", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41488", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41489", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41490", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41494", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41495", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41497", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41498", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41499", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41500", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41501", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41502", (int)Globals.region.Nordrhein_Westfalen);

                // Ten codes, 41513 and 41515 through 41523, bring the total to 757 tuples.
                sb.AppendFormat("({1},'{0}'),", "41513", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41515", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41516", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41517", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41518", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41519", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41520", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41521", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41522", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41523", (int)Globals.region.Nordrhein_Westfalen);

                // Four codes, 41527, 41528, 41530 and 41531, bring the total to 761.
                sb.AppendFormat("({1},'{0}'),", "41527", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41528", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41530", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41531", (int)Globals.region.Nordrhein_Westfalen);

                // Eleven consecutive codes, 41538 through 41548, bring the total to 772 tuples.
                sb.AppendFormat("({1},'{0}'),", "41538", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41539", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41540", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41541", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41542", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41543", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41544", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41545", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41546", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41547", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41548", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 41552 to 41554, make 775.
                sb.AppendFormat("({1},'{0}'),", "41552", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41553", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41554", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 41561 makes 776 tuples. Like every non-final line, it depends on
                // its trailing comma to keep the VALUES list joined to the next tuple.
                sb.AppendFormat("({1},'{0}'),", "41561", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 41564 to 41566, bring the total to 779.
                sb.AppendFormat("({1},'{0}'),", "41564", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41565", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41566", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 41569 makes 780 tuples. It is the last code below 41701.
                sb.AppendFormat("({1},'{0}'),", "41569", (int)Globals.region.Nordrhein_Westfalen);

                // Twelve consecutive codes, 41701 through 41712, bring the total to 792 tuples.
                sb.AppendFormat("({1},'{0}'),", "41701", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41702", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41703", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41704", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41705", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41706", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41707", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41708", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41709", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41710", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41711", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41712", (int)Globals.region.Nordrhein_Westfalen);

                // Four consecutive codes, 41719 to 41722, bring the total to 796.
                sb.AppendFormat("({1},'{0}'),", "41719", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41720", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41721", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41722", (int)Globals.region.Nordrhein_Westfalen);

                // Seven consecutive codes, 41725 through 41731, bring the total to 803 tuples.
                sb.AppendFormat("({1},'{0}'),", "41725", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41726", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41727", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41728", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41729", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41730", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41731", (int)Globals.region.Nordrhein_Westfalen);

                // Four codes, 41747, 41748, 41749 and 41751, bring the total to 807.
                sb.AppendFormat("({1},'{0}'),", "41747", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41748", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41749", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41751", (int)Globals.region.Nordrhein_Westfalen);

                // Five consecutive codes, 41801 through 41805, bring the total to 812 tuples.
                sb.AppendFormat("({1},'{0}'),", "41801", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41802", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41803", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41804", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41805", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 41812 makes 813.
                sb.AppendFormat("({1},'{0}'),", "41812", (int)Globals.region.Nordrhein_Westfalen);

                // Six codes, 41823 to 41829 without 41826, bring the total to 819 tuples.
                sb.AppendFormat("({1},'{0}'),", "41823", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41824", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41825", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41827", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41828", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41829", (int)Globals.region.Nordrhein_Westfalen);

                // Five consecutive codes, 41836 through 41840, bring the total to 824.
                sb.AppendFormat("({1},'{0}'),", "41836", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41837", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41838", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41839", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41840", (int)Globals.region.Nordrhein_Westfalen);

                // Four codes, 41844, 41845, 41846 and 41849, bring the total to 828. These are the
                // last codes of the 41xxx range.
                sb.AppendFormat("({1},'{0}'),", "41844", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41845", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41846", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "41849", (int)Globals.region.Nordrhein_Westfalen);

                // The 42xxx range starts with 43 codes, bringing the total to 871 tuples. The
                // first 18, 42001 through 42018, are consecutive. Then the list jumps to a second
                // consecutive run, 42028 through 42052.
                sb.AppendFormat("({1},'{0}'),", "42001", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42002", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42003", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42004", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42005", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42006", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42007", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42008", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42009", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42010", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42011", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42012", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42013", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42014", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42015", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42016", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42017", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42018", (int)Globals.region.Nordrhein_Westfalen);
                // The jump from 42018 to 42028 happens inside this group without a blank line, so
                // the codes 42019 to 42027 get no row here.
                sb.AppendFormat("({1},'{0}'),", "42028", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42029", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42030", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42031", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42032", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42033", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42034", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42035", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42036", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42037", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42038", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42039", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42040", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42041", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42042", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42043", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42044", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42045", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42046", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42047", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42048", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42049", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42050", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42051", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42052", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 42060 makes 872 tuples.
                sb.AppendFormat("({1},'{0}'),", "42060", (int)Globals.region.Nordrhein_Westfalen);

                // Sixteen codes from 42094 to 42119 bring the total to 888. 42094 to 42098 are
                // consecutive, then 42100 and 42101, then odd codes from 42103 to 42119.
                sb.AppendFormat("({1},'{0}'),", "42094", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42095", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42096", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42097", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42098", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42100", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42101", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42103", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42105", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42107", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42109", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42111", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42113", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42115", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42117", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42119", (int)Globals.region.Nordrhein_Westfalen);

                // Twenty consecutive codes, 42201 through 42220, bring the total to 908 tuples.
                sb.AppendFormat("({1},'{0}'),", "42201", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42202", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42203", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42204", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42205", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42206", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42207", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42208", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42209", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42210", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42211", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42212", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42213", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42214", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42215", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42216", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42217", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42218", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42219", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42220", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 42231 to 42243 bring the total to 917: 42231 to 42234, 42237 to
                // 42240, and 42243.
                sb.AppendFormat("({1},'{0}'),", "42231", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42232", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42233", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42234", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42237", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42238", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42239", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42240", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42243", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 42269 makes 918 tuples. It is numerically contiguous with the
                // next two lines, even though a blank line separates them.
                sb.AppendFormat("({1},'{0}'),", "42269", (int)Globals.region.Nordrhein_Westfalen);

                // Two codes, 42270 and 42271, make 920.
                sb.AppendFormat("({1},'{0}'),", "42270", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42271", (int)Globals.region.Nordrhein_Westfalen);

                // Eight odd codes from 42275 to 42289, each two above the last, bring the total to
                // 928 tuples.
                sb.AppendFormat("({1},'{0}'),", "42275", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42277", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42279", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42281", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42283", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42285", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42287", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42289", (int)Globals.region.Nordrhein_Westfalen);

                // Nine codes from 42301 to 42313 bring the total to 937: 42301 to 42306, then
                // 42310, 42311 and 42313.
                sb.AppendFormat("({1},'{0}'),", "42301", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42302", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42303", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42304", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42305", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42306", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42310", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42311", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42313", (int)Globals.region.Nordrhein_Westfalen);

                // Seven codes from 42327 to 42335 bring the total to 944. After 42327 and 42329
                // the run 42331 to 42335 is consecutive.
                sb.AppendFormat("({1},'{0}'),", "42327", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42329", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42331", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42332", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42333", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42334", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42335", (int)Globals.region.Nordrhein_Westfalen);

                // Three codes, 42339, 42340 and 42342, bring the total to 947 tuples.
                sb.AppendFormat("({1},'{0}'),", "42339", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42340", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42342", (int)Globals.region.Nordrhein_Westfalen);

                // Eight codes, 42349 and 42351 through 42357, bring the total to 955.
                sb.AppendFormat("({1},'{0}'),", "42349", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42351", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42352", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42353", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42354", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42355", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42356", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42357", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 42369 makes 956 tuples.
                sb.AppendFormat("({1},'{0}'),", "42369", (int)Globals.region.Nordrhein_Westfalen);

                // Four consecutive codes, 42371 to 42374, bring the total to 960.
                sb.AppendFormat("({1},'{0}'),", "42371", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42372", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42373", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42374", (int)Globals.region.Nordrhein_Westfalen);

                // Four codes, 42387, 42389, 42391 and 42399, bring the total to 964 tuples. The
                // list then jumps to 42460.
                sb.AppendFormat("({1},'{0}'),", "42387", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42389", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42391", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42399", (int)Globals.region.Nordrhein_Westfalen);

                // Eight codes from 42460 to 42471 bring the total to 972: 42460 to 42465, then
                // 42469 and 42471.
                sb.AppendFormat("({1},'{0}'),", "42460", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42461", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42462", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42463", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42464", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42465", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42469", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42471", (int)Globals.region.Nordrhein_Westfalen);

                // Six consecutive codes, 42477 through 42482, bring the total to 978 tuples.
                sb.AppendFormat("({1},'{0}'),", "42477", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42478", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42479", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42480", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42481", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42482", (int)Globals.region.Nordrhein_Westfalen);

                // Five consecutive codes, 42489 to 42493, bring the total to 983.
                sb.AppendFormat("({1},'{0}'),", "42489", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42490", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42491", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42492", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42493", (int)Globals.region.Nordrhein_Westfalen);

                // The single code 42499 makes 984 tuples.
                sb.AppendFormat("({1},'{0}'),", "42499", (int)Globals.region.Nordrhein_Westfalen);

                // Thirteen consecutive codes, 42501 through 42513, bring the total to 997. Each of
                // these lines still ends with a comma, because the tuple for 42520 follows.
                sb.AppendFormat("({1},'{0}'),", "42501", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42502", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42503", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42504", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42505", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42506", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42507", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42508", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42509", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42510", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42511", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42512", (int)Globals.region.Nordrhein_Westfalen);
                sb.AppendFormat("({1},'{0}'),", "42513", (int)Globals.region.Nordrhein_Westfalen);

                sb.AppendFormat("({1},'{0}')", "42520", (int)Globals.region.Nordrhein_Westfalen);
            }
            // Returns the built text. For dbversion below 118 it runs from USE [...] to the tuple
            // for 42520, with no closing semicolon or GO. For any other version it is the empty
            // string, which a caller should treat as nothing to run.
            return sb.ToString();
        }
    }
}
