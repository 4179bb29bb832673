/*
 * Builds SQL Server scripts, each as a single string, that create one table of the application
 * database. Each public method takes a schema version and a database name. If the version is below
 * that table's threshold, the method appends the script fragments to a StringBuilder in a fixed
 * order: switch database, set session options, CREATE TABLE with columns and constraints, and
 * sometimes ALTER TABLE statements that add defaults. Otherwise the method returns an empty
 * string. The methods share no state: each builds its script from its own literals plus the
 * escaped name that escapeDbName returns.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Makes the database name safe to place between square brackets in the USE statement that
        /// every method here emits. The name may be null.
        /// </summary>
        private static string escapeDbName(string sDbName)
        {
            // A null name is treated as empty. Each closing bracket is doubled so the name cannot
            // end the bracketed identifier early. For example, "hotel]x" becomes "hotel]]x" and is
            // emitted as USE [hotel]]x].
            return (sDbName ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Returns the CREATE script for the leistungseinheit table when dbversion is below 10, and
        /// an empty string for 10 and above. A version of 9 yields the full script. A version of 10
        /// yields "".
        /// </summary>
        public static string getTabDef_Leistungseinheit(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Only this threshold decides whether any SQL is produced. Because the builder starts
            // empty, skipping the block leaves ToString returning an empty string rather than
            // null.
            if (dbversion < 10)
            {
                // USE comes first so that the following CREATE TABLE targets the named database
                // and not the connection's current one. The trailing space is the only separator
                // between fragments, because StringBuilder inserts nothing between appends.
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                // Both session options are set before CREATE TABLE. The second makes double-quoted
                // text count as identifiers while the statement is parsed.
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[leistungseinheit]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[leistungid] [int] NOT NULL,");
                sb.Append("[nummer] [varchar](20) NOT NULL,");
                sb.Append("[bezeichnung] [varchar](100) NOT NULL,");
                sb.Append("[beschreibung] [text] NOT NULL,");
                sb.Append("[etage] [varchar](10) NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuserid] [int] NOT NULL,");
                // The named inline default fills status with 0 when an insert omits it. NOT NULL
                // still rejects an explicit null.
                sb.Append("[status] [int] NOT NULL CONSTRAINT [DF_leistungseinheit_status]  DEFAULT ((0)),");
                sb.Append("CONSTRAINT [PK_leistungseinheit] PRIMARY KEY CLUSTERED ");
                sb.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // With IGNORE_DUP_KEY OFF, inserting a second row with an existing nummer fails
                // with an error instead of being silently skipped. For example, two units both
                // numbered "101" cannot coexist.
                sb.Append("CONSTRAINT [IX_leistungseinheit_1] UNIQUE NONCLUSTERED ([nummer] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // TEXTIMAGE_ON is given because the table has a text column (beschreibung), whose
                // large-value data it places on the PRIMARY filegroup.
                sb.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the laender table when dbversion is below 10, otherwise an
        /// empty string.
        /// </summary>
        public static string getTabDef_Laender(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 10)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[laender]( ");
                // LandId has no IDENTITY, unlike the other tables here, so every insert must
                // supply the key itself. A repeated LandId is rejected by the clustered primary
                // key.
                sb.Append("[LandId] [int] NOT NULL,");
                // The name and code columns are nullable nvarchar, so a country row may carry only
                // its id.
                sb.Append("[Deutsch] [nvarchar](64) NULL,");
                sb.Append("[English] [nvarchar](64) NULL,");
                sb.Append("[Code2] [nvarchar](50) NULL,");
                sb.Append("[Code3] [nvarchar](50) NULL,");
                sb.Append("CONSTRAINT [PK_laender] PRIMARY KEY CLUSTERED ");
                // The primary key and the table close in this one fragment. No TEXTIMAGE_ON is
                // needed because the table has no text columns.
                sb.Append("([LandId] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the buchungen table, followed by two ALTER TABLE
        /// statements that add defaults, when dbversion is below 10. Otherwise it returns an empty
        /// string.
        /// </summary>
        public static string getTabDef_Buchungen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();


            if (dbversion < 10)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[buchungen]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[anredeid] [int] NOT NULL,");
                sb.Append("[anrede] [varchar](50) NULL,");
                sb.Append("[firma] [varchar](100) NOT NULL,");
                sb.Append("[vorname] [varchar](100) NOT NULL,");
                sb.Append("[nachname] [varchar](100) NOT NULL,");
                sb.Append("[strasse] [varchar](100) NOT NULL,");
                sb.Append("[plz] [varchar](10) NOT NULL,");
                sb.Append("[ort] [varchar](100) NOT NULL,");
                sb.Append("[landid] [int] NOT NULL,");
                sb.Append("[staatsangehid] [int] NOT NULL,");
                sb.Append("[telefon] [varchar](50) NULL,");
                sb.Append("[telefonalt] [varchar](50) NULL,");
                sb.Append("[mobil] [varchar](50) NULL,");
                sb.Append("[telefax] [varchar](50) NULL,");
                sb.Append("[email] [varchar](255) NULL,");
                // storniert is a NOT NULL datetime whose default, added below, is 0. SQL Server
                // datetime reads 0 as its base date, so a row inserted without storniert gets that
                // date rather than null.
                sb.Append("[storniert] [datetime] NOT NULL,");
                sb.Append("[stornogrund] [text] NOT NULL,");
                sb.Append("[stornouser] [int] NOT NULL,");
                sb.Append("[besonderheit] [text] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append(" CONSTRAINT [PK_buchungen] PRIMARY KEY CLUSTERED ");
                sb.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // The table must exist before the ALTER TABLE statements that follow, which is why
                // the defaults are appended after the closing parenthesis rather than inline.
                sb.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                // The defaults are attached by constraint name, so these names must not already
                // exist in the schema when the script runs.
                sb.Append("ALTER TABLE [dbo].[buchungen] ADD  CONSTRAINT [DF_buchungen_storno]  DEFAULT ((0)) FOR [storniert]");
                sb.Append("ALTER TABLE [dbo].[buchungen] ADD  CONSTRAINT [DF_buchungen_status]  DEFAULT ((0)) FOR [status]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the buchungpos table when dbversion is below 10, otherwise
        /// an empty string. All of its defaults are declared inline on the columns.
        /// </summary>
        public static string getTabDef_Buchungpos(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 10)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[buchungpos]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[buchungid] [int] NOT NULL,");
                sb.Append("[belegungid] [int] NOT NULL,");
                sb.Append("[leistungid] [int] NOT NULL,");
                sb.Append("[leistungseinheitid] [int] NOT NULL,");
                sb.Append("[anzpers] [int] NOT NULL,");
                sb.Append("[arrangementid] [int] NOT NULL,");
                sb.Append("[preisgruppe] [int] NOT NULL,");
                // The price columns (tagespreis, gesamtpreis, fvabgabe) are float, an approximate
                // type, so stored amounts can differ slightly from the decimal values written.
                sb.Append("[tagespreis] [float] NOT NULL,");
                sb.Append("[gesamtpreis] [float] NOT NULL,");
                sb.Append("[fvabgabe] [float] NOT NULL,");
                sb.Append("[anznaechte] [int] NOT NULL,");
                sb.Append("[storniert] [datetime] NOT NULL,");
                sb.Append("[stornogrund] [text] NOT NULL,");
                sb.Append("[stornouser] [int] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                // Each of the four named inline defaults fills 0 when an insert omits the column.
                // For the two bit columns, 0 means false.
                sb.Append("[status] [int] NOT NULL CONSTRAINT [DF_buchungpos_status] DEFAULT ((0)),");
                sb.Append("[logieid] [int] NOT NULL CONSTRAINT [DF_buchungpos_logie] DEFAULT ((0)),");
                sb.Append("[manuellerpreis] [bit] NOT NULL CONSTRAINT [DF_buchungpos_manuellerpreis] DEFAULT ((0)),");
                sb.Append("[nichtumbuchen] [bit] NOT NULL CONSTRAINT [DF_buchungpos_nichtumbuchen] DEFAULT ((0)),");
                // msnr is the only nullable column here. Its unnamed default is null, so SQL
                // Server generates the constraint name itself.
                sb.Append("[msnr] [varchar](20) DEFAULT NULL,");
                sb.Append("CONSTRAINT [PK_buchungpos] PRIMARY KEY CLUSTERED ");
                // The last fragment closes the key and the table together. TEXTIMAGE_ON covers the
                // text column stornogrund.
                sb.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the buchungteilnehmer table, followed by three ALTER TABLE
        /// default statements, when dbversion is below 10. Otherwise it returns an empty string.
        /// </summary>
        public static string getTabDef_Buchungteilnehmer(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 10)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[buchungteilnehmer]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[buchungposid] [int] NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[vorname] [varchar](100) NOT NULL,");
                sb.Append("[nachname] [varchar](100) NOT NULL,");
                sb.Append("[strasse] [varchar](100) NOT NULL,");
                sb.Append("[plz] [varchar](10) NOT NULL,");
                sb.Append("[ort] [varchar](100) NOT NULL,");
                sb.Append("[landid] [int] NOT NULL,");
                // Unlike the booking table, this table declares anrede, passnr, staatsangeh and
                // email all NOT NULL, so an insert must give each of them a value.
                sb.Append("[anrede] [varchar](50) NOT NULL,");
                sb.Append("[passnr] [varchar](50) NOT NULL,");
                sb.Append("[staatsangeh] [varchar](50) NOT NULL,");
                sb.Append("[email] [varchar](255) NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append("CONSTRAINT [PK_buchungteilnehmer] PRIMARY KEY CLUSTERED ");
                sb.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // The three defaults are attached only after the CREATE TABLE fragment has closed
                // the table. Their order among themselves does not matter.
                sb.Append("ALTER TABLE [dbo].[buchungteilnehmer] ADD  CONSTRAINT [DF_buchungteilnehmer_lastchange]  DEFAULT (NULL) FOR [lastchange]");
                sb.Append("ALTER TABLE [dbo].[buchungteilnehmer] ADD  CONSTRAINT [DF_buchungteilnehmer_lastchangeuser]  DEFAULT ((0)) FOR [lastchangeuser]");
                sb.Append("ALTER TABLE [dbo].[buchungteilnehmer] ADD  CONSTRAINT [DF_buchungteilnehmer_status]  DEFAULT ((0)) FOR [status]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the logies table when dbversion is below 12, otherwise an
        /// empty string. For example, version 11 gets the script and version 12 gets "".
        /// </summary>
        public static string getTabDef_Logies(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 12)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[logies]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[kuerzel] [varchar](15) NOT NULL,");
                sb.Append("[bezeichnung] [varchar](255) NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append("[standard] [int] NOT NULL,");
                // The three abdatum/preis pairs are all nullable, so a row can carry zero to three
                // dated prices. Only standard, konto and the bookkeeping columns are required.
                sb.Append("[abdatum1] [date] NULL,");
                sb.Append("[preis1] [float] NULL,");
                sb.Append("[abdatum2] [date] NULL,");
                sb.Append("[preis2] [float] NULL,");
                sb.Append("[abdatum3] [date] NULL,");
                sb.Append("[preis3] [float] NULL,");
                // This default is unnamed, so SQL Server assigns a generated constraint name.
                // Because of that, a later script cannot drop it by a fixed name.
                sb.Append("[konto] [int] NOT NULL default 0,");
                sb.Append("CONSTRAINT [PK_logies] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // No TEXTIMAGE_ON here: the table has no text columns.
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the gastdaten table, followed by eleven ALTER TABLE
        /// default statements, when dbversion is below 13. Otherwise it returns an empty string.
        /// </summary>
        public static string getTabDef_Gastdaten(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Gastdaten, Gastmerkmalstamm and Gastmerkmale share this threshold. A version of 12
            // produces all three scripts, and 13 produces none of them.
            if (dbversion < 13)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[gastdaten]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[anredeid] [int] NOT NULL,");
                sb.Append("[anrede] [varchar](50) NULL,");
                sb.Append("[firma] [varchar](100) NOT NULL,");
                sb.Append("[vorname] [varchar](100) NOT NULL,");
                sb.Append("[nachname] [varchar](100) NOT NULL,");
                sb.Append("[strasse] [varchar](100) NOT NULL,");
                sb.Append("[plz] [varchar](10) NOT NULL,");
                sb.Append("[ort] [varchar](100) NOT NULL,");
                sb.Append("[landid] [int] NOT NULL,");
                sb.Append("[staatsangehid] [int] NOT NULL,");
                sb.Append("[beruf] [varchar](100) NOT NULL,");
                sb.Append("[werbesourceid] [int] NOT NULL,");
                sb.Append("[konfession] [varchar](50) NOT NULL,");
                sb.Append("[kfzkennzeichen] [varchar](50) NOT NULL,");
                sb.Append("[passnummer] [varchar](50) NOT NULL,");
                sb.Append("[stammzimmer] [varchar](20) NOT NULL,");
                sb.Append("[bemerkung] [text] NOT NULL,");
                sb.Append("[notizintern] [text] NOT NULL,");
                sb.Append("[iban] [varchar](50) NOT NULL,");
                sb.Append("[bic] [varchar](50) NOT NULL,");
                sb.Append("[bank] [varchar](100) NOT NULL,");
                // The bit flags and their paired nullable date columns
                // (buchungssperre/buchungssperreSeit, verstorben/verstorbenSeit, gast/gastSeit)
                // are independent columns. The script enforces no link between a flag and its
                // date.
                sb.Append("[buchungssperre] [bit] NOT NULL,");
                sb.Append("[buchungssperreSeit] [date] NULL,");
                sb.Append("[telefon] [varchar](50) NULL,");
                sb.Append("[telefonalt] [varchar](50) NULL,");
                sb.Append("[mobil] [varchar](50) NULL,");
                sb.Append("[telefax] [varchar](50) NULL,");
                sb.Append("[email] [varchar](255) NULL,");
                sb.Append("[facebook] [varchar](255) NULL,");
                sb.Append("[twitter] [varchar](255) NULL,");
                sb.Append("[instagram] [varchar](255) NULL,");
                sb.Append("[verstorben] [bit] NOT NULL,");
                sb.Append("[verstorbenSeit] [date] NULL,");
                sb.Append("[gast] [bit] NOT NULL,");
                sb.Append("[gastSeit] [date] NULL,");
                sb.Append("[werbungPerPost] [bit] NOT NULL,");
                sb.Append("[werbungPerTelefon] [bit] NOT NULL,");
                sb.Append("[werbungPerTelefonAlt] [bit] NOT NULL,");
                sb.Append("[werbungPerTelefonMobil] [bit] NOT NULL,");
                sb.Append("[werbungPerTelefax] [bit] NOT NULL,");
                sb.Append("[werbungPerEmail] [bit] NOT NULL,");
                sb.Append("[werbungPerFacebook] [bit] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append("CONSTRAINT [PK_gastdaten] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // TEXTIMAGE_ON is needed for the two text columns, bemerkung and notizintern.
                sb.Append(") ON [PRIMARY]  TEXTIMAGE_ON [PRIMARY]");
                // Defaults exist only for mandantid, anredeid and the bit columns. Every other NOT
                // NULL column, such as firma or iban, must be supplied on each insert.
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_gastdaten_mandantid]  DEFAULT ((0)) FOR [mandantid]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_gastdaten_anredeid]  DEFAULT ((0)) FOR [anredeid]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_gastdaten_buchungssperre]  DEFAULT ((0)) FOR [buchungssperre]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_gastdaten_gast]  DEFAULT ((0)) FOR [gast]");
                // These constraint names are used as they stand. Each must be unique in the
                // schema, or that ALTER TABLE fails.
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_postwerbung]  DEFAULT ((0)) FOR [werbungPerPost]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_telefonwerbung]  DEFAULT ((0)) FOR [werbungPerTelefon]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_telefonwerbung1]  DEFAULT ((0)) FOR [werbungPerTelefonAlt]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_telefonwerbung2]  DEFAULT ((0)) FOR [werbungPerTelefonMobil]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_telefonwerbung3]  DEFAULT ((0)) FOR [werbungPerTelefax]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_werbungPerTelefax1]  DEFAULT ((0)) FOR [werbungPerEmail]");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD  CONSTRAINT [DF_Table_1_werbungPerTelefax2]  DEFAULT ((0)) FOR [werbungPerFacebook]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the gastmerkmalstamm table plus one ALTER TABLE default
        /// for mandantid when dbversion is below 13. Otherwise it returns an empty string.
        /// </summary>
        public static string getTabDef_Gastmerkmalstamm(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 13)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[gastmerkmalstamm]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[bezeichnung] [varchar](100) NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append("CONSTRAINT [PK_gastmerkmalstamm] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
                sb.Append("ALTER TABLE [dbo].[gastmerkmalstamm] ADD  CONSTRAINT [DF_gastmerkmalstamm_mandantid]  DEFAULT ((0)) FOR [mandantid]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the gastmerkmale table when dbversion is below 13,
        /// otherwise an empty string. Each row pairs a gastid with a merkmalid.
        /// </summary>
        public static string getTabDef_Gastmerkmale(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 13)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[gastmerkmale]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[merkmalid] [int] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append("CONSTRAINT [PK_gastmerkmale] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                // The trailing comma after the primary key clause is required because a second
                // table constraint follows in the same CREATE TABLE.
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // The composite unique key allows a given gastid/merkmalid pair only once. For
                // example, a second row with gastid 5 and merkmalid 3 fails. Gast 5 may still hold
                // merkmal 4, and gast 6 may hold merkmal 3.
                sb.Append("CONSTRAINT [IX_gastmerkmale_1] UNIQUE NONCLUSTERED ");
                sb.Append("(");
                sb.Append("[gastid] ASC,");
                sb.Append("[merkmalid] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the anreden table when dbversion is below 14, otherwise an
        /// empty string.
        /// </summary>
        public static string getTabDef_Anreden(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 14)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[anreden](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // sprache defaults to 'de' when omitted. The column allows up to three characters.
                sb.Append("[sprache] [varchar](3) NOT NULL CONSTRAINT [DF_anreden_sprache]  DEFAULT (N'de'),");
                sb.Append("[anrede] [varchar](50) NOT NULL,");
                sb.Append("[briefanrede] [varchar](255) NOT NULL,");
                sb.Append("[personenanrede] [int] NOT NULL CONSTRAINT [DF_anreden_personenanrede]  DEFAULT ((0)),");
                sb.Append("[geschlecht] [varchar](1) NULL,");
                // Unlike most tables here, lastchange and lastchangeuser are nullable in anreden,
                // so rows can be inserted without audit values.
                sb.Append("[lastchange] [datetime] NULL,");
                sb.Append("[lastchangeuser] [int] NULL,");
                sb.Append("[status] [int] NOT NULL CONSTRAINT [DF_anreden_status] DEFAULT ((0)),");
                sb.Append("CONSTRAINT [PK_anreden] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // anrede is unique across the whole table, not per sprache. The same salutation
                // text cannot be stored twice, even for different languages.
                sb.Append("CONSTRAINT [IX_anreden] UNIQUE NONCLUSTERED ");
                sb.Append("(");
                sb.Append("[anrede] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the eventbelegungen table when dbversion is below 15,
        /// otherwise an empty string.
        /// </summary>
        public static string getTabDef_Eventbelegungen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 15)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[eventbelegungen]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[eventid] [int] NOT NULL,");
                // The script places no constraint on von and bis, so a row whose bis precedes von
                // is accepted by the database.
                sb.Append("[von] [datetime] NOT NULL,");
                sb.Append("[bis] [datetime] NOT NULL,");
                sb.Append("[info] [varchar](255) NOT NULL,");
                sb.Append("[eventart] [int] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL CONSTRAINT [DF_eventbelegungen_status]  DEFAULT ((0)),");
                // The four state columns are int, not bit, and each defaults to 0 through its
                // named inline constraint.
                sb.Append("[reservierung] [int] NOT NULL CONSTRAINT [DF_eventbelegungen_reservierung]  DEFAULT ((0)),");
                sb.Append("[checkedin] [int] NOT NULL CONSTRAINT [DF_eventbelegungen_checkedin]  DEFAULT ((0)),");
                sb.Append("[checkedout] [int] NOT NULL CONSTRAINT [DF_eventbelegungen_checkedout]  DEFAULT ((0)),");
                sb.Append("[abgerechnet] [int] NOT NULL CONSTRAINT [DF_eventbelegungen_abgerechnet]  DEFAULT ((0)),");
                sb.Append("CONSTRAINT [PK_eventbelegungen] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the werbesources table when dbversion is below 16,
        /// otherwise an empty string.
        /// </summary>
        public static string getTabDef_Werbesources(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 16)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[werbesources](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[bezeichnung] [varchar](100) NOT NULL,");
                // Only bezeichnung and the bookkeeping columns are required. The date and the
                // descriptive fields may be null.
                sb.Append("[werbedatum] [datetime] NULL,");
                sb.Append("[medium] [varchar](100) NULL,");
                sb.Append("[werber] [varchar](100) NULL,");
                sb.Append("[zielgruppe] [varchar](100) NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL CONSTRAINT [DF_werbesources_status]  DEFAULT ((0)),");
                sb.Append("CONSTRAINT [PK_werbesources] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the variablen table when dbversion is below 17, otherwise
        /// an empty string.
        /// </summary>
        public static string getTabDef_Variablen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 17)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[variablen](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[rubrik] [varchar](10) NOT NULL,");
                sb.Append("[bezeichner] [varchar](50) NOT NULL,");
                sb.Append("[variable] [varchar](50) NOT NULL,");
                sb.Append("[dbtabelle] [varchar](50) NULL,");
                sb.Append("[dbfeld] [varchar](50) NULL,");
                sb.Append("[dbtabelleref] [varchar](50) NULL,");
                sb.Append("[dbfeldrefid] [varchar](50) NULL,");
                sb.Append("[dbfeldrefbez] [varchar](50) NULL,");
                sb.Append("[funktion] [varchar](50) NULL,");
                // As the last column, ablageid carries no trailing comma, because the table
                // definition closes immediately after it.
                sb.Append("[ablageid] [varchar](50) NULL");
                // This table declares no primary key or unique constraint. The identity column
                // numbers the rows, but duplicate variable definitions are accepted.
                sb.Append(") ON [PRIMARY]");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Returns the CREATE script for the angebote table plus one ALTER TABLE default for status
        /// when dbversion is below 19, otherwise an empty string. Its address and contact columns
        /// match those of buchungen, with mandantid added.
        /// </summary>
        public static string getTabDef_Angebote(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();


            // This is the highest threshold in this group. Versions 17 and 18 still receive this
            // script, while every other method here returns an empty string for them.
            if (dbversion < 19)
            {
                sb.Append("USE [" + escapeDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[angebote]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[anredeid] [int] NOT NULL,");
                sb.Append("[anrede] [varchar](50) NULL,");
                sb.Append("[firma] [varchar](100) NOT NULL,");
                sb.Append("[vorname] [varchar](100) NOT NULL,");
                sb.Append("[nachname] [varchar](100) NOT NULL,");
                sb.Append("[strasse] [varchar](100) NOT NULL,");
                sb.Append("[plz] [varchar](10) NOT NULL,");
                sb.Append("[ort] [varchar](100) NOT NULL,");
                sb.Append("[landid] [int] NOT NULL,");
                sb.Append("[staatsangehid] [int] NOT NULL,");
                sb.Append("[telefon] [varchar](50) NULL,");
                sb.Append("[telefonalt] [varchar](50) NULL,");
                sb.Append("[mobil] [varchar](50) NULL,");
                sb.Append("[telefax] [varchar](50) NULL,");
                sb.Append("[email] [varchar](255) NULL,");
                sb.Append("[besonderheit] [text] NOT NULL,");
                sb.Append("[lastchange] [datetime] NOT NULL,");
                sb.Append("[lastchangeuser] [int] NOT NULL,");
                sb.Append("[status] [int] NOT NULL,");
                sb.Append(" CONSTRAINT [PK_angebote] PRIMARY KEY CLUSTERED ");
                sb.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // TEXTIMAGE_ON is given for the text column besonderheit.
                sb.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                // Only status gets a default. All other NOT NULL columns must be supplied on
                // insert.
                sb.Append("ALTER TABLE [dbo].[angebote] ADD  CONSTRAINT [DF_angebote_status]  DEFAULT ((0)) FOR [status]");
            }

            // For dbversion 19 or higher, nothing was appended above, so the result is an empty
            // string.
            return sb.ToString();
        }

    }
}
