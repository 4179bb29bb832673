/*
 * Builds T-SQL schema scripts for database versions 99 to 117, with one static method per table,
 * view or column change. Every method takes the database's current version and name, and returns a
 * script only while that version is below the method's own threshold. Once the threshold is
 * reached it returns an empty string, so asking again for an updated database yields nothing to
 * run. Scripts that create a table first switch to the named database through quoteDbName and set
 * two session options, then append the table body, primary key and indexes as one space-joined
 * batch without semicolons. Later changes alter tables made by earlier ones, so a database several
 * versions behind needs the scripts run in ascending threshold order.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Returns the create script for otaTomasBuchungen: the table, its clustered key on id and
        /// seven single-column indexes. The table starts empty, so every insert must supply each
        /// NOT NULL column that has no default.
        /// </summary>
        static public string getTabDef_OtaTomasBuchungen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            // Example: dbversion 98 passes 98 < 99 and the builder fills with the script; 99, 110
            // or 117 skip the block and leave the builder empty.
            if (dbversion < 99)
            {
                // quoteDbName's result is wrapped in square brackets, so the name is read as a
                // delimited identifier and the statements that follow run in that database instead
                // of the connection's current one.
                sb.Append("USE ["+ quoteDbName(sDbName) + "] ");
                // Both options are session settings applied before CREATE TABLE; with ANSI_NULLS
                // ON a comparison against NULL yields unknown instead of true, and
                // QUOTED_IDENTIFIER ON lets double quotes delimit identifiers.
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[otaTomasBuchungen]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[buchungid] [int] NOT NULL,");
                sb.Append("[belegungid] [int] NOT NULL,");
                sb.Append("[leistungid] [int] NOT NULL,");
                sb.Append("[residValue] [varchar](20) NOT NULL,");
                sb.Append("[residDate] datetime NOT NULL,");
                sb.Append("[residContext] varchar(100) NOT NULL,");
                sb.Append("[residSource] [varchar](20) NOT NULL,");
                sb.Append("[anrede] [varchar](20) NOT NULL,");
                sb.Append("[vorname] [varchar](100) NOT NULL,");
                sb.Append("[nachname] [varchar](100) NOT NULL,");
                sb.Append("[strasse] [varchar](100) NOT NULL,");
                sb.Append("[plz] [varchar](20) NOT NULL,");
                sb.Append("[ort] [varchar](100) NOT NULL,");
                sb.Append("[landcode] [varchar](2) NOT NULL,");
                sb.Append("[email] [varchar](255) NOT NULL,");
                sb.Append("[kommentar] [text] NOT NULL,");
                sb.Append("[hotelcode] [varchar](20) NOT NULL,");
                sb.Append("[brandcode] [varchar](50) NOT NULL,");
                sb.Append("[brandname] [varchar](255) NOT NULL,");
                sb.Append("[description] [varchar](255) NOT NULL,");
                // start and ende are date columns without a time part, while buchungsdatum,
                // stornodatum and lastchange further down are datetime.
                sb.Append("[start] [date] NOT NULL,");
                sb.Append("[ende] [date] NOT NULL,");
                sb.Append("[invcode] [varchar](50) NOT NULL,");
                sb.Append("[rate] [varchar](50) NOT NULL, ");
                sb.Append("[ratecat] [varchar](50) NOT NULL, ");
                sb.Append("[anzahlLeistungen] [int] NOT NULL,");
                sb.Append("[betrag] [float] NOT NULL,");
                sb.Append("[waehrung] [varchar](5) NOT NULL, ");
                // status and status4show become 0 when an insert leaves them out, while
                // status4work has no default and must always be given. The three datetime columns
                // at the end have no NOT NULL and so accept NULL.
                sb.Append("[status] [int] NOT NULL default 0,");
                sb.Append("[status4work] [int] NOT NULL,");
                sb.Append("[status4show] [int] NOT NULL default 0,");
                sb.Append("[buchungsdatum] [datetime],");
                sb.Append("[stornodatum] [datetime],");
                sb.Append("[lastchange] [datetime],");
                // IDENTITY(1,1) numbers rows 1, 2, 3 and so on, and the clustered key orders rows
                // by that id. IGNORE_DUP_KEY = OFF makes an insert with an existing id fail as a
                // whole instead of skipping the row.
                sb.Append("CONSTRAINT [PK_OtaTomasBuchungen] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                // No space follows the closing bracket, but in T-SQL the bracket already ends the
                // token, so the next CREATE INDEX still parses as a new statement.
                sb.Append(") ON [PRIMARY]");

                // Index names only have to be unique within their table, so KEY_mandantid here
                // does not clash with the same name on the other tables. These indexes are
                // non-unique, so repeated mandantid or buchungid values are allowed.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasBuchungen] (mandantid) ");
                sb.Append("CREATE INDEX KEY_buchungid ON [dbo].[otaTomasBuchungen] (buchungid) ");
                sb.Append("CREATE INDEX KEY_residValue ON [dbo].[otaTomasBuchungen] (residValue) ");
                sb.Append("CREATE INDEX KEY_invcode ON [dbo].[otaTomasBuchungen] (invcode) ");
                sb.Append("CREATE INDEX KEY_hotelcode ON [dbo].[otaTomasBuchungen] (hotelcode) ");
                sb.Append("CREATE INDEX KEY_belegungid ON [dbo].[otaTomasBuchungen] (belegungid) ");
                sb.Append("CREATE INDEX KEY_leistungid ON [dbo].[otaTomasBuchungen] (leistungid) ");
            }
            // The return sits outside the if, so the result is never null: it is either the full
            // script or an empty string.
            return sb.ToString();
        }

        /// <summary>
        /// Creates otaTomasPersons under the same version-99 gate as otaTomasBuchungen, with an
        /// identity key and a single index on mandantid; at version 99 or above it returns an empty
        /// string.
        /// </summary>
        static public string getTabDef_OtaTomasPersons(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 99)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[otaTomasPersons]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[parentid] [int] NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[personalter] [int] NOT NULL,");
                sb.Append("[anzpers] [int] NOT NULL,");
                // status becomes 0 for inserts that omit it; lastchange is the only column in this
                // table that accepts NULL.
                sb.Append("[status] [int] NOT NULL default 0,");
                sb.Append("[lastchange] [datetime],");
                sb.Append("CONSTRAINT [PK_OtaTomasPersons] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");

                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasPersons] (mandantid) ");
                
            }
            return sb.ToString();
        }

        /// <summary>
        /// Creates otaTomasServices under the version-99 gate. Besides the mandantid index it also
        /// indexes parentid, which otaTomasPersons does not.
        /// </summary>
        static public string getTabDef_OtaTomasServices(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 99)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[otaTomasServices]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[parentid] [int] NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[rphid] [int] NOT NULL,");
                sb.Append("[bezeichnung] [varchar](100) NOT NULL,");
                sb.Append("[berechnung] [varchar](100) NOT NULL,");
                sb.Append("[betrag] [float] NOT NULL,");
                sb.Append("[status] [int] NOT NULL default 0,");
                sb.Append("[lastchange] [datetime],");
                sb.Append("CONSTRAINT [PK_OtaTomasServices] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");

                // Both indexes come after the table's closing ") ON [PRIMARY]", so the table
                // already exists when they are built in the same batch.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasServices] (mandantid) ");
                sb.Append("CREATE INDEX KEY_parentid ON [dbo].[otaTomasServices] (parentid) ");

            }
            return sb.ToString();
        }




        /// <summary>
        /// For databases below version 100, adds the column letzteabholung to otaTomasHotelIDs. The
        /// ALTER only succeeds when that table already exists in the target database.
        /// </summary>
        static public string getTabDef_OtaTomasHotelIDs_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 100)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[otaTomasHotelIDs] ");
                // With default null, rows already in the table receive NULL, and later inserts
                // that omit the column also get NULL.
                sb.Append("ADD letzteabholung [datetime] default null");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Creates angebotpos_zusatzleistungen for databases below version 101. Every column here
        /// is NOT NULL; unlike in the otaTomas tables, that includes lastchange.
        /// </summary>
        static public string getTabDef_Angebotpos_Zusatzleistungen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 101)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[angebotpos_zusatzleistungen]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[angebotid] [int] NOT NULL, ");
                sb.Append("[von] [date] NOT NULL, ");
                sb.Append("[bis] [date] NOT NULL, ");
                sb.Append("[zusatzleistungid] [int] NOT NULL, ");
                sb.Append("[beschreibung1] [varchar](255) NOT NULL, ");
                sb.Append("[beschreibung2] [varchar](255) NOT NULL, ");
                sb.Append("[preiseinheitid] [int] NOT NULL, ");
                sb.Append("[kontoid] [int] NOT NULL, ");
                sb.Append("[anzahl] [int] NOT NULL, ");
                sb.Append("[epreis] [float] NOT NULL, ");
                sb.Append("[gpreis] [float] NOT NULL, ");
                sb.Append("[manuellerpreis] [bit] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_angebotpos_zusatzleistungen] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                // The two defaults are added as named constraints after the table exists. They
                // fill angebotid and zusatzleistungid with 0 only when an insert leaves those
                // columns out, and their names let a later ALTER TABLE ... DROP CONSTRAINT refer
                // to them.
                sb.Append("ALTER TABLE [dbo].[angebotpos_zusatzleistungen] ADD  CONSTRAINT [DF_angebotpos_zusatzleistungen_zusatzleistungid]  DEFAULT ((0)) FOR [zusatzleistungid] ");
                sb.Append("ALTER TABLE [dbo].[angebotpos_zusatzleistungen] ADD  CONSTRAINT [DF_angebotpos_zusatzleistungen_angebotid]  DEFAULT ((0)) FOR [angebotid] ");
            }
            return sb.ToString();
        }

        
        /// <summary>
        /// For databases below version 104, adds laenge and breite to leistungseinheit as two
        /// separate ALTER TABLE statements. Both are NOT NULL with default 0, so SQL Server fills
        /// existing rows with 0, which allows a NOT NULL column to be added to a table that already
        /// holds data.
        /// </summary>
        static public string getTabDef_Leistungseinheit_Change3(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 104)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                sb.Append("ADD laenge [float] not null default 0 ");
                sb.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                sb.Append("ADD breite [float] not null default 0 ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns a CREATE VIEW statement for databases below version 107. SQL Server requires
        /// CREATE VIEW to be the first statement in its batch, so this script has no USE or SET
        /// prefix and the view is created in the database the executing connection is using. It
        /// reads buchungpos_zusatzleistungen, so that table must already exist there.
        /// </summary>
        static public string getTabDef_CreateGeleisteteAnzahlungenView(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 107)
            {
                // The view exposes only buchungid and gpreis from rows with kontoid 9000 and
                // status 0. The same buchungid can appear in several of its rows.
                sb.Append("create view v_geleistete_anzahlungen(buchungid, gpreis) AS SELECT buchungid, gpreis FROM dbo.buchungpos_zusatzleistungen WHERE(kontoid=9000) AND(status = 0)");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Creates kontenSalden for databases below version 107. Its primary key is the pair
        /// (kontoid, mandantid), so the table holds at most one row per pair; with IGNORE_DUP_KEY
        /// OFF, a second insert for the same pair fails.
        /// </summary>
        static public string getTabDef_KontenSalden(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 107)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[kontenSalden]( ");
                sb.Append("[kontoid] [int] NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[abestand] [float] NOT NULL, ");
                sb.Append("[abdatum] [date] NOT NULL, ");
                sb.Append("[sbestand] [float] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_KontenSalden] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[kontoid] ASC, ");
                sb.Append("[mandantid] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Creates kontenSaldenBuchungen under the same version-107 gate as kontenSalden. Its key
        /// is an identity id instead of the pair, so any number of rows may share one kontoid and
        /// mandantid.
        /// </summary>
        static public string getTabDef_KontenSaldenBuchungen(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 107)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[kontenSaldenBuchungen]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[kontoid] [int] NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[datum] [date] NOT NULL, ");
                sb.Append("[betrag] [float] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_KontenSaldenBuchungen] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 108, adds bemerkung and hash to kontenSaldenBuchungen, and a
        /// hash column to both kontenSalden and kassbuch. A database at version 106 receives the
        /// version-107 CREATE scripts as well as this one, so those must run first or these ALTERs
        /// fail because the tables are missing.
        /// </summary>
        static public string getTabDef_KontenSaldenBuchungen_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 108)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[kontenSaldenBuchungen] ");
                // The new columns are NOT NULL with a default, so rows already present are filled
                // from that default instead of being left NULL.
                sb.Append("ADD bemerkung [varchar](255) not null default '' ");
                sb.Append("ALTER TABLE [dbo].[kontenSaldenBuchungen] ");
                sb.Append("ADD hash [varchar](50) not null default '' ");
                sb.Append("ALTER TABLE [dbo].[kontenSalden] ");
                sb.Append("ADD hash [varchar](50) not null default '' ");
                sb.Append("ALTER TABLE [dbo].[kassbuch] ");
                sb.Append("ADD hash [varchar](50) not null default '' ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 109, adds kassbuchid and buchposzusatzid to
        /// kontenSaldenBuchungen, both defaulting to 0, and indexes each one after the ALTER that
        /// adds it. Existing rows all get 0 in both columns, which the non-unique indexes accept.
        /// </summary>
        static public string getTabDef_KontenSaldenBuchungen_Change2(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 109)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[kontenSaldenBuchungen] ");
                sb.Append("ADD kassbuchid [int] not null default 0 ");
                sb.Append("ALTER TABLE [dbo].[kontenSaldenBuchungen] ");
                sb.Append("ADD buchposzusatzid [int] not null default 0 ");
                sb.Append("CREATE INDEX KEY_kassbuchid ON [dbo].[kontenSaldenBuchungen] (kassbuchid) ");
                sb.Append("CREATE INDEX KEY_buchposzusatzid ON [dbo].[kontenSaldenBuchungen] (buchposzusatzid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Creates tagesabschluss for databases below version 110, the same gate as
        /// tagesabschlussKonten and tagesabschlussStatistik. Its hash column is part of the CREATE
        /// TABLE itself, unlike on kontenSalden, where it is added by an ALTER.
        /// </summary>
        static public string getTabDef_Tagesabschluss(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 110)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[tagesabschluss]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[datum] [datetime] NOT NULL, ");
                sb.Append("[anfangBestandBar] [float] NOT NULL, ");
                sb.Append("[anfangBestandBarDatum] [datetime] NOT NULL, ");
                sb.Append("[sollBestandBar] [float] NOT NULL, ");
                sb.Append("[zaehlBestandBar] [float] NOT NULL, ");
                sb.Append("[differenzBar] [float] NOT NULL, ");
                sb.Append("[entnahmeBar] [float] NOT NULL, ");
                sb.Append("[neuBestandBar] [float] NOT NULL, ");
                sb.Append("[umsatzBar] [float] NOT NULL, ");
                sb.Append("[umsatzUnBar] [float] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[hash] [varchar](50) NOT NULL, ");
                sb.Append("CONSTRAINT [PK_Tagesabschluss] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[tagesabschluss] (mandantid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// tagesabschlussKonten holds tasabid as a plain int. The script declares no foreign key,
        /// so the database does not check tasabid against tagesabschluss ids. The indexes on
        /// mandantid and tasabid let lookups by either column use an index.
        /// </summary>
        static public string getTabDef_TagesabschlussKonten(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 110)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[tagesabschlussKonten]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[tasabid] [int] NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[kontoid] [int] NOT NULL, ");
                sb.Append("[anfangBestand] [float] NOT NULL, ");
                sb.Append("[anfangBestandDatum] [datetime] NOT NULL, ");
                sb.Append("[neuBestand] [float] NOT NULL, ");
                sb.Append("[umsatz] [float] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[hash] [varchar](50) NOT NULL, ");
                sb.Append("CONSTRAINT [PK_TagesabschlussKonten] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[tagesabschlussKonten] (mandantid) ");
                sb.Append("CREATE INDEX KEY_tasabid ON [dbo].[tagesabschlussKonten] (tasabid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// tagesabschlussStatistik has the same layout and gate, with a parameter text, a count and
        /// a float value per row, and is also indexed on mandantid and tasabid.
        /// </summary>
        static public string getTabDef_TagesabschlussStatistik(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 110)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[tagesabschlussStatistik]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[tasabid] [int] NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[parameter] [varchar](100) NOT NULL, ");
                sb.Append("[anzahl] [int] NOT NULL, ");
                sb.Append("[wert] [float] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuser] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[hash] [varchar](50) NOT NULL, ");
                sb.Append("CONSTRAINT [PK_TagesabschlussStatistik] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[tagesabschlussStatistik] (mandantid) ");
                sb.Append("CREATE INDEX KEY_tasabid ON [dbo].[tagesabschlussStatistik] (tasabid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 111, creates cleverreachLogin. kundennummer, benutzer and
        /// passwort accept NULL, while status, lastchange and lastchangeuserid do not. The UNIQUE
        /// index on mandantid allows at most one row per mandantid, so a second insert for the same
        /// mandantid fails.
        /// </summary>
        static public string getTabDef_CleverreachLogin(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 111)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[cleverreachLogin](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[kundennummer] [int] NULL, ");
                sb.Append("[benutzer] [varchar](50) NULL, ");
                sb.Append("[passwort] [varchar](50) NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_cleverreachLogin] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                sb.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[cleverreachLogin] (mandantid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 112, creates reiseveranstalter. Its id has no IDENTITY, so
        /// every insert must supply an id, and the primary key rejects a duplicate one; standard
        /// becomes 0 when omitted.
        /// </summary>
        static public string getTabDef_Reiseveranstalter(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 112)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[reiseveranstalter]( ");
                sb.Append("[id] [int] NOT NULL,");
                sb.Append("[bezeichnung] [varchar](50) NOT NULL,");
                sb.Append("[standard] [int] NOT NULL default 0,");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_Reiseveranstalter] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 113, adds reiseveranstalterid to buchungen with default 0
        /// and indexes it. No foreign key is declared, so existing rows hold 0 whether or not a
        /// reiseveranstalter row with id 0 exists.
        /// </summary>
        static public string getTabDef_Buchungen_Change2(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 113)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[buchungen] ");
                sb.Append("ADD reiseveranstalterid [int] not null default 0 ");
                sb.Append("CREATE INDEX KEY_reiseveranstalter ON [dbo].[buchungen] (reiseveranstalterid) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 114, creates selektion with the composite key (selkennung,
        /// gastid), so each gastid can appear once per selkennung. anzaufenthalte and istumsatz
        /// become 0 when an insert omits them.
        /// </summary>
        static public string getTabDef_Selektion(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 114)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[selektion]( ");
                sb.Append("[selkennung] [varchar](100) NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[anzaufenthalte] [int] NOT NULL default 0,");
                sb.Append("[istumsatz] [float] NOT NULL default 0,");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_Selektion] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[selkennung] ASC,");
                sb.Append("[gastid] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY] ");
                sb.Append("CREATE INDEX KEY_selkennung ON [dbo].[selektion] (selkennung) ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 115, adds the NOT NULL column farbe to reiseveranstalter.
        /// Existing rows, and inserts that omit it, receive the fixed default -2039584. The ALTER
        /// needs the table from getTabDef_Reiseveranstalter, gated at 112, so a database below 112
        /// must run that script first.
        /// </summary>
        static public string getTabDef_Reiseveranstalter_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 115)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("ALTER TABLE [dbo].[reiseveranstalter] ");
                sb.Append("ADD farbe [int] not null default -2039584");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 116, creates buchstatusfarben keyed on buchstatus. Each
        /// buchstatus value of up to 20 characters has exactly one farbe, and inserting the same
        /// buchstatus twice fails.
        /// </summary>
        static public string getTabDef_BuchStatusFarben(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 116)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[buchstatusfarben]( ");
                sb.Append("[buchstatus] [varchar](20) NOT NULL,");
                sb.Append("[farbe] [int] NOT NULL,");
                sb.Append("CONSTRAINT [PK_BuchStatusFarben] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[buchstatus] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY] ");
            }
            return (sb.ToString());
        }

        /// <summary>
        /// For databases below version 117, creates statistikUmsatzNachKonten with an identity id
        /// and a non-unique index on ip, so many rows can share one ip value and still be found
        /// through the index. Apart from id, every column must be supplied on insert because none
        /// has a default.
        /// </summary>
        static public string getTabDef_StatistikUmsatzNachKonten(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();
            if (dbversion < 117)
            {
                sb.Append("USE [" + quoteDbName(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");
                sb.Append("CREATE TABLE [dbo].[statistikUmsatzNachKonten]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[ip] [varchar](100) NOT NULL,");
                sb.Append("[kontoid] [int] NOT NULL,");
                sb.Append("[kontobez] [varchar](100) NOT NULL,");
                sb.Append("[mwstsatz] [float] NOT NULL,");
                sb.Append("[von] [datetime] NOT NULL,");
                sb.Append("[bis] [datetime] NOT NULL,");
                sb.Append("[einheitBez] [varchar](50) NOT NULL,");
                sb.Append("[einheit] [int] NOT NULL,");
                sb.Append("[leistung] [int] NOT NULL,");
                sb.Append("[reiseveranstalterid] [int] NOT NULL,");
                sb.Append("[gastid] [int] NOT NULL,");
                sb.Append("[buchungskanal] [int] NOT NULL,");
                sb.Append("[umsatz] [float] NOT NULL,");
                sb.Append("CONSTRAINT [PK_statistikUmsatzNachKonten] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
                sb.Append("CREATE INDEX KEY_statistikUmsatzNachKonten ON [dbo].[statistikUmsatzNachKonten] (ip)");
            }
            return (sb.ToString());
        }

    }

}
