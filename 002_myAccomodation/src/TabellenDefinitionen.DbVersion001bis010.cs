using System;
using System.Text;
using myAccomodation;


namespace myAccomodation
{
    /// <summary>
    /// Static builders of T-SQL batches, one per table in the dbo schema. getTabDef_Version and
    /// getTabDef_User always return a statement. Every other method takes the stored schema version
    /// and returns an empty string once that version has reached its threshold. CREATE TABLE fails
    /// when the table already exists, so a returned batch must run only against a database that
    /// lacks that table.
    /// </summary>
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Escapes the database name for use inside square brackets.
        /// </summary>
        private static string EscapeDbName(string sDbName)
        {
            // Doubling each closing bracket keeps the whole name inside one bracketed identifier.
            // For example, "my]db" becomes "my]]db", which SQL Server reads back as my]db. A null
            // name stays null, and StringBuilder.Append of a null string adds nothing, so null and
            // "" both produce "USE [] " in the output.
            return sDbName == null ? null : sDbName.Replace("]", "]]");
        }

        /// <summary>
        /// The DDL-Statement for the Version-Table to create it.
        /// </summary>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table version with dbo-Schema.</returns>
        public static string getTabDef_Version(string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Each fragment is appended with no separator, so every one ends in a space, a comma
            // or a bracket that keeps tokens apart. Dropping the trailing space after "SET
            // QUOTED_IDENTIFIER ON" would turn it into "ONCREATE", and the batch would no longer
            // parse. The whole string is one batch with no GO separators, so it must be sent as a
            // single command. The USE also stays in effect on that connection after the batch.
            Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
            // SQL Server records the ANSI_NULLS setting with a table when it is created, so both
            // SET statements must come before CREATE TABLE in the same batch. Moving them after it
            // would leave the table with whatever the connection had set.
            Result.Append("SET ANSI_NULLS ON ");
            Result.Append("SET QUOTED_IDENTIFIER ON ");
            // The version table has no key, so nothing in the schema limits it to a single row. nr
            // is required, while updated may be null.
            Result.Append("CREATE TABLE [dbo].[version]([nr] [int] NOT NULL,[updated] [datetime] NULL) ON [PRIMARY] ");
            return Result.ToString();
        }
        /// <summary>
        ///      The DDL-Statement for the User-Table to create it.
        /// </summary>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table user with dbo-Schema.</returns>
        public static string getTabDef_User(string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
            Result.Append("SET ANSI_NULLS ON ");
            Result.Append("SET QUOTED_IDENTIFIER ON ");
            Result.Append("CREATE TABLE [dbo].[users]( ");
            Result.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
            Result.Append("[logon] [nvarchar](10) NOT NULL, ");
            Result.Append("[username] [nvarchar](50) NOT NULL, ");
            // The rights columns get inline defaults, so SQL Server generates their constraint
            // names itself. The named DF_users_* defaults further down can be dropped by name;
            // these can be dropped only after looking up their generated names.
            Result.Append("[rights1] [int] NOT NULL default 0, ");
            Result.Append("[rights2] [int] NOT NULL default 0, ");
            Result.Append("[rights3] [int] NOT NULL default 0, ");
            Result.Append("[rights4] [int] NOT NULL default 0, ");
            Result.Append("[rights5] [int] NOT NULL default 0, ");
            Result.Append("[rights6] [int] NOT NULL default 0, ");
            Result.Append("[rights7] [int] NOT NULL default 0, ");
            Result.Append("[rights8] [int] NOT NULL default 0, ");
            Result.Append("[rights9] [int] NOT NULL default 0, ");
            Result.Append("[password] [nvarchar](50) NOT NULL, ");
            Result.Append("[needspwdchange] [int] NOT NULL, ");
            Result.Append("[locked] [int] NOT NULL, ");
            Result.Append("[lastlogin] [datetime] NULL, ");
            Result.Append("[lastpwchange] [datetime] NULL, ");
            Result.Append("[email] [nvarchar](255) NOT NULL, ");
            Result.Append("[position] [nvarchar](255) NOT NULL, ");
            Result.Append("[status] [int] NOT NULL, ");
            // Constraint names such as PK_users and IX_users share the schema's object namespace
            // with tables and other constraints. A new table added here must not reuse any name
            // already built in this class.
            Result.Append("CONSTRAINT [PK_users] PRIMARY KEY CLUSTERED ");
            Result.Append("( ");
            Result.Append("[id] ASC ");
            Result.Append(") WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY], ");
            Result.Append("CONSTRAINT [IX_users] UNIQUE NONCLUSTERED  ");
            Result.Append("( ");
            // The unique constraint on logon means two users can never share a logon. With
            // IGNORE_DUP_KEY = OFF, a duplicate insert raises an error instead of being dropped
            // silently. The column holds at most 10 characters.
            Result.Append("[logon] ASC ");
            Result.Append(")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ");
            Result.Append(") ON [PRIMARY] ");

            // These ALTER statements name [dbo].[users], so they must stay after the CREATE TABLE
            // in the same batch. Inserts that omit needspwdchange, locked or status store 0.
            Result.Append("ALTER TABLE [dbo].[users] ADD  CONSTRAINT [DF_users_needspwdchange]  DEFAULT ((0)) FOR [needspwdchange] ");
            Result.Append("ALTER TABLE [dbo].[users] ADD  CONSTRAINT [DF_users_locked]  DEFAULT ((0)) FOR [locked] ");
            Result.Append("ALTER TABLE [dbo].[users] ADD  CONSTRAINT [DF_users_status]  DEFAULT ((0)) FOR [status] ");


            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Objekt-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table objekt with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Objekte(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // The statement is built only while dbversion is below 3; for 3 or higher the method
            // returns an empty string, and callers must treat that as nothing to run. Example:
            // dbversion 2 yields the full CREATE batch, while dbversion 3 yields "". The other
            // versioned methods follow the same pattern, each with its own threshold.
            if (dbversion < 3) // V3-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[objekte]( ");
                // mandantid is the primary key but not an identity column, so the caller supplies
                // it and each mandantid can have at most one row here. The same
                // one-row-per-mandantid rule holds for inhaber and bankverbindungen.
                Result.Append("[mandantid] [int] NOT NULL, ");
                Result.Append("[hausname] [nvarchar](100) NULL, ");
                Result.Append("[strasse] [nvarchar](100) NULL, ");
                Result.Append("[plz] [nvarchar](10) NULL, ");
                Result.Append("[ort] [nvarchar](100) NULL, ");
                Result.Append("[telefon] [nvarchar](50) NULL, ");
                Result.Append("[telefax] [nvarchar](50) NULL, ");
                Result.Append("[mobil] [nvarchar](50) NULL, ");
                Result.Append("[homepage] [nvarchar](100) NULL, ");
                Result.Append("[email] [nvarchar](100) NULL, ");
                Result.Append("[titel] [nvarchar](20) NULL, ");
                Result.Append("[anrede] [nvarchar](20) NULL, ");
                Result.Append("[ansprechpartner] [nvarchar](100) NULL, ");
                Result.Append("[apemail] [nvarchar](100) NULL, ");
                Result.Append("[lastchange] [datetime] NULL, ");
                Result.Append("[lastchangeuserid] [int] NULL, ");
                Result.Append("CONSTRAINT [PK_objekte] PRIMARY KEY CLUSTERED  ");
                Result.Append("( ");
                Result.Append("[mandantid] ASC ");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                Result.Append(") ON [PRIMARY] ");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Mandant-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table mandant with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Mandanten(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 3) // V3-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[mandanten]( ");
                // id is an identity column starting at 1 and counting up by 1, so SQL Server
                // assigns it. An INSERT that names id explicitly fails unless IDENTITY_INSERT is
                // on for the table.
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                Result.Append("[mandantname] [nvarchar](50) NULL, ");
                Result.Append("[created] [datetime] NULL, ");
                Result.Append("[createduserid] [int] NULL, ");
                // Rows inserted without status get 0.
                Result.Append("[status] [int] NOT NULL DEFAULT 0, ");
                Result.Append("CONSTRAINT [PK_mandanten] PRIMARY KEY CLUSTERED ");
                Result.Append("( ");
                Result.Append("[id] ASC ");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                Result.Append(") ON [PRIMARY] ");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Inhaber-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table inhaber with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Inhaber(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 3) // V3-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[inhaber]( ");
                Result.Append("[mandantid] [int] NOT NULL, ");
                Result.Append("[firma1] [nvarchar](100) NULL, ");
                Result.Append("[firma2] [nvarchar](100) NULL, ");
                Result.Append("[titel] [nvarchar](20) NULL, ");
                Result.Append("[anrede] [nvarchar](20) NULL, ");
                Result.Append("[vorname] [nvarchar](100) NULL, ");
                Result.Append("[nachname] [nvarchar](100) NULL, ");
                Result.Append("[strasse] [nvarchar](100) NULL, ");
                Result.Append("[plz] [nvarchar](10) NULL, ");
                Result.Append("[ort] [nvarchar](100) NULL, ");
                Result.Append("[telefon] [nvarchar](50) NULL, ");
                Result.Append("[telefax] [nvarchar](50) NULL, ");
                Result.Append("[mobil] [nvarchar](50) NULL, ");
                Result.Append("[email] [nvarchar](100) NULL, ");
                Result.Append("[ustid] [nvarchar](15) NULL, ");
                Result.Append("[steuernr] [nvarchar](20) NULL, ");
                Result.Append("[lastchange] [datetime] NULL, ");
                Result.Append("[lastchangeuserid] [int] NULL, ");
                Result.Append("CONSTRAINT [PK_inhaber] PRIMARY KEY CLUSTERED  ");
                Result.Append("( ");
                Result.Append("[mandantid] ASC ");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                Result.Append(") ON [PRIMARY] ");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Bankverbindungen-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table bankverbindungen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Bankverbindungen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 3) // V3-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[bankverbindungen]( ");
                Result.Append("[mandantid] [int] NOT NULL, ");
                Result.Append("[bankname1] [nvarchar](100) NULL, ");
                Result.Append("[bic1] [nvarchar](11) NULL, ");
                // Each bank slot 1 to 3 is a separate set of columns, and all are nullable, so a
                // row may fill any subset of the three slots.
                Result.Append("[iban1] [nvarchar](22) NULL, ");
                Result.Append("[bankname2] [nvarchar](100) NULL, ");
                Result.Append("[bic2] [nvarchar](11) NULL, ");
                Result.Append("[iban2] [nvarchar](22) NULL, ");
                Result.Append("[bankname3] [nvarchar](100) NULL, ");
                Result.Append("[bic3] [nvarchar](11) NULL, ");
                Result.Append("[iban3] [nvarchar](22) NULL, ");
                Result.Append("[lastchange] [datetime] NULL, ");
                Result.Append("[lastchangeuserid] [int] NULL, ");
                Result.Append("CONSTRAINT [PK_bankverbindungen] PRIMARY KEY CLUSTERED  ");
                Result.Append("( ");
                Result.Append("[mandantid] ASC ");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                Result.Append(") ON [PRIMARY] ");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Werbetextarten-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Werbetextarten with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Werbetextarten(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 4; an empty string is returned from 4 on.
            if (dbversion < 4) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[werbetextarten]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append("CONSTRAINT [PK_werbetextarten] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Werbetext-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Werbetext with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Werbetexte(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 4) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[werbetexte]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // werbetextart, mandantid and leistungid hold ids of other tables by value only.
                // No foreign key is declared, so the database does not check that the referenced
                // rows exist, and deleting them leaves these values in place.
                Result.Append("[werbetextart] [int] NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[leistungid] [int] NOT NULL,");
                Result.Append("[sprache] [varchar](2) NOT NULL,");
                Result.Append("[textinhalt] [text] NULL,");
                Result.Append("[lastchange] [datetime] NOT NULL,");
                Result.Append("[lastchangeuserid] [int] NOT NULL,");

                Result.Append(" CONSTRAINT [PK_werbetexte] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("	[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // TEXTIMAGE_ON names the filegroup for large-value columns. SQL Server accepts it
                // only when the table has such a column, here textinhalt, so removing or retyping
                // that column means removing this clause too.
                Result.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");

                // Rows inserted without leistungid get 0. Ids from the leistungen identity column
                // start at 1, so the default never matches a generated id.
                Result.Append("ALTER TABLE [dbo].[werbetexte] ADD  CONSTRAINT [DF_werbetexte_leistungid]  DEFAULT ((0)) FOR [leistungid]");

                // Rows inserted without sprache get 'de'. It fits the two-character column, which
                // has the same width as sprachen.kuerzel, but no foreign key ties the two.
                Result.Append("ALTER TABLE [dbo].[werbetexte] ADD  CONSTRAINT [DF_werbetexte_sprache]  DEFAULT ('de') FOR [sprache]");

            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Sprachen-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Sprachen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Sprachen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 4) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[sprachen]( ");
                // The two-character code is the primary key, so each code appears once. Rows are
                // identified by the code itself rather than by a generated id.
                Result.Append("[kuerzel] [varchar](2) NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append("CONSTRAINT [PK_sprachkuerzel] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[kuerzel] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Leistungskategorien-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Leistungskategorien with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Leistungskategorien(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 4) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[leistungskategorien]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[leistungsart] [int] NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append(" CONSTRAINT [PK_leistungskategorien] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Leistungsarten-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Leistungsarten with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Leistungsarten(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 4) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[leistungsarten]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append(" CONSTRAINT [PK_leistungsarten] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Leistungs-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Leistungen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Leistungen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 5; an empty string is returned from 5 on.
            if (dbversion < 5) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[leistungen]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[leistungsart] [int] NOT NULL,");
                Result.Append("[leistungskategorie] [int] NOT NULL,");
                Result.Append("[nummer] [varchar](20) NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                // gueltigab and gueltigbis are date values without a time of day, unlike
                // lastchange.
                Result.Append("[gueltigab] [date] NOT NULL,");
                Result.Append("[gueltigbis] [date] NOT NULL,");
                Result.Append("[minpers] [int] NOT NULL,");
                Result.Append("[maxpers] [int] NOT NULL,");
                Result.Append("[davonzusatzbetten] [int] NOT NULL,");
                Result.Append("[minerw] [int] NOT NULL,");
                Result.Append("[maxerw] [int] NOT NULL,");
                Result.Append("[minkinder] [int] NOT NULL,");
                Result.Append("[maxkinder] [int] NOT NULL,");
                Result.Append("[dtvfw] [int] NOT NULL,");
                Result.Append("[betten] [int] NOT NULL,");
                Result.Append("[wohneinheiten] [int] NOT NULL,");
                Result.Append("[schlafraeume] [int] NOT NULL,");
                Result.Append("[wschlafraeume] [int] NOT NULL,");
                // groesse is a float, so fractional sizes are accepted and stored approximately.
                Result.Append("[groesse] [float] NOT NULL,");
                Result.Append("[lastchange] [datetime] NOT NULL,");
                Result.Append("[lastchangeuserid] [int] NOT NULL,");
                Result.Append(" CONSTRAINT [PK_leistungen] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Arrangements-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Arrangements with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Arrangements(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 6; an empty string is returned from 6 on.
            if (dbversion < 6) // V4-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[arrangements]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[kurzform] [varchar](20) NOT NULL,");
                Result.Append("[langform] [varchar](255) NOT NULL,");
                Result.Append("[fvabgabe] [float] NOT NULL,");
                Result.Append("[altersbewertung] [varchar](255) NOT NULL,");
                Result.Append("[selberpreiswie] [varchar](20) NOT NULL,");
                Result.Append("[lastchange] [datetime] NOT NULL,");
                // This table names the column lastchangeuser, while most other tables here use
                // lastchangeuserid. Queries must use the name that belongs to each table.
                Result.Append("[lastchangeuser] [int] NOT NULL,");
                Result.Append("[status] [int] NOT NULL,");
                Result.Append("[standard] [int] NOT NULL,");
                Result.Append("CONSTRAINT [PK_arrangement] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // The pair mandantid plus kurzform is unique. The same kurzform may recur under
                // different mandantid values but never twice for one.
                Result.Append("CONSTRAINT [IX_arrangements] UNIQUE NONCLUSTERED ([mandantid] ASC, [kurzform] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Altersbewertungen-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Altersbewertungen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Altersbewertungen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 7; an empty string is returned from 7 on.
            if (dbversion < 7) // V7-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[altersbewertungen]( ");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append("CONSTRAINT [PK_altersbewertungen] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                // bezeichnung is itself the key, so each name can be stored only once. The key is
                // the text, not a generated number. arrangements.altersbewertung is also
                // varchar(255), but no foreign key links the two.
                Result.Append("[bezeichnung] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Preisgruppen-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Preisgruppen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Preisgruppen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 8; an empty string is returned from 8 on.
            if (dbversion < 8) // V7-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[preisgruppen]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                // Rows inserted without standard get 0.
                Result.Append("[standard] [int] NOT NULL default 0,");
                Result.Append("CONSTRAINT [PK_preisgruppen] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Preise-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Preise with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Preise(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 9; preisdetails and konten share this threshold.
            if (dbversion < 9) // V9-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[preise]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[leistungid] [int] NOT NULL,");
                Result.Append("[preisgruppeid] [int] NOT NULL,");
                Result.Append("[arrangementid] [int] NOT NULL,");
                Result.Append("[anzpers] [int] NOT NULL,");
                Result.Append("[anznaechte] [int] NOT NULL,");
                Result.Append("[von] [date] NOT NULL,");
                Result.Append("[bis] [date] NOT NULL,");
                // betrag is a float, so an amount like 0.1 is held only approximately in binary.
                // Values read back can differ in the last digits from what was written.
                Result.Append("[betrag] [float] NOT NULL,");
                Result.Append("CONSTRAINT [PK_preise] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // One price row per combination of these eight columns. For example, mandantid 1,
                // leistungid 5, preisgruppeid 2, arrangementid 3, anzpers 2, von/bis for one
                // season and anznaechte 7 can exist once. A second row differing only in betrag is
                // rejected.
                Result.Append("CONSTRAINT [IX_preise] UNIQUE NONCLUSTERED ");
                Result.Append("(");
                Result.Append("[mandantid] ASC,");
                Result.Append("[leistungid] ASC,");
                Result.Append("[preisgruppeid] ASC,");
                Result.Append("[arrangementid] ASC,");
                Result.Append("[anzpers] ASC,");
                Result.Append("[von] ASC,");
                Result.Append("[bis] ASC,");
                Result.Append("[anznaechte] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Preisdetails-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Preisdetails with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Preisdetails(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 9) // V9-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[preisdetails]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                Result.Append("[preisid] [int] NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[betrag] [float] NOT NULL,");
                // konto holds a kontoid of the konten table by value. No foreign key is declared,
                // so an unknown account number is stored without complaint.
                Result.Append("[konto] [int] NOT NULL,");
                Result.Append("CONSTRAINT [PK_preisdetails] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
        /// <summary>
        /// The DDL-Statement for the Konten-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Konten with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Konten(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 9) // V9-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[konten]( ");
                // kontoid is the key but not an identity column, so the caller assigns account
                // numbers and each may appear only once.
                Result.Append("[kontoid] [int] NOT NULL, ");
                Result.Append("[bezeichnung] [varchar](255) NOT NULL,");
                Result.Append("[kontengruppe] [varchar](255) NOT NULL,");
                Result.Append("[steuersatz] [float] NOT NULL,");
                Result.Append("CONSTRAINT [PK_konten] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[kontoid] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Belegungen-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Belegungen with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Belegungen(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            // Built only while dbversion is below 10; event shares this threshold.
            if (dbversion < 10) // V10-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[belegungen]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[mandantid] [int] NOT NULL,");
                Result.Append("[leistungid] [int] NOT NULL,");
                Result.Append("[leistungseinheitid] [int] NOT NULL,");
                // von and bis are datetime and keep the time of day, unlike preise.von and
                // preise.bis, which are date only.
                Result.Append("[von] [datetime] NOT NULL,");
                Result.Append("[bis] [datetime] NOT NULL,");
                Result.Append("[info] [varchar](255) NOT NULL,");
                Result.Append("[buchungskanal] [int] NOT NULL,");
                Result.Append("[lastchange] [datetime] NOT NULL,");
                Result.Append("[lastchangeuser] [int] NOT NULL,");
                // These defaults are declared inline but with explicit names, so they can be
                // dropped by name, just like the DF_users_* defaults added by ALTER TABLE.
                Result.Append("[status] [int] NOT NULL CONSTRAINT [DF_belegungen_status]  DEFAULT ((0)),");
                Result.Append("[reservierung] [int] NOT NULL CONSTRAINT [DF_belegungen_reservierung]  DEFAULT ((0)),");
                Result.Append("[checkedin] [int] NOT NULL CONSTRAINT [DF_belegungen_checkedin]  DEFAULT ((0)),");
                Result.Append("[checkedout] [int] NOT NULL CONSTRAINT [DF_belegungen_checkedout]  DEFAULT ((0)),");
                Result.Append("[abgerechnet] [int] NOT NULL CONSTRAINT [DF_belegungen_abgerechnet]  DEFAULT ((0)),");
                // externalid is the only nullable column in this table, so rows without an
                // external reference store NULL there.
                Result.Append("[externalid] [varchar](50) NULL,");
                Result.Append("CONSTRAINT [PK_belegungen] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }

        /// <summary>
        /// The DDL-Statement for the Event-Table to create it.
        /// This DDL-Statement version check is different to the others, because it depends on live-system-installations.
        /// </summary>
        /// <param name="dbversion">The runtime-Version of the database via the function checkDBVersion.</param>
        /// <param name="sDbName">The name of the Database. This is optional. You can pass an Empty string,
        /// if you want to use inside the database.</param>
        /// <returns>The DDL-Statement to create the table Event with dbo-Schema, or an empty string if talbe exists.</returns>
        public static string getTabDef_Event(int dbversion, string sDbName)
        {
            StringBuilder Result = new StringBuilder();

            if (dbversion < 10) // V10-Release
            {
                Result.Append("USE [").Append(EscapeDbName(sDbName)).Append("] ");
                Result.Append("SET ANSI_NULLS ON ");
                Result.Append("SET QUOTED_IDENTIFIER ON ");
                Result.Append("CREATE TABLE [dbo].[event]( ");
                Result.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                Result.Append("[bezeichnung] [varchar](100) NOT NULL,");
                Result.Append("[lastchange] [datetime] NOT NULL,");
                Result.Append("[lastchangeuserid] [int] NOT NULL,");
                Result.Append("[status] [int] NOT NULL CONSTRAINT [DF_event_status]  DEFAULT ((0)),");
                // The key is named PK_events although the table is named event. Dropping or
                // altering the key must use PK_events.
                Result.Append("CONSTRAINT [PK_events] PRIMARY KEY CLUSTERED ");
                Result.Append("(");
                Result.Append("[id] ASC");
                Result.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                Result.Append(") ON [PRIMARY]");
            }
            return Result.ToString();
        }
    }
}
