/*
 * Builds a T-SQL batch as one string. The batch switches to a named database and fills
 * [dbo].[plz2bundesland] with a fixed list of 732 ([blid],[plz]) pairs. If dbversion is 118 or
 * higher, the method returns an empty string instead. Control runs straight down: the version
 * check, then the USE and SET prefix, then one multi-row INSERT whose VALUES list is appended one
 * tuple per call. Every pair is a literal, so the output depends only on the two arguments:
 * dbversion decides between script and nothing, and sDbName fills the USE clause. Nothing here
 * opens a connection or runs the text.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    partial class Plz2BundeslandStdWerte
    {
        /// <summary>
        /// Returns the script text rather than executing it, so the caller decides where and when
        /// it runs. The result is either empty or one batch of four statements joined by single
        /// spaces: USE, two SET options and the INSERT. For the same arguments the output is always
        /// the same, because every row value is a literal in this method. Calling it twice yields
        /// two identical strings, and executing both would offer every row twice.
        /// </summary>
        public static String getStdWerte_Plz2Bundesland_26(int dbversion, string sDbName)
        {
            // One builder collects every piece. If the version check below is false, nothing is
            // appended, and ToString then gives an empty string rather than null, so both paths
            // return a non-null value. On the script path the text is 9202 characters plus the
            // length of the database name. The prefix takes 7 + 18 + 25 + 56 characters, and the
            // 732 tuples take 9096. Example: a name of five characters gives 9207 characters in
            // total.
            StringBuilder strTables = new StringBuilder();

            // This is the only condition in the method. Any dbversion below 118 produces the
            // script, and 118 or above produces nothing. Worked cases: 117 gives the full batch,
            // 118 gives an empty string, and 0 or a negative number also gives the full batch
            // because they are below 118. Moving this bound changes which database versions
            // receive these rows at all.
            if (dbversion < 118)
            {
                // Puts the database name in square brackets and doubles every closing bracket, so
                // the name cannot end the bracketed identifier early. Example: "my]db" becomes
                // "USE [my]]db] ". A null name is first replaced by an empty string, so Replace is
                // never called on null. The INSERT below names only schema and table, so this USE
                // decides which database it writes to. It has to come first for that reason.
                // Without it, the rows would go to whatever database the connection is already
                // using.
                strTables.Append("USE [" + (sDbName ?? string.Empty).Replace("]", "]]") + "] ");
                // Every piece ends with a single space, because the next append starts directly
                // with a keyword. The statements carry no semicolons or GO, so the whole text is
                // sent as one batch. Dropping a trailing space would glue two words together, for
                // example "ONSET", and the batch would then fail to parse.
                strTables.Append("SET ANSI_NULLS ON ");
                // With QUOTED_IDENTIFIER on, double quotes mark identifiers rather than text, so
                // text literals must use single quotes. Every code in the VALUES list is wrapped
                // in single quotes for that reason. The identifiers in this batch use square
                // brackets, which work under either setting.
                strTables.Append("SET QUOTED_IDENTIFIER ON ");
                // The column list fixes the order inside each tuple: the first value goes to
                // [blid], the second to [plz]. All 732 tuples sit in this one INSERT. SQL Server
                // allows at most 1000 rows in one VALUES list, so at most 268 more pairs fit
                // before the statement must be split. As a single statement the insert is all or
                // nothing: if any row is rejected, none of the 732 is stored. The keyword "values"
                // is lowercase, which T-SQL accepts because keywords are case-insensitive.
                strTables.Append("INSERT INTO [dbo].[plz2bundesland]([blid],[plz]) values ");
                // The format string uses its arguments out of order: {1} is the integer and {0} is
                // the code string. That puts the integer in the [blid] slot and the code in the
                // [plz] slot, matching the column list. Traced: AppendFormat("({1},'{0}'),",
                // "97018", 9) appends "(9,'97018'),", which is 12 characters. The integer is
                // formatted with the current culture, but a small positive int without a format
                // specifier prints as plain digits, so the text is the same on any machine.
                strTables.AppendFormat("({1},'{0}'),", "97018", 9);
                strTables.AppendFormat("({1},'{0}'),", "97028", 9);
                strTables.AppendFormat("({1},'{0}'),", "97029", 9);
                strTables.AppendFormat("({1},'{0}'),", "97030", 9);
                strTables.AppendFormat("({1},'{0}'),", "97031", 9);
                strTables.AppendFormat("({1},'{0}'),", "97032", 9);
                strTables.AppendFormat("({1},'{0}'),", "97033", 9);
                strTables.AppendFormat("({1},'{0}'),", "97034", 9);
                strTables.AppendFormat("({1},'{0}'),", "97035", 9);
                strTables.AppendFormat("({1},'{0}'),", "97040", 9);
                strTables.AppendFormat("({1},'{0}'),", "97041", 9);
                strTables.AppendFormat("({1},'{0}'),", "97042", 9);
                strTables.AppendFormat("({1},'{0}'),", "97044", 9);
                strTables.AppendFormat("({1},'{0}'),", "97045", 9);
                strTables.AppendFormat("({1},'{0}'),", "97064", 9);
                strTables.AppendFormat("({1},'{0}'),", "97065", 9);
                strTables.AppendFormat("({1},'{0}'),", "97067", 9);
                strTables.AppendFormat("({1},'{0}'),", "97070", 9);
                strTables.AppendFormat("({1},'{0}'),", "97072", 9);
                strTables.AppendFormat("({1},'{0}'),", "97074", 9);
                strTables.AppendFormat("({1},'{0}'),", "97076", 9);
                strTables.AppendFormat("({1},'{0}'),", "97078", 9);
                strTables.AppendFormat("({1},'{0}'),", "97080", 9);
                strTables.AppendFormat("({1},'{0}'),", "97082", 9);
                strTables.AppendFormat("({1},'{0}'),", "97084", 9);
                strTables.AppendFormat("({1},'{0}'),", "97195", 9);
                strTables.AppendFormat("({1},'{0}'),", "97196", 9);
                strTables.AppendFormat("({1},'{0}'),", "97199", 9);
                strTables.AppendFormat("({1},'{0}'),", "97200", 9);
                strTables.AppendFormat("({1},'{0}'),", "97201", 9);
                // Each code is placed between single quotes without escaping, so no code may
                // contain an apostrophe. Every code in this list is five digits. The integer is
                // written without quotes, so it must stay a plain number for the tuple to remain a
                // valid literal pair.
                strTables.AppendFormat("({1},'{0}'),", "97204", 9);
                strTables.AppendFormat("({1},'{0}'),", "97205", 9);
                strTables.AppendFormat("({1},'{0}'),", "97206", 9);
                strTables.AppendFormat("({1},'{0}'),", "97209", 9);
                strTables.AppendFormat("({1},'{0}'),", "97210", 9);
                strTables.AppendFormat("({1},'{0}'),", "97211", 9);
                strTables.AppendFormat("({1},'{0}'),", "97212", 9);
                strTables.AppendFormat("({1},'{0}'),", "97215", 9);
                strTables.AppendFormat("({1},'{0}'),", "97216", 9);
                strTables.AppendFormat("({1},'{0}'),", "97218", 9);
                strTables.AppendFormat("({1},'{0}'),", "97219", 9);
                strTables.AppendFormat("({1},'{0}'),", "97220", 9);
                strTables.AppendFormat("({1},'{0}'),", "97222", 9);
                strTables.AppendFormat("({1},'{0}'),", "97223", 9);
                strTables.AppendFormat("({1},'{0}'),", "97225", 9);
                strTables.AppendFormat("({1},'{0}'),", "97226", 9);
                strTables.AppendFormat("({1},'{0}'),", "97228", 9);
                strTables.AppendFormat("({1},'{0}'),", "97229", 9);
                strTables.AppendFormat("({1},'{0}'),", "97230", 9);
                strTables.AppendFormat("({1},'{0}'),", "97231", 9);
                strTables.AppendFormat("({1},'{0}'),", "97232", 9);
                strTables.AppendFormat("({1},'{0}'),", "97233", 9);
                strTables.AppendFormat("({1},'{0}'),", "97234", 9);
                strTables.AppendFormat("({1},'{0}'),", "97235", 9);
                strTables.AppendFormat("({1},'{0}'),", "97236", 9);
                strTables.AppendFormat("({1},'{0}'),", "97237", 9);
                strTables.AppendFormat("({1},'{0}'),", "97239", 9);
                strTables.AppendFormat("({1},'{0}'),", "97241", 9);
                strTables.AppendFormat("({1},'{0}'),", "97243", 9);
                strTables.AppendFormat("({1},'{0}'),", "97244", 9);
                strTables.AppendFormat("({1},'{0}'),", "97246", 9);
                strTables.AppendFormat("({1},'{0}'),", "97247", 9);
                strTables.AppendFormat("({1},'{0}'),", "97249", 9);
                strTables.AppendFormat("({1},'{0}'),", "97250", 9);
                strTables.AppendFormat("({1},'{0}'),", "97252", 9);
                strTables.AppendFormat("({1},'{0}'),", "97253", 9);
                strTables.AppendFormat("({1},'{0}'),", "97255", 9);
                strTables.AppendFormat("({1},'{0}'),", "97256", 9);
                strTables.AppendFormat("({1},'{0}'),", "97258", 9);
                strTables.AppendFormat("({1},'{0}'),", "97259", 9);
                strTables.AppendFormat("({1},'{0}'),", "97261", 9);
                strTables.AppendFormat("({1},'{0}'),", "97262", 9);
                strTables.AppendFormat("({1},'{0}'),", "97264", 9);
                strTables.AppendFormat("({1},'{0}'),", "97265", 9);
                strTables.AppendFormat("({1},'{0}'),", "97267", 9);
                strTables.AppendFormat("({1},'{0}'),", "97268", 9);
                strTables.AppendFormat("({1},'{0}'),", "97270", 9);
                strTables.AppendFormat("({1},'{0}'),", "97271", 9);
                strTables.AppendFormat("({1},'{0}'),", "97273", 9);
                strTables.AppendFormat("({1},'{0}'),", "97274", 9);
                // The rows are kept in ascending order of the code string. Because every code has
                // exactly five digits, this is also numeric order. The order does not change what
                // is stored. It does make gaps and neighbours easy to check, and it shows where a
                // new code belongs: between the two listed values that bracket it.
                strTables.AppendFormat("({1},'{0}'),", "97276", 9);
                strTables.AppendFormat("({1},'{0}'),", "97277", 9);
                strTables.AppendFormat("({1},'{0}'),", "97279", 9);
                strTables.AppendFormat("({1},'{0}'),", "97280", 9);
                strTables.AppendFormat("({1},'{0}'),", "97282", 9);
                strTables.AppendFormat("({1},'{0}'),", "97283", 9);
                strTables.AppendFormat("({1},'{0}'),", "97285", 9);
                strTables.AppendFormat("({1},'{0}'),", "97286", 9);
                strTables.AppendFormat("({1},'{0}'),", "97288", 9);
                strTables.AppendFormat("({1},'{0}'),", "97289", 9);
                strTables.AppendFormat("({1},'{0}'),", "97291", 9);
                strTables.AppendFormat("({1},'{0}'),", "97292", 9);
                strTables.AppendFormat("({1},'{0}'),", "97294", 9);
                strTables.AppendFormat("({1},'{0}'),", "97295", 9);
                strTables.AppendFormat("({1},'{0}'),", "97297", 9);
                strTables.AppendFormat("({1},'{0}'),", "97299", 9);
                strTables.AppendFormat("({1},'{0}'),", "97301", 9);
                strTables.AppendFormat("({1},'{0}'),", "97302", 9);
                strTables.AppendFormat("({1},'{0}'),", "97303", 9);
                strTables.AppendFormat("({1},'{0}'),", "97304", 9);
                strTables.AppendFormat("({1},'{0}'),", "97305", 9);
                strTables.AppendFormat("({1},'{0}'),", "97306", 9);
                strTables.AppendFormat("({1},'{0}'),", "97307", 9);
                strTables.AppendFormat("({1},'{0}'),", "97308", 9);
                strTables.AppendFormat("({1},'{0}'),", "97318", 9);
                strTables.AppendFormat("({1},'{0}'),", "97320", 9);
                strTables.AppendFormat("({1},'{0}'),", "97326", 9);
                strTables.AppendFormat("({1},'{0}'),", "97327", 9);
                strTables.AppendFormat("({1},'{0}'),", "97328", 9);
                strTables.AppendFormat("({1},'{0}'),", "97332", 9);
                strTables.AppendFormat("({1},'{0}'),", "97334", 9);
                strTables.AppendFormat("({1},'{0}'),", "97335", 9);
                strTables.AppendFormat("({1},'{0}'),", "97337", 9);
                strTables.AppendFormat("({1},'{0}'),", "97338", 9);
                strTables.AppendFormat("({1},'{0}'),", "97340", 9);
                strTables.AppendFormat("({1},'{0}'),", "97342", 9);
                strTables.AppendFormat("({1},'{0}'),", "97343", 9);
                strTables.AppendFormat("({1},'{0}'),", "97344", 9);
                strTables.AppendFormat("({1},'{0}'),", "97346", 9);
                strTables.AppendFormat("({1},'{0}'),", "97348", 9);
                strTables.AppendFormat("({1},'{0}'),", "97350", 9);
                strTables.AppendFormat("({1},'{0}'),", "97351", 9);
                strTables.AppendFormat("({1},'{0}'),", "97353", 9);
                strTables.AppendFormat("({1},'{0}'),", "97355", 9);
                strTables.AppendFormat("({1},'{0}'),", "97356", 9);
                strTables.AppendFormat("({1},'{0}'),", "97357", 9);
                strTables.AppendFormat("({1},'{0}'),", "97358", 9);
                strTables.AppendFormat("({1},'{0}'),", "97359", 9);
                // The codes skip values freely, for example "97405" to "97408" and "97412" to
                // "97419". Only listed codes get a row, and nothing in this method fills the gaps.
                // A code missing from the list simply gets no row from this batch.
                strTables.AppendFormat("({1},'{0}'),", "97401", 9);
                strTables.AppendFormat("({1},'{0}'),", "97402", 9);
                strTables.AppendFormat("({1},'{0}'),", "97403", 9);
                strTables.AppendFormat("({1},'{0}'),", "97404", 9);
                strTables.AppendFormat("({1},'{0}'),", "97405", 9);
                strTables.AppendFormat("({1},'{0}'),", "97408", 9);
                strTables.AppendFormat("({1},'{0}'),", "97409", 9);
                strTables.AppendFormat("({1},'{0}'),", "97410", 9);
                strTables.AppendFormat("({1},'{0}'),", "97411", 9);
                strTables.AppendFormat("({1},'{0}'),", "97412", 9);
                strTables.AppendFormat("({1},'{0}'),", "97419", 9);
                strTables.AppendFormat("({1},'{0}'),", "97420", 9);
                strTables.AppendFormat("({1},'{0}'),", "97421", 9);
                strTables.AppendFormat("({1},'{0}'),", "97422", 9);
                strTables.AppendFormat("({1},'{0}'),", "97424", 9);
                strTables.AppendFormat("({1},'{0}'),", "97428", 9);
                strTables.AppendFormat("({1},'{0}'),", "97429", 9);
                strTables.AppendFormat("({1},'{0}'),", "97430", 9);
                strTables.AppendFormat("({1},'{0}'),", "97431", 9);
                strTables.AppendFormat("({1},'{0}'),", "97432", 9);
                strTables.AppendFormat("({1},'{0}'),", "97433", 9);
                strTables.AppendFormat("({1},'{0}'),", "97437", 9);
                strTables.AppendFormat("({1},'{0}'),", "97438", 9);
                strTables.AppendFormat("({1},'{0}'),", "97440", 9);
                strTables.AppendFormat("({1},'{0}'),", "97441", 9);
                strTables.AppendFormat("({1},'{0}'),", "97442", 9);
                strTables.AppendFormat("({1},'{0}'),", "97443", 9);
                strTables.AppendFormat("({1},'{0}'),", "97447", 9);
                strTables.AppendFormat("({1},'{0}'),", "97448", 9);
                strTables.AppendFormat("({1},'{0}'),", "97450", 9);
                strTables.AppendFormat("({1},'{0}'),", "97451", 9);
                strTables.AppendFormat("({1},'{0}'),", "97453", 9);
                strTables.AppendFormat("({1},'{0}'),", "97454", 9);
                strTables.AppendFormat("({1},'{0}'),", "97456", 9);
                strTables.AppendFormat("({1},'{0}'),", "97457", 9);
                strTables.AppendFormat("({1},'{0}'),", "97458", 9);
                strTables.AppendFormat("({1},'{0}'),", "97461", 9);
                strTables.AppendFormat("({1},'{0}'),", "97462", 9);
                strTables.AppendFormat("({1},'{0}'),", "97464", 9);
                strTables.AppendFormat("({1},'{0}'),", "97465", 9);
                strTables.AppendFormat("({1},'{0}'),", "97466", 9);
                strTables.AppendFormat("({1},'{0}'),", "97469", 9);
                strTables.AppendFormat("({1},'{0}'),", "97470", 9);
                strTables.AppendFormat("({1},'{0}'),", "97471", 9);
                strTables.AppendFormat("({1},'{0}'),", "97472", 9);
                strTables.AppendFormat("({1},'{0}'),", "97475", 9);
                strTables.AppendFormat("({1},'{0}'),", "97476", 9);
                strTables.AppendFormat("({1},'{0}'),", "97478", 9);
                strTables.AppendFormat("({1},'{0}'),", "97479", 9);
                strTables.AppendFormat("({1},'{0}'),", "97480", 9);
                strTables.AppendFormat("({1},'{0}'),", "97483", 9);
                strTables.AppendFormat("({1},'{0}'),", "97484", 9);
                strTables.AppendFormat("({1},'{0}'),", "97486", 9);
                strTables.AppendFormat("({1},'{0}'),", "97487", 9);
                strTables.AppendFormat("({1},'{0}'),", "97488", 9);
                strTables.AppendFormat("({1},'{0}'),", "97489", 9);
                strTables.AppendFormat("({1},'{0}'),", "97490", 9);
                strTables.AppendFormat("({1},'{0}'),", "97491", 9);
                strTables.AppendFormat("({1},'{0}'),", "97493", 9);
                strTables.AppendFormat("({1},'{0}'),", "97494", 9);
                strTables.AppendFormat("({1},'{0}'),", "97496", 9);
                strTables.AppendFormat("({1},'{0}'),", "97497", 9);
                strTables.AppendFormat("({1},'{0}'),", "97499", 9);
                strTables.AppendFormat("({1},'{0}'),", "97500", 9);
                strTables.AppendFormat("({1},'{0}'),", "97502", 9);
                strTables.AppendFormat("({1},'{0}'),", "97503", 9);
                strTables.AppendFormat("({1},'{0}'),", "97505", 9);
                strTables.AppendFormat("({1},'{0}'),", "97506", 9);
                strTables.AppendFormat("({1},'{0}'),", "97508", 9);
                strTables.AppendFormat("({1},'{0}'),", "97509", 9);
                strTables.AppendFormat("({1},'{0}'),", "97511", 9);
                strTables.AppendFormat("({1},'{0}'),", "97513", 9);
                strTables.AppendFormat("({1},'{0}'),", "97514", 9);
                strTables.AppendFormat("({1},'{0}'),", "97516", 9);
                strTables.AppendFormat("({1},'{0}'),", "97517", 9);
                strTables.AppendFormat("({1},'{0}'),", "97519", 9);
                strTables.AppendFormat("({1},'{0}'),", "97520", 9);
                strTables.AppendFormat("({1},'{0}'),", "97522", 9);
                strTables.AppendFormat("({1},'{0}'),", "97523", 9);
                strTables.AppendFormat("({1},'{0}'),", "97525", 9);
                strTables.AppendFormat("({1},'{0}'),", "97526", 9);
                strTables.AppendFormat("({1},'{0}'),", "97528", 9);
                strTables.AppendFormat("({1},'{0}'),", "97529", 9);
                strTables.AppendFormat("({1},'{0}'),", "97531", 9);
                strTables.AppendFormat("({1},'{0}'),", "97532", 9);
                strTables.AppendFormat("({1},'{0}'),", "97534", 9);
                strTables.AppendFormat("({1},'{0}'),", "97535", 9);
                strTables.AppendFormat("({1},'{0}'),", "97537", 9);
                strTables.AppendFormat("({1},'{0}'),", "97539", 9);
                // Changing the integer in one row reassigns only that code, because no other line
                // refers to these values. Example: turning 9 into 8 on this row would produce
                // "(8,'97601')," instead of "(9,'97601'),".
                strTables.AppendFormat("({1},'{0}'),", "97601", 9);
                strTables.AppendFormat("({1},'{0}'),", "97602", 9);
                strTables.AppendFormat("({1},'{0}'),", "97603", 9);
                strTables.AppendFormat("({1},'{0}'),", "97604", 9);
                strTables.AppendFormat("({1},'{0}'),", "97605", 9);
                strTables.AppendFormat("({1},'{0}'),", "97606", 9);
                strTables.AppendFormat("({1},'{0}'),", "97607", 9);
                strTables.AppendFormat("({1},'{0}'),", "97615", 9);
                strTables.AppendFormat("({1},'{0}'),", "97616", 9);
                strTables.AppendFormat("({1},'{0}'),", "97618", 9);
                strTables.AppendFormat("({1},'{0}'),", "97627", 9);
                strTables.AppendFormat("({1},'{0}'),", "97628", 9);
                strTables.AppendFormat("({1},'{0}'),", "97631", 9);
                // No code appears twice in this list, since every entry is greater than the one
                // before it. The INSERT sends each tuple as its own row, so a repeated code would
                // be offered twice. Nothing in the method checks for that, so whether a repeat is
                // accepted depends only on the table.
                strTables.AppendFormat("({1},'{0}'),", "97633", 9);
                strTables.AppendFormat("({1},'{0}'),", "97634", 9);
                strTables.AppendFormat("({1},'{0}'),", "97635", 9);
                strTables.AppendFormat("({1},'{0}'),", "97638", 9);
                strTables.AppendFormat("({1},'{0}'),", "97640", 9);
                strTables.AppendFormat("({1},'{0}'),", "97641", 9);
                strTables.AppendFormat("({1},'{0}'),", "97642", 9);
                strTables.AppendFormat("({1},'{0}'),", "97645", 9);
                strTables.AppendFormat("({1},'{0}'),", "97647", 9);
                strTables.AppendFormat("({1},'{0}'),", "97648", 9);
                strTables.AppendFormat("({1},'{0}'),", "97650", 9);
                strTables.AppendFormat("({1},'{0}'),", "97651", 9);
                strTables.AppendFormat("({1},'{0}'),", "97653", 9);
                strTables.AppendFormat("({1},'{0}'),", "97654", 9);
                strTables.AppendFormat("({1},'{0}'),", "97656", 9);
                strTables.AppendFormat("({1},'{0}'),", "97657", 9);
                strTables.AppendFormat("({1},'{0}'),", "97659", 9);
                strTables.AppendFormat("({1},'{0}'),", "97661", 9);
                strTables.AppendFormat("({1},'{0}'),", "97662", 9);
                strTables.AppendFormat("({1},'{0}'),", "97663", 9);
                strTables.AppendFormat("({1},'{0}'),", "97664", 9);
                strTables.AppendFormat("({1},'{0}'),", "97665", 9);
                strTables.AppendFormat("({1},'{0}'),", "97666", 9);
                strTables.AppendFormat("({1},'{0}'),", "97667", 9);
                strTables.AppendFormat("({1},'{0}'),", "97668", 9);
                strTables.AppendFormat("({1},'{0}'),", "97669", 9);
                strTables.AppendFormat("({1},'{0}'),", "97670", 9);
                strTables.AppendFormat("({1},'{0}'),", "97671", 9);
                strTables.AppendFormat("({1},'{0}'),", "97672", 9);
                strTables.AppendFormat("({1},'{0}'),", "97673", 9);
                strTables.AppendFormat("({1},'{0}'),", "97674", 9);
                strTables.AppendFormat("({1},'{0}'),", "97685", 9);
                strTables.AppendFormat("({1},'{0}'),", "97688", 9);
                strTables.AppendFormat("({1},'{0}'),", "97697", 9);
                strTables.AppendFormat("({1},'{0}'),", "97698", 9);
                strTables.AppendFormat("({1},'{0}'),", "97699", 9);
                strTables.AppendFormat("({1},'{0}'),", "97702", 9);
                strTables.AppendFormat("({1},'{0}'),", "97703", 9);
                strTables.AppendFormat("({1},'{0}'),", "97705", 9);
                strTables.AppendFormat("({1},'{0}'),", "97706", 9);
                strTables.AppendFormat("({1},'{0}'),", "97708", 9);
                strTables.AppendFormat("({1},'{0}'),", "97709", 9);
                strTables.AppendFormat("({1},'{0}'),", "97711", 9);
                strTables.AppendFormat("({1},'{0}'),", "97712", 9);
                strTables.AppendFormat("({1},'{0}'),", "97714", 9);
                strTables.AppendFormat("({1},'{0}'),", "97715", 9);
                strTables.AppendFormat("({1},'{0}'),", "97717", 9);
                strTables.AppendFormat("({1},'{0}'),", "97718", 9);
                strTables.AppendFormat("({1},'{0}'),", "97720", 9);
                strTables.AppendFormat("({1},'{0}'),", "97721", 9);
                // Each AppendFormat call parses its format string again. Across 732 calls this is
                // most of the method's work, but the text produced is identical to writing each
                // tuple out literally. AppendFormat also returns the builder; that return value is
                // ignored because each call writes into strTables directly.
                strTables.AppendFormat("({1},'{0}'),", "97723", 9);
                strTables.AppendFormat("({1},'{0}'),", "97724", 9);
                strTables.AppendFormat("({1},'{0}'),", "97725", 9);
                strTables.AppendFormat("({1},'{0}'),", "97727", 9);
                strTables.AppendFormat("({1},'{0}'),", "97729", 9);
                strTables.AppendFormat("({1},'{0}'),", "97731", 9);
                strTables.AppendFormat("({1},'{0}'),", "97732", 9);
                strTables.AppendFormat("({1},'{0}'),", "97733", 9);
                strTables.AppendFormat("({1},'{0}'),", "97737", 9);
                strTables.AppendFormat("({1},'{0}'),", "97747", 9);
                strTables.AppendFormat("({1},'{0}'),", "97748", 9);
                strTables.AppendFormat("({1},'{0}'),", "97749", 9);
                strTables.AppendFormat("({1},'{0}'),", "97753", 9);
                strTables.AppendFormat("({1},'{0}'),", "97754", 9);
                strTables.AppendFormat("({1},'{0}'),", "97755", 9);
                strTables.AppendFormat("({1},'{0}'),", "97756", 9);
                strTables.AppendFormat("({1},'{0}'),", "97758", 9);
                strTables.AppendFormat("({1},'{0}'),", "97762", 9);
                strTables.AppendFormat("({1},'{0}'),", "97763", 9);
                strTables.AppendFormat("({1},'{0}'),", "97764", 9);
                strTables.AppendFormat("({1},'{0}'),", "97765", 9);
                strTables.AppendFormat("({1},'{0}'),", "97769", 9);
                strTables.AppendFormat("({1},'{0}'),", "97770", 9);
                strTables.AppendFormat("({1},'{0}'),", "97772", 9);
                strTables.AppendFormat("({1},'{0}'),", "97773", 9);
                strTables.AppendFormat("({1},'{0}'),", "97775", 9);
                strTables.AppendFormat("({1},'{0}'),", "97776", 9);
                strTables.AppendFormat("({1},'{0}'),", "97778", 9);
                strTables.AppendFormat("({1},'{0}'),", "97779", 9);
                strTables.AppendFormat("({1},'{0}'),", "97780", 9);
                strTables.AppendFormat("({1},'{0}'),", "97782", 9);
                strTables.AppendFormat("({1},'{0}'),", "97783", 9);
                strTables.AppendFormat("({1},'{0}'),", "97785", 9);
                strTables.AppendFormat("({1},'{0}'),", "97786", 9);
                strTables.AppendFormat("({1},'{0}'),", "97788", 9);
                strTables.AppendFormat("({1},'{0}'),", "97789", 9);
                strTables.AppendFormat("({1},'{0}'),", "97791", 9);
                strTables.AppendFormat("({1},'{0}'),", "97792", 9);
                strTables.AppendFormat("({1},'{0}'),", "97794", 9);
                strTables.AppendFormat("({1},'{0}'),", "97795", 9);
                strTables.AppendFormat("({1},'{0}'),", "97797", 9);
                strTables.AppendFormat("({1},'{0}'),", "97799", 9);
                strTables.AppendFormat("({1},'{0}'),", "97801", 9);
                strTables.AppendFormat("({1},'{0}'),", "97802", 9);
                strTables.AppendFormat("({1},'{0}'),", "97803", 9);
                strTables.AppendFormat("({1},'{0}'),", "97804", 9);
                strTables.AppendFormat("({1},'{0}'),", "97805", 9);
                strTables.AppendFormat("({1},'{0}'),", "97806", 9);
                strTables.AppendFormat("({1},'{0}'),", "97813", 9);
                strTables.AppendFormat("({1},'{0}'),", "97816", 9);
                strTables.AppendFormat("({1},'{0}'),", "97820", 9);
                strTables.AppendFormat("({1},'{0}'),", "97821", 9);
                strTables.AppendFormat("({1},'{0}'),", "97822", 9);
                strTables.AppendFormat("({1},'{0}'),", "97823", 9);
                strTables.AppendFormat("({1},'{0}'),", "97828", 9);
                strTables.AppendFormat("({1},'{0}'),", "97829", 9);
                strTables.AppendFormat("({1},'{0}'),", "97830", 9);
                strTables.AppendFormat("({1},'{0}'),", "97833", 9);
                strTables.AppendFormat("({1},'{0}'),", "97834", 9);
                strTables.AppendFormat("({1},'{0}'),", "97836", 9);
                strTables.AppendFormat("({1},'{0}'),", "97837", 9);
                strTables.AppendFormat("({1},'{0}'),", "97839", 9);
                strTables.AppendFormat("({1},'{0}'),", "97840", 9);
                strTables.AppendFormat("({1},'{0}'),", "97842", 9);
                strTables.AppendFormat("({1},'{0}'),", "97843", 9);
                strTables.AppendFormat("({1},'{0}'),", "97845", 9);
                strTables.AppendFormat("({1},'{0}'),", "97846", 9);
                strTables.AppendFormat("({1},'{0}'),", "97848", 9);
                strTables.AppendFormat("({1},'{0}'),", "97849", 9);
                strTables.AppendFormat("({1},'{0}'),", "97851", 9);
                strTables.AppendFormat("({1},'{0}'),", "97852", 9);
                strTables.AppendFormat("({1},'{0}'),", "97854", 9);
                strTables.AppendFormat("({1},'{0}'),", "97855", 9);
                strTables.AppendFormat("({1},'{0}'),", "97857", 9);
                // This pair ends the opening run. The 355 pairs from "97018" through "97859" all
                // carry 9. The integer is given row by row, not by range, so there is no rule here
                // that could assign it from the code. Each row's value stands on its own.
                strTables.AppendFormat("({1},'{0}'),", "97859", 9);
                // From "97861" the integer changes to 8 for eight pairs, up to "97877". In the
                // 978xx and 979xx codes, runs of 8 and 9 alternate. The pattern is 8 for
                // "97861"–"97877", 9 for "97888"–"97892", 8 for "97893"–"97900", 9 for
                // "97901"–"97909", and 8 again from "97911". Here the value follows no round
                // numeric boundary. The integer for any code in this area therefore cannot be
                // inferred from its neighbours.
                strTables.AppendFormat("({1},'{0}'),", "97861", 8);
                strTables.AppendFormat("({1},'{0}'),", "97862", 8);
                strTables.AppendFormat("({1},'{0}'),", "97863", 8);
                strTables.AppendFormat("({1},'{0}'),", "97864", 8);
                strTables.AppendFormat("({1},'{0}'),", "97865", 8);
                strTables.AppendFormat("({1},'{0}'),", "97866", 8);
                strTables.AppendFormat("({1},'{0}'),", "97870", 8);
                strTables.AppendFormat("({1},'{0}'),", "97877", 8);
                // Three pairs, "97888", "97889" and "97892", switch back to 9. They sit between
                // runs of 8 on either side.
                strTables.AppendFormat("({1},'{0}'),", "97888", 9);
                strTables.AppendFormat("({1},'{0}'),", "97889", 9);
                strTables.AppendFormat("({1},'{0}'),", "97892", 9);
                // Six pairs, "97893" through "97900", carry 8.
                strTables.AppendFormat("({1},'{0}'),", "97893", 8);
                strTables.AppendFormat("({1},'{0}'),", "97894", 8);
                strTables.AppendFormat("({1},'{0}'),", "97896", 8);
                strTables.AppendFormat("({1},'{0}'),", "97897", 8);
                strTables.AppendFormat("({1},'{0}'),", "97898", 8);
                strTables.AppendFormat("({1},'{0}'),", "97900", 8);
                // Six pairs, "97901" through "97909", carry 9. These are the last rows with 9 in
                // the list.
                strTables.AppendFormat("({1},'{0}'),", "97901", 9);
                strTables.AppendFormat("({1},'{0}'),", "97903", 9);
                strTables.AppendFormat("({1},'{0}'),", "97904", 9);
                strTables.AppendFormat("({1},'{0}'),", "97906", 9);
                strTables.AppendFormat("({1},'{0}'),", "97907", 9);
                strTables.AppendFormat("({1},'{0}'),", "97909", 9);
                // The last run of 8 covers 41 pairs, "97911" through "97999". Over the whole list,
                // 9 appears in 364 rows and 8 in 55. Together these are the 419 rows before the
                // first 16.
                strTables.AppendFormat("({1},'{0}'),", "97911", 8);
                strTables.AppendFormat("({1},'{0}'),", "97912", 8);
                strTables.AppendFormat("({1},'{0}'),", "97913", 8);
                strTables.AppendFormat("({1},'{0}'),", "97916", 8);
                strTables.AppendFormat("({1},'{0}'),", "97922", 8);
                strTables.AppendFormat("({1},'{0}'),", "97931", 8);
                strTables.AppendFormat("({1},'{0}'),", "97932", 8);
                strTables.AppendFormat("({1},'{0}'),", "97933", 8);
                strTables.AppendFormat("({1},'{0}'),", "97934", 8);
                strTables.AppendFormat("({1},'{0}'),", "97941", 8);
                strTables.AppendFormat("({1},'{0}'),", "97942", 8);
                strTables.AppendFormat("({1},'{0}'),", "97944", 8);
                strTables.AppendFormat("({1},'{0}'),", "97945", 8);
                strTables.AppendFormat("({1},'{0}'),", "97947", 8);
                strTables.AppendFormat("({1},'{0}'),", "97948", 8);
                strTables.AppendFormat("({1},'{0}'),", "97950", 8);
                strTables.AppendFormat("({1},'{0}'),", "97951", 8);
                strTables.AppendFormat("({1},'{0}'),", "97953", 8);
                strTables.AppendFormat("({1},'{0}'),", "97954", 8);
                strTables.AppendFormat("({1},'{0}'),", "97956", 8);
                strTables.AppendFormat("({1},'{0}'),", "97957", 8);
                strTables.AppendFormat("({1},'{0}'),", "97959", 8);
                strTables.AppendFormat("({1},'{0}'),", "97961", 8);
                strTables.AppendFormat("({1},'{0}'),", "97962", 8);
                strTables.AppendFormat("({1},'{0}'),", "97963", 8);
                strTables.AppendFormat("({1},'{0}'),", "97964", 8);
                strTables.AppendFormat("({1},'{0}'),", "97965", 8);
                strTables.AppendFormat("({1},'{0}'),", "97966", 8);
                strTables.AppendFormat("({1},'{0}'),", "97967", 8);
                strTables.AppendFormat("({1},'{0}'),", "97968", 8);
                strTables.AppendFormat("({1},'{0}'),", "97980", 8);
                strTables.AppendFormat("({1},'{0}'),", "97984", 8);
                strTables.AppendFormat("({1},'{0}'),", "97985", 8);
                strTables.AppendFormat("({1},'{0}'),", "97987", 8);
                strTables.AppendFormat("({1},'{0}'),", "97990", 8);
                strTables.AppendFormat("({1},'{0}'),", "97991", 8);
                strTables.AppendFormat("({1},'{0}'),", "97993", 8);
                strTables.AppendFormat("({1},'{0}'),", "97994", 8);
                strTables.AppendFormat("({1},'{0}'),", "97996", 8);
                strTables.AppendFormat("({1},'{0}'),", "97997", 8);
                strTables.AppendFormat("({1},'{0}'),", "97999", 8);
                // From "98501" to the end, every pair carries 16. That is 313 rows in two blocks:
                // "98501"–"98749" with 106 rows and "99001"–"99998" with 207. No code between
                // "97999" and "98501" is listed, so none of them gets a row. Each of these tuples
                // is one character longer than the rows before, because the integer has two
                // digits. For example, "(16,'98501')," is 13 characters.
                strTables.AppendFormat("({1},'{0}'),", "98501", 16);
                strTables.AppendFormat("({1},'{0}'),", "98502", 16);
                strTables.AppendFormat("({1},'{0}'),", "98503", 16);
                strTables.AppendFormat("({1},'{0}'),", "98504", 16);
                strTables.AppendFormat("({1},'{0}'),", "98507", 16);
                strTables.AppendFormat("({1},'{0}'),", "98508", 16);
                strTables.AppendFormat("({1},'{0}'),", "98509", 16);
                strTables.AppendFormat("({1},'{0}'),", "98523", 16);
                strTables.AppendFormat("({1},'{0}'),", "98527", 16);
                strTables.AppendFormat("({1},'{0}'),", "98528", 16);
                strTables.AppendFormat("({1},'{0}'),", "98529", 16);
                // The pattern is the same as in every other row. "98530" with 16 becomes
                // "(16,'98530'),". A mistyped digit in a code string would be sent exactly as
                // written, because the method checks neither the format nor the range of the codes
                // or integers.
                strTables.AppendFormat("({1},'{0}'),", "98530", 16);
                strTables.AppendFormat("({1},'{0}'),", "98536", 16);
                strTables.AppendFormat("({1},'{0}'),", "98537", 16);
                strTables.AppendFormat("({1},'{0}'),", "98538", 16);
                strTables.AppendFormat("({1},'{0}'),", "98544", 16);
                strTables.AppendFormat("({1},'{0}'),", "98545", 16);
                strTables.AppendFormat("({1},'{0}'),", "98547", 16);
                strTables.AppendFormat("({1},'{0}'),", "98548", 16);
                strTables.AppendFormat("({1},'{0}'),", "98549", 16);
                strTables.AppendFormat("({1},'{0}'),", "98553", 16);
                strTables.AppendFormat("({1},'{0}'),", "98554", 16);
                strTables.AppendFormat("({1},'{0}'),", "98556", 16);
                strTables.AppendFormat("({1},'{0}'),", "98557", 16);
                strTables.AppendFormat("({1},'{0}'),", "98558", 16);
                strTables.AppendFormat("({1},'{0}'),", "98559", 16);
                strTables.AppendFormat("({1},'{0}'),", "98561", 16);
                strTables.AppendFormat("({1},'{0}'),", "98562", 16);
                strTables.AppendFormat("({1},'{0}'),", "98563", 16);
                strTables.AppendFormat("({1},'{0}'),", "98564", 16);
                strTables.AppendFormat("({1},'{0}'),", "98565", 16);
                strTables.AppendFormat("({1},'{0}'),", "98566", 16);
                strTables.AppendFormat("({1},'{0}'),", "98570", 16);
                strTables.AppendFormat("({1},'{0}'),", "98571", 16);
                strTables.AppendFormat("({1},'{0}'),", "98574", 16);
                strTables.AppendFormat("({1},'{0}'),", "98584", 16);
                strTables.AppendFormat("({1},'{0}'),", "98585", 16);
                strTables.AppendFormat("({1},'{0}'),", "98587", 16);
                strTables.AppendFormat("({1},'{0}'),", "98588", 16);
                strTables.AppendFormat("({1},'{0}'),", "98590", 16);
                strTables.AppendFormat("({1},'{0}'),", "98591", 16);
                strTables.AppendFormat("({1},'{0}'),", "98593", 16);
                strTables.AppendFormat("({1},'{0}'),", "98594", 16);
                strTables.AppendFormat("({1},'{0}'),", "98596", 16);
                strTables.AppendFormat("({1},'{0}'),", "98597", 16);
                strTables.AppendFormat("({1},'{0}'),", "98599", 16);
                strTables.AppendFormat("({1},'{0}'),", "98601", 16);
                strTables.AppendFormat("({1},'{0}'),", "98602", 16);
                strTables.AppendFormat("({1},'{0}'),", "98603", 16);
                strTables.AppendFormat("({1},'{0}'),", "98604", 16);
                strTables.AppendFormat("({1},'{0}'),", "98605", 16);
                strTables.AppendFormat("({1},'{0}'),", "98606", 16);
                strTables.AppendFormat("({1},'{0}'),", "98607", 16);
                strTables.AppendFormat("({1},'{0}'),", "98611", 16);
                strTables.AppendFormat("({1},'{0}'),", "98617", 16);
                strTables.AppendFormat("({1},'{0}'),", "98628", 16);
                strTables.AppendFormat("({1},'{0}'),", "98631", 16);
                strTables.AppendFormat("({1},'{0}'),", "98632", 16);
                strTables.AppendFormat("({1},'{0}'),", "98634", 16);
                strTables.AppendFormat("({1},'{0}'),", "98637", 16);
                strTables.AppendFormat("({1},'{0}'),", "98639", 16);
                strTables.AppendFormat("({1},'{0}'),", "98641", 16);
                strTables.AppendFormat("({1},'{0}'),", "98642", 16);
                strTables.AppendFormat("({1},'{0}'),", "98643", 16);
                strTables.AppendFormat("({1},'{0}'),", "98646", 16);
                strTables.AppendFormat("({1},'{0}'),", "98656", 16);
                strTables.AppendFormat("({1},'{0}'),", "98657", 16);
                strTables.AppendFormat("({1},'{0}'),", "98660", 16);
                strTables.AppendFormat("({1},'{0}'),", "98661", 16);
                strTables.AppendFormat("({1},'{0}'),", "98663", 16);
                strTables.AppendFormat("({1},'{0}'),", "98664", 16);
                strTables.AppendFormat("({1},'{0}'),", "98666", 16);
                strTables.AppendFormat("({1},'{0}'),", "98667", 16);
                strTables.AppendFormat("({1},'{0}'),", "98669", 16);
                strTables.AppendFormat("({1},'{0}'),", "98671", 16);
                strTables.AppendFormat("({1},'{0}'),", "98673", 16);
                strTables.AppendFormat("({1},'{0}'),", "98678", 16);
                strTables.AppendFormat("({1},'{0}'),", "98681", 16);
                strTables.AppendFormat("({1},'{0}'),", "98682", 16);
                strTables.AppendFormat("({1},'{0}'),", "98683", 16);
                strTables.AppendFormat("({1},'{0}'),", "98684", 16);
                strTables.AppendFormat("({1},'{0}'),", "98687", 16);
                strTables.AppendFormat("({1},'{0}'),", "98693", 16);
                strTables.AppendFormat("({1},'{0}'),", "98699", 16);
                strTables.AppendFormat("({1},'{0}'),", "98701", 16);
                strTables.AppendFormat("({1},'{0}'),", "98702", 16);
                strTables.AppendFormat("({1},'{0}'),", "98704", 16);
                strTables.AppendFormat("({1},'{0}'),", "98705", 16);
                strTables.AppendFormat("({1},'{0}'),", "98708", 16);
                strTables.AppendFormat("({1},'{0}'),", "98709", 16);
                strTables.AppendFormat("({1},'{0}'),", "98711", 16);
                strTables.AppendFormat("({1},'{0}'),", "98712", 16);
                strTables.AppendFormat("({1},'{0}'),", "98714", 16);
                strTables.AppendFormat("({1},'{0}'),", "98716", 16);
                strTables.AppendFormat("({1},'{0}'),", "98718", 16);
                strTables.AppendFormat("({1},'{0}'),", "98721", 16);
                strTables.AppendFormat("({1},'{0}'),", "98724", 16);
                strTables.AppendFormat("({1},'{0}'),", "98734", 16);
                strTables.AppendFormat("({1},'{0}'),", "98736", 16);
                strTables.AppendFormat("({1},'{0}'),", "98739", 16);
                strTables.AppendFormat("({1},'{0}'),", "98740", 16);
                strTables.AppendFormat("({1},'{0}'),", "98743", 16);
                strTables.AppendFormat("({1},'{0}'),", "98744", 16);
                strTables.AppendFormat("({1},'{0}'),", "98746", 16);
                strTables.AppendFormat("({1},'{0}'),", "98748", 16);
                strTables.AppendFormat("({1},'{0}'),", "98749", 16);
                // The second block of 16 starts here, after the jump from "98749". No code from
                // "98750" to "99000" is listed, so this batch inserts nothing for that span.
                strTables.AppendFormat("({1},'{0}'),", "99001", 16);
                strTables.AppendFormat("({1},'{0}'),", "99002", 16);
                strTables.AppendFormat("({1},'{0}'),", "99003", 16);
                strTables.AppendFormat("({1},'{0}'),", "99004", 16);
                strTables.AppendFormat("({1},'{0}'),", "99005", 16);
                strTables.AppendFormat("({1},'{0}'),", "99006", 16);
                strTables.AppendFormat("({1},'{0}'),", "99007", 16);
                strTables.AppendFormat("({1},'{0}'),", "99008", 16);
                strTables.AppendFormat("({1},'{0}'),", "99009", 16);
                strTables.AppendFormat("({1},'{0}'),", "99010", 16);
                strTables.AppendFormat("({1},'{0}'),", "99011", 16);
                strTables.AppendFormat("({1},'{0}'),", "99012", 16);
                strTables.AppendFormat("({1},'{0}'),", "99013", 16);
                strTables.AppendFormat("({1},'{0}'),", "99014", 16);
                strTables.AppendFormat("({1},'{0}'),", "99015", 16);
                strTables.AppendFormat("({1},'{0}'),", "99016", 16);
                strTables.AppendFormat("({1},'{0}'),", "99017", 16);
                strTables.AppendFormat("({1},'{0}'),", "99018", 16);
                strTables.AppendFormat("({1},'{0}'),", "99019", 16);
                strTables.AppendFormat("({1},'{0}'),", "99020", 16);
                strTables.AppendFormat("({1},'{0}'),", "99021", 16);
                strTables.AppendFormat("({1},'{0}'),", "99022", 16);
                strTables.AppendFormat("({1},'{0}'),", "99040", 16);
                strTables.AppendFormat("({1},'{0}'),", "99041", 16);
                strTables.AppendFormat("({1},'{0}'),", "99043", 16);
                strTables.AppendFormat("({1},'{0}'),", "99045", 16);
                strTables.AppendFormat("({1},'{0}'),", "99046", 16);
                strTables.AppendFormat("({1},'{0}'),", "99048", 16);
                strTables.AppendFormat("({1},'{0}'),", "99079", 16);
                strTables.AppendFormat("({1},'{0}'),", "99080", 16);
                strTables.AppendFormat("({1},'{0}'),", "99081", 16);
                strTables.AppendFormat("({1},'{0}'),", "99084", 16);
                strTables.AppendFormat("({1},'{0}'),", "99085", 16);
                strTables.AppendFormat("({1},'{0}'),", "99086", 16);
                strTables.AppendFormat("({1},'{0}'),", "99087", 16);
                strTables.AppendFormat("({1},'{0}'),", "99089", 16);
                strTables.AppendFormat("({1},'{0}'),", "99091", 16);
                strTables.AppendFormat("({1},'{0}'),", "99092", 16);
                strTables.AppendFormat("({1},'{0}'),", "99094", 16);
                strTables.AppendFormat("({1},'{0}'),", "99096", 16);
                strTables.AppendFormat("({1},'{0}'),", "99097", 16);
                strTables.AppendFormat("({1},'{0}'),", "99099", 16);
                strTables.AppendFormat("({1},'{0}'),", "99100", 16);
                strTables.AppendFormat("({1},'{0}'),", "99102", 16);
                strTables.AppendFormat("({1},'{0}'),", "99188", 16);
                strTables.AppendFormat("({1},'{0}'),", "99189", 16);
                strTables.AppendFormat("({1},'{0}'),", "99191", 16);
                strTables.AppendFormat("({1},'{0}'),", "99192", 16);
                strTables.AppendFormat("({1},'{0}'),", "99194", 16);
                strTables.AppendFormat("({1},'{0}'),", "99195", 16);
                strTables.AppendFormat("({1},'{0}'),", "99197", 16);
                strTables.AppendFormat("({1},'{0}'),", "99198", 16);
                strTables.AppendFormat("({1},'{0}'),", "99301", 16);
                strTables.AppendFormat("({1},'{0}'),", "99302", 16);
                strTables.AppendFormat("({1},'{0}'),", "99303", 16);
                strTables.AppendFormat("({1},'{0}'),", "99304", 16);
                strTables.AppendFormat("({1},'{0}'),", "99310", 16);
                strTables.AppendFormat("({1},'{0}'),", "99324", 16);
                strTables.AppendFormat("({1},'{0}'),", "99326", 16);
                strTables.AppendFormat("({1},'{0}'),", "99328", 16);
                strTables.AppendFormat("({1},'{0}'),", "99330", 16);
                strTables.AppendFormat("({1},'{0}'),", "99332", 16);
                strTables.AppendFormat("({1},'{0}'),", "99334", 16);
                strTables.AppendFormat("({1},'{0}'),", "99336", 16);
                strTables.AppendFormat("({1},'{0}'),", "99338", 16);
                strTables.AppendFormat("({1},'{0}'),", "99401", 16);
                strTables.AppendFormat("({1},'{0}'),", "99402", 16);
                strTables.AppendFormat("({1},'{0}'),", "99403", 16);
                strTables.AppendFormat("({1},'{0}'),", "99404", 16);
                strTables.AppendFormat("({1},'{0}'),", "99405", 16);
                strTables.AppendFormat("({1},'{0}'),", "99406", 16);
                strTables.AppendFormat("({1},'{0}'),", "99407", 16);
                strTables.AppendFormat("({1},'{0}'),", "99408", 16);
                strTables.AppendFormat("({1},'{0}'),", "99409", 16);
                strTables.AppendFormat("({1},'{0}'),", "99421", 16);
                strTables.AppendFormat("({1},'{0}'),", "99423", 16);
                strTables.AppendFormat("({1},'{0}'),", "99425", 16);
                strTables.AppendFormat("({1},'{0}'),", "99427", 16);
                strTables.AppendFormat("({1},'{0}'),", "99428", 16);
                strTables.AppendFormat("({1},'{0}'),", "99434", 16);
                strTables.AppendFormat("({1},'{0}'),", "99437", 16);
                strTables.AppendFormat("({1},'{0}'),", "99438", 16);
                strTables.AppendFormat("({1},'{0}'),", "99439", 16);
                strTables.AppendFormat("({1},'{0}'),", "99441", 16);
                strTables.AppendFormat("({1},'{0}'),", "99443", 16);
                strTables.AppendFormat("({1},'{0}'),", "99444", 16);
                strTables.AppendFormat("({1},'{0}'),", "99446", 16);
                strTables.AppendFormat("({1},'{0}'),", "99448", 16);
                strTables.AppendFormat("({1},'{0}'),", "99501", 16);
                strTables.AppendFormat("({1},'{0}'),", "99502", 16);
                strTables.AppendFormat("({1},'{0}'),", "99503", 16);
                strTables.AppendFormat("({1},'{0}'),", "99510", 16);
                strTables.AppendFormat("({1},'{0}'),", "99516", 16);
                strTables.AppendFormat("({1},'{0}'),", "99518", 16);
                strTables.AppendFormat("({1},'{0}'),", "99601", 16);
                strTables.AppendFormat("({1},'{0}'),", "99602", 16);
                strTables.AppendFormat("({1},'{0}'),", "99605", 16);
                strTables.AppendFormat("({1},'{0}'),", "99609", 16);
                strTables.AppendFormat("({1},'{0}'),", "99610", 16);
                strTables.AppendFormat("({1},'{0}'),", "99623", 16);
                strTables.AppendFormat("({1},'{0}'),", "99625", 16);
                strTables.AppendFormat("({1},'{0}'),", "99627", 16);
                strTables.AppendFormat("({1},'{0}'),", "99628", 16);
                strTables.AppendFormat("({1},'{0}'),", "99630", 16);
                strTables.AppendFormat("({1},'{0}'),", "99631", 16);
                // Codes in the 996xx area also skip values, for example "99610" to "99623". The
                // same rule holds here as everywhere else: each row stands alone, and a code's
                // absence means no row for it rather than a default value.
                strTables.AppendFormat("({1},'{0}'),", "99633", 16);
                strTables.AppendFormat("({1},'{0}'),", "99634", 16);
                strTables.AppendFormat("({1},'{0}'),", "99636", 16);
                strTables.AppendFormat("({1},'{0}'),", "99638", 16);
                strTables.AppendFormat("({1},'{0}'),", "99701", 16);
                strTables.AppendFormat("({1},'{0}'),", "99702", 16);
                strTables.AppendFormat("({1},'{0}'),", "99706", 16);
                strTables.AppendFormat("({1},'{0}'),", "99712", 16);
                strTables.AppendFormat("({1},'{0}'),", "99713", 16);
                strTables.AppendFormat("({1},'{0}'),", "99716", 16);
                strTables.AppendFormat("({1},'{0}'),", "99718", 16);
                strTables.AppendFormat("({1},'{0}'),", "99721", 16);
                strTables.AppendFormat("({1},'{0}'),", "99722", 16);
                strTables.AppendFormat("({1},'{0}'),", "99723", 16);
                strTables.AppendFormat("({1},'{0}'),", "99724", 16);
                strTables.AppendFormat("({1},'{0}'),", "99725", 16);
                strTables.AppendFormat("({1},'{0}'),", "99729", 16);
                strTables.AppendFormat("({1},'{0}'),", "99734", 16);
                strTables.AppendFormat("({1},'{0}'),", "99735", 16);
                strTables.AppendFormat("({1},'{0}'),", "99749", 16);
                strTables.AppendFormat("({1},'{0}'),", "99750", 16);
                strTables.AppendFormat("({1},'{0}'),", "99752", 16);
                strTables.AppendFormat("({1},'{0}'),", "99754", 16);
                strTables.AppendFormat("({1},'{0}'),", "99755", 16);
                strTables.AppendFormat("({1},'{0}'),", "99757", 16);
                strTables.AppendFormat("({1},'{0}'),", "99758", 16);
                strTables.AppendFormat("({1},'{0}'),", "99759", 16);
                strTables.AppendFormat("({1},'{0}'),", "99761", 16);
                strTables.AppendFormat("({1},'{0}'),", "99762", 16);
                strTables.AppendFormat("({1},'{0}'),", "99764", 16);
                strTables.AppendFormat("({1},'{0}'),", "99765", 16);
                strTables.AppendFormat("({1},'{0}'),", "99767", 16);
                strTables.AppendFormat("({1},'{0}'),", "99768", 16);
                strTables.AppendFormat("({1},'{0}'),", "99801", 16);
                strTables.AppendFormat("({1},'{0}'),", "99802", 16);
                strTables.AppendFormat("({1},'{0}'),", "99803", 16);
                strTables.AppendFormat("({1},'{0}'),", "99804", 16);
                strTables.AppendFormat("({1},'{0}'),", "99805", 16);
                strTables.AppendFormat("({1},'{0}'),", "99806", 16);
                strTables.AppendFormat("({1},'{0}'),", "99817", 16);
                strTables.AppendFormat("({1},'{0}'),", "99819", 16);
                strTables.AppendFormat("({1},'{0}'),", "99826", 16);
                strTables.AppendFormat("({1},'{0}'),", "99828", 16);
                strTables.AppendFormat("({1},'{0}'),", "99830", 16);
                strTables.AppendFormat("({1},'{0}'),", "99831", 16);
                strTables.AppendFormat("({1},'{0}'),", "99833", 16);
                strTables.AppendFormat("({1},'{0}'),", "99834", 16);
                strTables.AppendFormat("({1},'{0}'),", "99836", 16);
                strTables.AppendFormat("({1},'{0}'),", "99837", 16);
                strTables.AppendFormat("({1},'{0}'),", "99839", 16);
                // Every row except the last ends with a comma inside its format string. That keeps
                // the VALUES list well-formed as long as only the final row lacks one. If rows are
                // reordered or the final row is deleted, the missing comma has to move to the new
                // last row.
                strTables.AppendFormat("({1},'{0}'),", "99840", 16);
                strTables.AppendFormat("({1},'{0}'),", "99842", 16);
                strTables.AppendFormat("({1},'{0}'),", "99843", 16);
                strTables.AppendFormat("({1},'{0}'),", "99844", 16);
                strTables.AppendFormat("({1},'{0}'),", "99846", 16);
                strTables.AppendFormat("({1},'{0}'),", "99847", 16);
                strTables.AppendFormat("({1},'{0}'),", "99848", 16);
                strTables.AppendFormat("({1},'{0}'),", "99851", 16);
                strTables.AppendFormat("({1},'{0}'),", "99852", 16);
                strTables.AppendFormat("({1},'{0}'),", "99853", 16);
                strTables.AppendFormat("({1},'{0}'),", "99854", 16);
                strTables.AppendFormat("({1},'{0}'),", "99855", 16);
                strTables.AppendFormat("({1},'{0}'),", "99856", 16);
                strTables.AppendFormat("({1},'{0}'),", "99860", 16);
                strTables.AppendFormat("({1},'{0}'),", "99867", 16);
                strTables.AppendFormat("({1},'{0}'),", "99869", 16);
                strTables.AppendFormat("({1},'{0}'),", "99874", 16);
                strTables.AppendFormat("({1},'{0}'),", "99875", 16);
                strTables.AppendFormat("({1},'{0}'),", "99880", 16);
                strTables.AppendFormat("({1},'{0}'),", "99882", 16);
                strTables.AppendFormat("({1},'{0}'),", "99885", 16);
                strTables.AppendFormat("({1},'{0}'),", "99886", 16);
                strTables.AppendFormat("({1},'{0}'),", "99887", 16);
                strTables.AppendFormat("({1},'{0}'),", "99889", 16);
                strTables.AppendFormat("({1},'{0}'),", "99891", 16);
                strTables.AppendFormat("({1},'{0}'),", "99892", 16);
                strTables.AppendFormat("({1},'{0}'),", "99894", 16);
                strTables.AppendFormat("({1},'{0}'),", "99895", 16);
                strTables.AppendFormat("({1},'{0}'),", "99897", 16);
                strTables.AppendFormat("({1},'{0}'),", "99898", 16);
                strTables.AppendFormat("({1},'{0}'),", "99941", 16);
                strTables.AppendFormat("({1},'{0}'),", "99942", 16);
                strTables.AppendFormat("({1},'{0}'),", "99943", 16);
                strTables.AppendFormat("({1},'{0}'),", "99947", 16);
                strTables.AppendFormat("({1},'{0}'),", "99954", 16);
                strTables.AppendFormat("({1},'{0}'),", "99955", 16);
                strTables.AppendFormat("({1},'{0}'),", "99958", 16);
                strTables.AppendFormat("({1},'{0}'),", "99961", 16);
                strTables.AppendFormat("({1},'{0}'),", "99962", 16);
                strTables.AppendFormat("({1},'{0}'),", "99963", 16);
                strTables.AppendFormat("({1},'{0}'),", "99964", 16);
                strTables.AppendFormat("({1},'{0}'),", "99965", 16);
                strTables.AppendFormat("({1},'{0}'),", "99974", 16);
                strTables.AppendFormat("({1},'{0}'),", "99976", 16);
                strTables.AppendFormat("({1},'{0}'),", "99986", 16);
                strTables.AppendFormat("({1},'{0}'),", "99988", 16);
                strTables.AppendFormat("({1},'{0}'),", "99990", 16);
                strTables.AppendFormat("({1},'{0}'),", "99991", 16);
                strTables.AppendFormat("({1},'{0}'),", "99993", 16);
                strTables.AppendFormat("({1},'{0}'),", "99994", 16);
                strTables.AppendFormat("({1},'{0}'),", "99996", 16);
                // The last tuple has no trailing comma, because a comma before the end of the
                // INSERT would be a syntax error. Its output, "(16,'99998')", closes both the
                // INSERT and the batch, and no semicolon follows. Adding a row after "99998" means
                // putting a comma into this format string and leaving the comma off the new last
                // row.
                strTables.AppendFormat("({1},'{0}')", "99998", 16);
            }
            // Returns the collected text: the full batch for versions below 118, otherwise an
            // empty string. Each call builds a new string, so results from earlier calls are not
            // shared or reused.
            return strTables.ToString();
        }
    }
}
