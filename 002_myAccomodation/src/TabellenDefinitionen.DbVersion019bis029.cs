/*
 * Builds T-SQL batches that bring a SQL Server database's schema up from an older version number.
 * Each public static method takes the database's current schema version and its name. When that
 * version is below the method's own threshold (between 19 and 29), the method returns a batch that
 * switches to that database with USE, sets ANSI_NULLS and QUOTED_IDENTIFIER, and then either
 * creates one table or adds one column; otherwise it returns an empty string. The methods keep no
 * state, and the only thing they share is the private helper that escapes the database name.
 * Building a string runs nothing, so the caller picks what to execute and in what order, and a
 * batch that creates a table has to run before any batch that alters it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using DatabaseHandling;


namespace myAccomodation
{
    /// <summary>
    /// Beinhaltet die Struktur-SQL-Statements aller Tabellen
    /// </summary>
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Doubles every closing bracket so the name stays one delimited identifier inside "[...]".
        /// For example, a name a]b becomes a]]b, which SQL Server reads back as a]b. A null name
        /// returns null, and the string concatenation in the callers treats null as empty, so the
        /// USE line then reads "USE [] ".
        /// </summary>
        private static string escapeBracketName(string sName)
        {
            return sName == null ? null : sName.Replace("]", "]]");
        }

        #region angebotpos

        /// <summary>
        /// Returns the CREATE TABLE batch for [dbo].[angebotpos] when dbversion is below 19, and an
        /// empty string otherwise. For example, 18 yields the full batch, while 19 or any higher
        /// number yields "", meaning there is nothing to run for that version.
        /// </summary>
        public static string getTabDef_Angebotpos(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();
            
            // The comparison is strict, so a database that reports exactly 19 gets nothing from
            // this method. Every method in this file uses the same below-threshold pattern with
            // its own number.
            if (dbversion < 19)
            {
                // The USE prefix makes the rest of the batch run against sDbName, whatever
                // database the connection started in. No separators are added between the appended
                // pieces, so each piece relies on its own trailing space or its closing bracket or
                // parenthesis to keep tokens apart.
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                // Both SET options come before CREATE TABLE in the same batch, so the table is
                // created while they are in effect.
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[angebotpos]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[angebotid] [int] NOT NULL,");
                sql.Append("[leistungid] [int] NOT NULL,");
                sql.Append("[anzpers] [int] NOT NULL,");
                sql.Append("[arrangementid] [int] NOT NULL,");
                sql.Append("[preisgruppe] [int] NOT NULL,");
                sql.Append("[tagespreis] [float] NOT NULL,");
                sql.Append("[gesamtpreis] [float] NOT NULL,");
                sql.Append("[fvabgabe] [float] NOT NULL,");
                sql.Append("[anznaechte] [int] NOT NULL,");
                sql.Append("[von] [date] NOT NULL,");
                sql.Append("[bis] [date] NOT NULL,");
                // logieid and manuellerpreis get inline, unnamed defaults of 0, so an insert may
                // leave them out. status instead gets a named default constraint added after the
                // table exists.
                sql.Append("[logieid] [int] NOT NULL default 0,");
                sql.Append("[manuellerpreis] [int] NOT NULL default 0,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_angebotpos] PRIMARY KEY CLUSTERED ");
                // The clustered primary key on the identity column orders the rows by id. The
                // final ON [PRIMARY] places the table in the PRIMARY filegroup, and the ALTER
                // TABLE that follows is appended directly after that closing bracket.
                sql.Append("([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // The named default makes status 0 whenever an insert omits it. It has to come
                // after CREATE TABLE in the batch because it refers to the new table.
                sql.Append("ALTER TABLE [dbo].[angebotpos] ADD  CONSTRAINT [DF_angebotpos_status]  DEFAULT ((0)) FOR [status]");
            }
            
            // If the version check skipped the block, the builder is still empty, so the result is
            // "" rather than null.
            return sql.ToString();
        }
        #endregion

        #region rechnungen

        /// <summary>
        /// Returns the CREATE batch for [dbo].[rechkopf] when dbversion is below 20. The three
        /// methods after it use the same threshold, so a database at 19 or lower gets four batches
        /// from this region, while one at 20 or higher gets four empty strings.
        /// </summary>
        public static string getTabDef_Rechkopf(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();
            
            if (dbversion < 20)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[rechkopf](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[rechnr] [int] NOT NULL,");
                sql.Append("[ausfertigung] [int] NOT NULL,");
                sql.Append("[rechjahr] [int] NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[bruttobetrag] [float] NOT NULL,");
                sql.Append("[nettobetrag] [float] NOT NULL,");
                sql.Append("[mwstbetrag1] [float] NOT NULL,");
                sql.Append("[mwstsatz1] [float] NOT NULL,");
                sql.Append("[mwstbetrag2] [float] NOT NULL,");
                sql.Append("[mwstsatz2] [float] NOT NULL,");
                sql.Append("[mwstbetrag3] [float] NOT NULL,");
                sql.Append("[mwstsatz3] [float] NOT NULL,");
                sql.Append("[gastid] [int] NOT NULL,");
                sql.Append("[anredeid] [int] NOT NULL,");
                sql.Append("[anrede] [varchar](50) NULL,");
                sql.Append("[firma] [varchar](100) NOT NULL,");
                sql.Append("[vorname] [varchar](100) NOT NULL,");
                sql.Append("[nachname] [varchar](100) NOT NULL,");
                sql.Append("[strasse] [varchar](100) NOT NULL,");
                sql.Append("[plz] [varchar](10) NOT NULL,");
                sql.Append("[ort] [varchar](100) NOT NULL,");
                sql.Append("[landid] [int] NOT NULL,");
                sql.Append("[staatsangehid] [int] NOT NULL,");
                sql.Append("[telefon] [varchar](50) NULL,");
                sql.Append("[telefonalt] [varchar](50) NULL,");
                sql.Append("[mobil] [varchar](50) NULL,");
                sql.Append("[telefax] [varchar](50) NULL,");
                sql.Append("[email] [varchar](255) NULL,");
                // besonderheit and, further down, stornogrund use the legacy text type. That is
                // why the table definition ends with a TEXTIMAGE_ON clause.
                sql.Append("[besonderheit] [text] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("[storniert] [datetime] NOT NULL,");
                sql.Append("[stornogrund] [text] NOT NULL,");
                sql.Append("[stornouser] [int] NOT NULL,");
                sql.Append("[hash] [varchar](50) NOT NULL,");
                // The trailing comma is needed because a second table constraint follows inside
                // the same CREATE TABLE parentheses.
                sql.Append("CONSTRAINT [PK_rechkopf] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                // The unique constraint covers the combination of rechnr, rechjahr and
                // ausfertigung. For example, rows with the values (5, 1, 1) and (5, 1, 2) can both
                // exist, but a second insert of (5, 1, 1) fails with a duplicate-key error.
                sql.Append("CONSTRAINT [IX_rechkopf_1] UNIQUE NONCLUSTERED ([rechnr] ASC, [rechjahr] ASC, [ausfertigung] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // This closes the column list. TEXTIMAGE_ON [PRIMARY] puts the data of the text
                // columns in the PRIMARY filegroup together with the table.
                sql.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                // Only mandantid, gastid and status receive defaults of 0. Every other NOT NULL
                // column in this table has no default, so each insert must supply a value for it.
                sql.Append("ALTER TABLE [dbo].[rechkopf] ADD  CONSTRAINT [DF_rechkopf_mandantid]  DEFAULT ((0)) FOR [mandantid]");
                sql.Append("ALTER TABLE [dbo].[rechkopf] ADD  CONSTRAINT [DF_rechkopf_gastid]  DEFAULT ((0)) FOR [gastid]");
                sql.Append("ALTER TABLE [dbo].[rechkopf] ADD  CONSTRAINT [DF_rechkopf_status]  DEFAULT ((0)) FOR [status]");                
            }
            return sql.ToString();
        }

        /// <summary>
        /// Returns the CREATE batch for [dbo].[rechkopf_historie] when dbversion is below 20. It
        /// holds the same columns as rechkopf, preceded by histid, histsave and histsaveuser, and
        /// its key is histid rather than id.
        /// </summary>
        public static string getTabDef_Rechkopf_Historie(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();
            
            if (dbversion < 20)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[rechkopf_historie](");
                sql.Append("[histid] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[histsave] [datetime] NOT NULL,");
                sql.Append("[histsaveuser] [int] NOT NULL,");
                // Here id is a plain int, neither identity nor unique, so the same id can appear
                // in any number of history rows.
                sql.Append("[id] [int] NOT NULL,");
                sql.Append("[rechnr] [int] NOT NULL,");
                sql.Append("[ausfertigung] [int] NOT NULL,");
                sql.Append("[rechjahr] [int] NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[bruttobetrag] [float] NOT NULL,");
                sql.Append("[nettobetrag] [float] NOT NULL,");
                sql.Append("[mwstbetrag1] [float] NOT NULL,");
                sql.Append("[mwstsatz1] [float] NOT NULL,");
                sql.Append("[mwstbetrag2] [float] NOT NULL,");
                sql.Append("[mwstsatz2] [float] NOT NULL,");
                sql.Append("[mwstbetrag3] [float] NOT NULL,");
                sql.Append("[mwstsatz3] [float] NOT NULL,");
                sql.Append("[gastid] [int] NOT NULL,");
                sql.Append("[anredeid] [int] NOT NULL,");
                sql.Append("[anrede] [varchar](50) NULL,");
                sql.Append("[firma] [varchar](100) NOT NULL,");
                sql.Append("[vorname] [varchar](100) NOT NULL,");
                sql.Append("[nachname] [varchar](100) NOT NULL,");
                sql.Append("[strasse] [varchar](100) NOT NULL,");
                sql.Append("[plz] [varchar](10) NOT NULL,");
                sql.Append("[ort] [varchar](100) NOT NULL,");
                sql.Append("[landid] [int] NOT NULL,");
                sql.Append("[staatsangehid] [int] NOT NULL,");
                sql.Append("[telefon] [varchar](50) NULL,");
                sql.Append("[telefonalt] [varchar](50) NULL,");
                sql.Append("[mobil] [varchar](50) NULL,");
                sql.Append("[telefax] [varchar](50) NULL,");
                sql.Append("[email] [varchar](255) NULL,");
                sql.Append("[besonderheit] [text] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("[storniert] [datetime] NOT NULL,");
                sql.Append("[stornogrund] [text] NOT NULL,");
                sql.Append("[stornouser] [int] NOT NULL,");
                sql.Append("[hash] [varchar](50) NOT NULL,");
                // Unlike rechkopf, this table has only the primary key on histid. Repeated copies
                // of the same rechnr, rechjahr and ausfertigung are therefore accepted.
                sql.Append("CONSTRAINT [PK_rechkopf_historie] PRIMARY KEY CLUSTERED ([histid] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                // id defaults to 0 when an insert omits it. mandantid, gastid and status also
                // default to 0 in the lines that follow.
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD  CONSTRAINT [DF_rechkopf_historie_id]  DEFAULT ((0)) FOR [id]");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD  CONSTRAINT [DF_rechkopf_historie_mandantid]  DEFAULT ((0)) FOR [mandantid]");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD  CONSTRAINT [DF_rechkopf_historie_gastid]  DEFAULT ((0)) FOR [gastid]");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD  CONSTRAINT [DF_rechkopf_historie_status]  DEFAULT ((0)) FOR [status]");
            }            

            return sql.ToString();
        }
        /// <summary>
        /// Returns the CREATE batch for [dbo].[rechpos] when dbversion is below 20, alongside the
        /// other tables in this region.
        /// </summary>
        public static string getTabDef_Rechpos(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 20)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[rechpos](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // rechkopfid is declared as a plain int with no foreign key in this batch. The
                // database itself does not tie it to a row in rechkopf.
                sql.Append("[rechkopfid] [int] NOT NULL,");
                sql.Append("[posnr] [int] NOT NULL,");
                sql.Append("[menge] [float] NOT NULL,");
                sql.Append("[posart] [varchar](100) NOT NULL,");
                sql.Append("[postext1] [varchar](255) NOT NULL,");
                sql.Append("[postext2] [varchar](255) NOT NULL,");
                sql.Append("[postext3] [varchar](255) NOT NULL,");
                sql.Append("[ebrutto] [float] NOT NULL,");
                sql.Append("[gbrutto] [float] NOT NULL,");
                sql.Append("[mwstsatz] [float] NOT NULL,");
                sql.Append("[mwstbetrag] [float] NOT NULL,");
                sql.Append("[referenz] [varchar](50) NOT NULL,");
                sql.Append("[referenzid] [int] NOT NULL,");
                sql.Append("[referenz2] [varchar](50) NOT NULL,");
                sql.Append("[referenzid2] [int] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("[storniert] [datetime] NOT NULL,");
                sql.Append("[stornogrund] [text] NOT NULL,");
                sql.Append("[stornouser] [int] NOT NULL,");
                sql.Append("[hash] [varchar](50) NOT NULL,");
                sql.Append("CONSTRAINT [PK_rechpos] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // status is the only column here with a default. Every other NOT NULL column must
                // be given a value on insert.
                sql.Append("ALTER TABLE [dbo].[rechpos] ADD  CONSTRAINT [DF_rechpos_status]  DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Returns the CREATE batch for [dbo].[rechpos_historie] when dbversion is below 20. It has
        /// the rechpos columns plus the three hist columns, and its key is the identity column
        /// histid.
        /// </summary>
        public static string getTabDef_Rechpos_Historie(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 20)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[rechpos_historie](");
                sql.Append("[histid] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[histsave] [datetime] NOT NULL,");
                sql.Append("[histsaveuser] [int] NOT NULL,");
                // As in the other history table, id is not unique here, so one rechpos row can
                // have many saved copies.
                sql.Append("[id] [int] NOT NULL,");
                sql.Append("[rechkopfid] [int] NOT NULL,");
                sql.Append("[posnr] [int] NOT NULL,");
                sql.Append("[menge] [float] NOT NULL,");
                sql.Append("[posart] [varchar](100) NOT NULL,");
                sql.Append("[postext1] [varchar](255) NOT NULL,");
                sql.Append("[postext2] [varchar](255) NOT NULL,");
                sql.Append("[postext3] [varchar](255) NOT NULL,");
                sql.Append("[ebrutto] [float] NOT NULL,");
                sql.Append("[gbrutto] [float] NOT NULL,");
                sql.Append("[mwstsatz] [float] NOT NULL,");
                sql.Append("[mwstbetrag] [float] NOT NULL,");
                sql.Append("[referenz] [varchar](50) NOT NULL,");
                sql.Append("[referenzid] [int] NOT NULL,");
                sql.Append("[referenz2] [varchar](50) NOT NULL,");
                sql.Append("[referenzid2] [int] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("[storniert] [datetime] NOT NULL,");
                sql.Append("[stornogrund] [text] NOT NULL,");
                sql.Append("[stornouser] [int] NOT NULL,");
                sql.Append("[hash] [varchar](50) NOT NULL,");
                sql.Append("CONSTRAINT [PK_rechpos_historie] PRIMARY KEY CLUSTERED ([histid] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // id and status default to 0. The remaining NOT NULL columns have to be supplied
                // on insert.
                sql.Append("ALTER TABLE [dbo].[rechpos_historie] ADD  CONSTRAINT [DF_rechpos_historie_id]  DEFAULT ((0)) FOR [id]");
                sql.Append("ALTER TABLE [dbo].[rechpos_historie] ADD  CONSTRAINT [DF_rechpos_historie_status] DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }
        #endregion

        #region buchpos_preisdetails
        /// <summary>
        /// Returns the CREATE batch for [dbo].[buchungpos_preisdetails] when dbversion is below 21,
        /// and "" for 21 or higher.
        /// </summary>
        public static string getTabDef_Buchungpos_Preisdetails(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 21)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[buchungpos_preisdetails](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // buchposid and preisid are plain int columns, with no foreign keys declared in
                // this batch.
                sql.Append("[buchposid] [int] NOT NULL,");
                sql.Append("[preisid] [int] NOT NULL,");
                sql.Append("[brutto] [float] NOT NULL,");
                sql.Append("[konto] [int] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_buchungpos_preisdetails] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // Only status defaults to 0. The rekopfid column is not part of this definition
                // and is added separately by getTabDef_Buchungpos_Preisdetails_Change1.
                sql.Append("ALTER TABLE [dbo].[buchungpos_preisdetails] ADD  CONSTRAINT [DF_buchungpos_preisdetails_status] DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }
        #endregion

        #region buchpos_preise

        /// <summary>
        /// Returns the CREATE batch for [dbo].[buchungpos_preise] when dbversion is below 22. For
        /// example, a database at 21 gets this batch but nothing from
        /// getTabDef_Buchungpos_Preisdetails.
        /// </summary>
        public static string getTabDef_Buchungpos_Preise(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 22)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[buchungpos_preise](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[buchposid] [int] NOT NULL,");
                sql.Append("[preisid] [int] NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[leistungid] [int] NOT NULL,");
                sql.Append("[preisgruppeid] [int] NOT NULL,");
                sql.Append("[arrangementid] [int] NOT NULL,");
                sql.Append("[anzpers] [int] NOT NULL,");
                sql.Append("[anznaechte] [int] NOT NULL,");
                sql.Append("[betrag] [float] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_buchungpos_preise] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // status defaults to 0. All other NOT NULL columns, including betrag, must be
                // supplied on insert.
                sql.Append("ALTER TABLE [dbo].[buchungpos_preise] ADD  CONSTRAINT [DF_buchungpos_preise_status] DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }
        #endregion

        #region zusatzleistungsbereiche

        /// <summary>
        /// Returns the CREATE batch for [dbo].[zusatzleistung_bereiche] when dbversion is below 23.
        /// getTabDef_Preiseinheiten and getTabDef_Zusatzleistungen share this threshold, so the
        /// three batches come back together.
        /// </summary>
        public static string getTabDef_ZLBereiche(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 23)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[zusatzleistung_bereiche](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // bezeichnung is limited to 50 characters in this table. An insert with a longer
                // value fails with a truncation error unless ANSI_WARNINGS is off.
                sql.Append("[bezeichnung] [varchar] (50) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_zusatzleistung_bereiche] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                sql.Append("ALTER TABLE [dbo].[zusatzleistung_bereiche] ADD  CONSTRAINT [DF_zusatzleistung_bereiche_status] DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }
        #endregion

        #region preiseinheiten
        /// <summary>
        /// Returns the CREATE batch for [dbo].[preiseinheiten] when dbversion is below 23. Here
        /// bezeichnung is limited to 20 characters.
        /// </summary>
        public static string getTabDef_Preiseinheiten(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 23)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[preiseinheiten](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[bezeichnung] [varchar] (20) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_preiseinheiten] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                sql.Append("ALTER TABLE [dbo].[preiseinheiten] ADD  CONSTRAINT [DF_preiseinheiten_status] DEFAULT ((0)) FOR [status]");
            }
            return sql.ToString();
        }
        #endregion

        #region zusatzleistungen

        /// <summary>
        /// Returns the CREATE batch for [dbo].[zusatzleistungen] when dbversion is below 23.
        /// bereichid and preiseinheitid are plain int columns without declared foreign keys, even
        /// though the same threshold also creates the two tables whose names match them.
        /// </summary>
        public static string getTabDef_Zusatzleistungen(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 23)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[zusatzleistungen](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[bereichid] [int] NOT NULL,");
                sql.Append("[bezeichnung] [varchar] (255) NOT NULL,");
                sql.Append("[bezeichnung2] [varchar] (255) NOT NULL,");
                sql.Append("[bezeichnung3] [varchar] (255) NOT NULL,");
                // gueltigab and gueltigbis are datetime, unlike the date columns in angebotpos and
                // saisonzeitraeume, so they also keep a time of day.
                sql.Append("[gueltigab] [datetime] NOT NULL,");
                sql.Append("[gueltigbis] [datetime] NOT NULL,");
                sql.Append("[bruttopreis] [float] NOT NULL,");
                sql.Append("[preiseinheitid] [int] NOT NULL,");
                sql.Append("[kontoid] [int] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_zusatzleistungen] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
                // Only status and mandantid default to 0. The three bezeichnung columns, the date
                // range, bruttopreis and the two ids must be supplied on insert.
                sql.Append("ALTER TABLE [dbo].[zusatzleistungen] ADD  CONSTRAINT [DF_zusatzleistungen_status] DEFAULT ((0)) FOR [status]");
                sql.Append("ALTER TABLE [dbo].[zusatzleistungen] ADD  CONSTRAINT [DF_zusatzleistungen_mandantid] DEFAULT ((0)) FOR [mandantid]");
            }
            return sql.ToString();
        }
        #endregion

        #region sequenzen

        /// <summary>
        /// Returns the CREATE batch for [dbo].[seq] when dbversion is below 24. Unlike most tables
        /// in this file, it gets no ALTER TABLE default, so inserts must supply every column except
        /// the identity id, including status.
        /// </summary>
        public static string getTabDef_Seq(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 24)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[seq](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                // seqname is limited to 20 characters, and no unique constraint is declared on it
                // or on the pair mandantid and seqname.
                sql.Append("[seqname] [varchar] (20) NOT NULL,");
                sql.Append("[nr] [int] NOT NULL,");
                sql.Append("[locked] [int] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_seq] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            }

            return sql.ToString();
        }

        #endregion

        #region saisonen
        /// <summary>
        /// Returns the CREATE batch for [dbo].[saisonen] when dbversion is below 26. No method in
        /// this file checks against 25, so a database at 24 and one at 25 get identical results
        /// from every method here: seq is empty and the season tables are created.
        /// </summary>
        public static string getTabDef_Saisonen(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();
            
            if (dbversion < 26)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[saisonen](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[bezeichnung] [varchar] (100) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                // This batch ends at the CREATE TABLE and adds no default constraint, so status
                // must be given on every insert.
                sql.Append("CONSTRAINT [PK_saisonen] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            }

            return sql.ToString();
        }
        #endregion

        #region saisonzeitraeume

        /// <summary>
        /// Returns the CREATE batch for [dbo].[saisonzeitraeume] when dbversion is below 26, at the
        /// same threshold as getTabDef_Saisonen.
        /// </summary>
        public static string getTabDef_Saisonzeitraeume(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 26)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[saisonzeitraeume](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[saisonid] [int] NOT NULL,");
                // von and bis are date columns with no time part, and no check constraint orders
                // them.
                sql.Append("[von] [date] NOT NULL,");
                sql.Append("[bis] [date] NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_saisonzeitraeume] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            }

            return sql.ToString();
        }
        #endregion

        #region buchpos_preisdetails_change1

        /// <summary>
        /// Returns an ALTER batch that adds rekopfid to [dbo].[buchungpos_preisdetails] when
        /// dbversion is below 27. The table must already exist. For a database below 21,
        /// getTabDef_Buchungpos_Preisdetails also returns its CREATE batch, and that batch has to
        /// run before this one.
        /// </summary>
        public static string getTabDef_Buchungpos_Preisdetails_Change1(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 27)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[buchungpos_preisdetails] ");
                // Because the column is NOT NULL with a default of 0, every row already in the
                // table receives 0. Running the same ALTER a second time fails, because the column
                // already exists.
                sql.Append("ADD rekopfid [int] not null default 0");
            }

            return sql.ToString();
        }

        #endregion

        #region fehlerjournal

        /// <summary>
        /// Returns the CREATE batch for [dbo].[fehlerjournal] when dbversion is below 28, and ""
        /// for 28 or higher.
        /// </summary>
        public static string getTabDef_Fehlerjournal(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 28)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[fehlerjournal](");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[modul] [varchar] (50) NOT NULL,");
                sql.Append("[typ] [varchar] (50) NOT NULL,");
                // meldung holds at most 255 characters, and no column in this table has a default,
                // so each insert must supply all of them except id.
                sql.Append("[meldung] [varchar] (255) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL,");
                sql.Append("CONSTRAINT [PK_fehlerjournal] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            }

            return sql.ToString();
        }
        #endregion

        #region gastdaten_change1
        /// <summary>
        /// Returns an ALTER batch that adds geburtsdatum to [dbo].[gastdaten] when dbversion is
        /// below 29. No method in this file creates gastdaten, so that table must already exist
        /// when the batch runs.
        /// </summary>
        public static string getTabDef_Gastdaten_Change1(int dbversion, string sDbName)
        {
            StringBuilder sql = new StringBuilder();

            if (dbversion < 29)
            {
                sql.Append("USE [" + escapeBracketName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[gastdaten] ");
                // The column is nullable with a default of NULL, so existing rows, and any insert
                // that omits it, hold NULL.
                sql.Append("ADD geburtsdatum [date] default NULL");
            }

            // At version 29 or higher this returns "", as every other method in this file does for
            // versions at or above its own threshold.
            return sql.ToString();
        }
        #endregion
    }
}
