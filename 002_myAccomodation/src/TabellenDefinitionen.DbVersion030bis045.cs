/*
 * Builds T-SQL scripts that bring a SQL Server schema up to version 45, one static method per new
 * table or table change. Each method gets the caller's current schema version and database name,
 * and returns a full script only when dbversion is below its own threshold, otherwise an empty
 * string. Every script opens with USE on the name escaped by quoteDbName, sets ANSI_NULLS and
 * QUOTED_IDENTIFIER, then creates or alters tables and indexes in one space-joined batch without
 * GO separators. Which methods run, in what order, and how the text is executed is up to the
 * caller; the logies change needs that table to exist first.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Escapes a database name for use inside square brackets by doubling every closing
        /// bracket, so a name like ab]c becomes ab]]c and the emitted USE [ab]]c] still names ab]c.
        /// Opening brackets and all other characters pass through unchanged. A null name returns
        /// null, and string concatenation in the callers then inserts nothing between the brackets.
        /// </summary>
        private static string quoteDbName(string sDbName)
        {
            return sDbName == null ? null : sDbName.Replace("]", "]]");
        }

        /// <summary>
        /// Returns the script that creates buchungpos_zusatzleistungen for databases below version
        /// 30, and an empty string otherwise. For example, dbversion 29 yields the full script,
        /// while 30 or 45 yields empty text. The table declares no foreign keys, so this script
        /// does not need any other table to exist.
        /// </summary>
        public static string getTabDef_Buchungpos_Zusatzleistungen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 30)
            {
                // USE switches the batch to the target database, so the dbo objects below are
                // created there rather than in the connection's current database.
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                // These two session settings open every script here. ANSI_NULLS ON makes
                // comparisons with NULL evaluate to unknown rather than true.
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[buchungpos_zusatzleistungen]( ");
                // IDENTITY(1,1) makes the server assign id starting at 1 and rising by 1, so
                // inserts normally leave id out.
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                str.Append("[buchungid] [int] NOT NULL, ");
                str.Append("[von] [date] NOT NULL, ");
                str.Append("[bis] [date] NOT NULL, ");
                str.Append("[leistungseinheitid] [int] NOT NULL, ");
                str.Append("[zusatzleistungid] [int] NOT NULL, ");
                str.Append("[beschreibung1] [varchar](255) NOT NULL, ");
                str.Append("[beschreibung2] [varchar](255) NOT NULL, ");
                str.Append("[preiseinheitid] [int] NOT NULL, ");
                str.Append("[kontoid] [int] NOT NULL, ");
                str.Append("[anzahl] [int] NOT NULL, ");
                // epreis and gpreis are float columns, so stored prices are binary floating-point
                // values rather than exact decimals.
                str.Append("[epreis] [float] NOT NULL, ");
                str.Append("[gpreis] [float] NOT NULL, ");
                str.Append("[manuellerpreis] [bit] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuser] [int] NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[rekopfid] [int] NOT NULL, ");
                // The clustered primary key on id orders the stored rows by id. The WITH options
                // spell out the server defaults, and ON [PRIMARY] places both table and index on
                // the primary filegroup.
                str.Append("CONSTRAINT [PK_buchpos_zusatzleistungen] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // These four named DEFAULT constraints let inserts omit the four id columns, which
                // then get 0. Every other NOT NULL column in this table has no default and must be
                // given a value. Constraint names are unique within the schema, so any later
                // script that drops or changes these constraints has to use these exact names.
                str.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ADD  CONSTRAINT [DF_buchpos_zusatzleistungen_leistungid]  DEFAULT ((0)) FOR [leistungseinheitid] ");
                str.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ADD  CONSTRAINT [DF_buchpos_zusatzleistungen_zusatzleistungid]  DEFAULT ((0)) FOR [zusatzleistungid] ");
                str.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ADD  CONSTRAINT [DF_buchpos_zusatzleistungen_rekopfid]  DEFAULT ((0)) FOR [rekopfid] ");
                str.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ADD  CONSTRAINT [DF_buchpos_zusatzleistungen_buchungid]  DEFAULT ((0)) FOR [buchungid] ");
            }
            // When the version check fails, the builder was never written to, and the empty string
            // signals that this step has nothing to run.
            return str.ToString();

        }
        
        /// <summary>
        /// Returns the schriftverkehr creation script for databases below version 32, else an empty
        /// string. For example, dbversion 31 gets the script and 32 does not.
        /// </summary>
        public static string getTabDef_Schriftverkehr(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 32)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[schriftverkehr]( ");
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[art] [varchar](3) NOT NULL, ");
                str.Append("[refid] [int] NOT NULL, ");
                str.Append("[refid2] [int] NOT NULL, ");
                str.Append("[gastid] [int] NOT NULL, ");
                // docdata is varbinary(max) NOT NULL with no default, so every insert has to
                // supply document bytes, even if they are an empty binary value.
                str.Append("[docdata] [varbinary](max) NOT NULL, ");
                str.Append("[doctype] [varchar](10) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_schriftverkehr] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // Only refid2 and status default to 0. mandantid, art, refid, gastid, docdata,
                // doctype, lastchange and lastchangeuserid must be supplied on every insert.
                str.Append("ALTER TABLE [dbo].[schriftverkehr] ADD  CONSTRAINT [DF_schriftverkehr_refid2]  DEFAULT ((0)) FOR [refid2] ");
                str.Append("ALTER TABLE [dbo].[schriftverkehr] ADD  CONSTRAINT [DF_schriftverkehr_status]  DEFAULT ((0)) FOR [status] ");
                // The composite index KEY_art_refid supports seeks filtering on art, on art with
                // refid, or on all three columns in that order. A query on refid alone cannot seek
                // on it. Both indexes are non-unique, so duplicate combinations are allowed.
                str.Append("CREATE INDEX KEY_art_refid ON [dbo].[schriftverkehr] (art,refid,refid2) ");
                str.Append("CREATE INDEX KEY_gastid ON [dbo].[schriftverkehr] (gastid) ");

            }
            return str.ToString();

        }
        /// <summary>
        /// Returns the logon table script for databases below version 33, else an empty string. The
        /// primary key is ip itself, so the table holds at most one row per ip value, and a second
        /// insert with the same ip is rejected.
        /// </summary>
        public static string getTabDef_Logon(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 33)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[logon]( ");
                // Only aktiv has a default. logonat and logoffat must be set on insert, even for a
                // row whose logoff has not happened yet.
                str.Append("[ip] [varchar](100) NOT NULL, ");
                str.Append("[logonat] [datetime] NOT NULL, ");
                str.Append("[aktiv] [int] NOT NULL, ");
                str.Append("[logoffat] [datetime] NOT NULL, ");
                str.Append("CONSTRAINT [PK_logon] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[ip] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[logon] ADD  CONSTRAINT [DF_logon_aktiv]  DEFAULT ((0)) FOR [aktiv] ");
            }
            return str.ToString();

        }
        /// <summary>
        /// Returns, for databases below version 34, a script that adds four int columns to the
        /// existing logies table; databases at 34 or above get an empty string. Unlike the other
        /// methods, this one alters rather than creates. logies must already exist when it runs,
        /// and running the script a second time fails because the columns would already be there.
        /// </summary>
        public static string getTabDef_Logies_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 34)  // add morgens, mittags, nachmittags, abends to logies table
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                // Because each added column is NOT NULL with a default, existing logies rows
                // receive 0 in it. The inline default gets a server-generated constraint name,
                // unlike the named DF_ constraints elsewhere in this class.
                str.Append("ALTER TABLE [dbo].[logies] ADD morgens [int] not null default 0");
                str.Append("ALTER TABLE [dbo].[logies] ADD mittags [int] not null default 0");
                str.Append("ALTER TABLE [dbo].[logies] ADD nachmittags [int] not null default 0");
                str.Append("ALTER TABLE [dbo].[logies] ADD abends [int] not null default 0");
            }
            return str.ToString();

        }
        /// <summary>
        /// Returns the verpflegungsliste creation script for databases below version 35, else an
        /// empty string. The clustered key spans ip, datum, arrangementid and preisgruppe, so there
        /// is one row per combination. For example, two rows with the same ip and datum are allowed
        /// only if their arrangementid or preisgruppe differ.
        /// </summary>
        public static string getTabDef_Verpflegungsliste(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 35)  // add table verpflegungsliste
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[verpflegungsliste](");
                // None of these columns has a default, so every insert supplies all eight values.
                // The last four column names match those the version 34 script adds to logies.
                str.Append("[ip] [varchar](100) NOT NULL,");
                str.Append("[datum] [datetime] NOT NULL,");
                str.Append("[arrangementid] [int] NOT NULL,");
                str.Append("[preisgruppe] [int] NOT NULL,");
                str.Append("[morgens] [int] NOT NULL,");
                str.Append("[mittags] [int] NOT NULL,");
                str.Append("[nachmittags] [int] NOT NULL,");
                str.Append("[abends] [int] NOT NULL,");
                str.Append("CONSTRAINT [PK_verpflegungsliste] PRIMARY KEY CLUSTERED (");
                str.Append("[ip] ASC,");
                str.Append("[datum] ASC,");
                str.Append("[arrangementid] ASC,");
                str.Append("[preisgruppe] ASC");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                str.Append(") ON [PRIMARY]");
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the otamapping creation script for databases below version 36, else an empty
        /// string.
        /// </summary>
        public static string getTabDef_OtaMapping(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 36)  // add table otamapping
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[otamapping](");
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[extSystem] [varchar](20) NOT NULL, ");
                str.Append("[extId] [varchar](20) NOT NULL, ");
                // extBez, extTypeCode and extTypeName are the only nullable columns here. Every
                // other column, including extCount and maxanzahl, has no default and must be given
                // on insert.
                str.Append("[extBez] [varchar](100) NULL, ");
                str.Append("[extCount] [int] NOT NULL, ");
                str.Append("[extTypeCode] [varchar](50) NULL, ");
                str.Append("[extTypeName] [varchar](50) NULL, ");
                str.Append("[leistungid] [int] NOT NULL, ");
                str.Append("[maxanzahl] [int] NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_otamapping] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // The unique index on (extId, extSystem) rejects a second row with the same pair,
                // so one extId can appear once per extSystem. Index names only have to be unique
                // per table, which is why KEY_leistungid also appears on otaBelegung.
                str.Append("CREATE UNIQUE INDEX KEY_extid ON [dbo].[otamapping] (extId, extSystem) ");
                str.Append("CREATE INDEX KEY_leistungid ON [dbo].[otamapping] (leistungid) ");
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the otaloginEvlerex creation script for databases below version 37, else an
        /// empty string.
        /// </summary>
        public static string getTabDef_OtaLoginEvlerex(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 37)  // add table otalogin
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[otaloginEvlerex](");
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                str.Append("[mandantid] [int] NOT NULL, ");
                // hausname and kennung are nullable. None of the remaining columns has a default.
                str.Append("[hausname] [varchar](255) NULL, ");
                str.Append("[userid] [int] NOT NULL, ");
                str.Append("[hausid] [int] NOT NULL, ");
                str.Append("[kennung] [varchar](50) NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_otaloginEvlerex] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // The unique index on mandantid limits the table to one row per mandantid, even
                // though the primary key is the identity id. Inserting a second row for the same
                // mandantid fails.
                str.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[otaloginEvlerex] (mandantid) ");

            }
            return str.ToString();


        }
        /// <summary>
        /// Returns the otaBelegung creation script for databases below version 38, else an empty
        /// string.
        /// </summary>
        public static string getTabDef_OtaBelegung(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 38)  // add table otabelegung
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[otaBelegung](");
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[extSystem] [varchar](20) NOT NULL, ");
                str.Append("[extId] [varchar](20) NOT NULL, ");
                str.Append("[leistungid] [int] NOT NULL, ");
                str.Append("[jahr] [int] NOT NULL, ");
                str.Append("[monat] [int] NOT NULL, ");
                // belegung and belegungTransfered hold at most 31 characters each and are NOT NULL
                // without defaults, so both must be supplied, even if empty, on every insert.
                str.Append("[belegung] [varchar](31) NOT NULL, ");
                str.Append("[belegungTransfered] [varchar](31) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_otabelegung] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // None of these three indexes is unique, so several rows may share a mandantid, an
                // (extSystem, extId) pair or a leistungid. The pair index here puts extSystem
                // first, the reverse of the unique index on otamapping.
                str.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaBelegung] (mandantid) ");
                str.Append("CREATE INDEX KEY_extId ON [dbo].[otaBelegung] (extSystem,extId) ");
                str.Append("CREATE INDEX KEY_leistungid ON [dbo].[otaBelegung] (leistungid) ");
            }
            return str.ToString();


        }
        /// <summary>
        /// Returns the modulWorker creation script for databases below version 42, else an empty
        /// string. The primary key is modul, so the table holds at most one row per modul value.
        /// </summary>
        public static string getTabDef_ModulWorker(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 42)  // add table modulWorker
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[modulWorker](");
                str.Append("[modul] [varchar](50) NOT NULL,");
                str.Append("[ipadresse] [varchar](15) NOT NULL,");
                str.Append("[arbeitsplatzid] [int] NOT NULL,");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_modulWorker] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[modul] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
            }
            return str.ToString();

        }

        /// <summary>
        /// Returns the omsAufenthaltsgruende creation script for databases below version 43, else
        /// an empty string. This method and the next three share threshold 43, so a database at 42
        /// receives all four scripts and one at 43 receives none of them.
        /// </summary>
        public static string getTabDef_OmsAufenthaltsgruende(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 43)  
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsAufenthaltsgruende](");
                // id has no IDENTITY here, so the code that inserts rows has to supply the id
                // values and keep them unique.
                str.Append("[id] [int] NOT NULL, ");
                str.Append("[bezeichnung] [varchar](50) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_omsAufenthaltsgruende] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                // Only status gets a default. bezeichnung, lastchange and lastchangeuserid must
                // always be given.
                str.Append("ALTER TABLE [dbo].[omsAufenthaltsgruende] ADD  CONSTRAINT [DF_omsAufenthaltsgruende_status]  DEFAULT ((0)) FOR [status]");
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns the omsAufmerksam creation script below version 43, else an empty string. Its
        /// columns match omsAufenthaltsgruende column for column, with its own key and constraint
        /// names.
        /// </summary>
        public static string getTabDef_OmsAufmerksam(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 43)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsAufmerksam](");
                // As in the other version-43 tables, id is supplied by the inserting code rather
                // than generated.
                str.Append("[id] [int] NOT NULL, ");
                str.Append("[bezeichnung] [varchar](50) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_omsAufmerksam] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[omsAufmerksam] ADD  CONSTRAINT [DF_omsAufmerksam_status]  DEFAULT ((0)) FOR [status]");
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns the omsAnreisearten creation script below version 43, else an empty string. It
        /// has the same five-column layout and caller-supplied id as the two tables before it.
        /// </summary>
        public static string getTabDef_OmsAnreisearten(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 43)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsAnreisearten](");
                str.Append("[id] [int] NOT NULL, ");
                str.Append("[bezeichnung] [varchar](50) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_omsAnreisearten] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[omsAnreisearten] ADD  CONSTRAINT [DF_omsAnreisearten_status]  DEFAULT ((0)) FOR [status]");
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the omsKlassen creation script below version 43, else an empty string. It
        /// differs from the other version-43 tables only by the extra mandantid column. The primary
        /// key is still id alone, so the same id cannot be reused under a different mandantid.
        /// </summary>
        public static string getTabDef_OmsKlassen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 43)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsKlassen](");
                str.Append("[id] [int] NOT NULL, ");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[bezeichnung] [varchar](50) NOT NULL, ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_omsKlassen] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[omsKlassen] ADD  CONSTRAINT [DF_omsKlassen_status]  DEFAULT ((0)) FOR [status]");
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the omsKonfig creation script for databases below version 44, else an empty
        /// string. The primary key is mandantid, so the table holds at most one row per mandantid.
        /// </summary>
        public static string getTabDef_OmsKonfig(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 44)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsKonfig](");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[ortid] [int] NOT NULL, ");
                str.Append("[hausid] [int] NOT NULL, ");
                str.Append("[xoffset] [int] NOT NULL, ");
                str.Append("[yoffset] [int] NOT NULL, ");
                str.Append("[testzugang] [int] NOT NULL, ");
                // drucker has an inline default, which gets a server-generated constraint name,
                // unlike the named default for status below. xoffset, yoffset, testzugang, ortid
                // and hausid have no default and must be supplied.
                str.Append("[drucker] [varchar](255) not null default '', ");
                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");
                str.Append("CONSTRAINT [PK_omsKonfig] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[mandantid] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[omsKonfig] ADD  CONSTRAINT [DF_omsKonfig_status]  DEFAULT ((0)) FOR [status]");
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the omsDaten creation script for databases below version 45, else an empty
        /// string. This is the highest threshold in the class, so a database at 44 still receives
        /// it. Editing this text only affects databases that have not yet passed version 45; tables
        /// that already exist keep their layout.
        /// </summary>
        public static string getTabDef_OmsDaten(int dbversion, string sDbName)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (dbversion < 45)
            {
                str.Append("USE [" + quoteDbName(sDbName) + "] ");
                str.Append("SET ANSI_NULLS ON ");
                str.Append("SET QUOTED_IDENTIFIER ON ");
                str.Append("CREATE TABLE [dbo].[omsDaten](");
                // Only id generates its own value. Apart from status and refid, every column is
                // NOT NULL without a default, so an insert must provide every string, date and int
                // in this list.
                str.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                str.Append("[satzart] [varchar] (5) NOT NULL, ");
                str.Append("[msart] [varchar] (6) NOT NULL, ");
                str.Append("[mandantid] [int] NOT NULL, ");
                str.Append("[buchungid] [int] NOT NULL, ");
                str.Append("[buchposid] [int] NOT NULL, ");
                str.Append("[msnr] [varchar] (50) NOT NULL, ");
                str.Append("[anreise] [date] NOT NULL, ");
                str.Append("[abreise] [date] NOT NULL, ");

                // The h-prefixed columns form one group that runs through hklassifizierung. b1
                // follows with nine columns, and b2 to b5 repeat a reduced set.
                str.Append("[hgastid] [int] NOT NULL, ");
                str.Append("[firma] [varchar](100) NOT NULL, ");
                str.Append("[reisegruppe] [varchar](100) NOT NULL, ");
                str.Append("[hanredeid] [int] NOT NULL, ");
                str.Append("[hanrede] [varchar](50) NOT NULL, ");
                str.Append("[hvorname] [varchar](100) NOT NULL, ");
                str.Append("[hnachname] [varchar](100) NOT NULL, ");
                str.Append("[hstrasse] [varchar](100) NOT NULL, ");
                str.Append("[hplz] [varchar](10) NOT NULL, ");
                str.Append("[hort] [varchar](100) NOT NULL, ");
                str.Append("[hlandid] [int] NOT NULL, ");
                str.Append("[hstaatsangehid] [int] NOT NULL, ");
                str.Append("[hpassnummer] [varchar](50) NOT NULL, ");
                str.Append("[hemail] [varchar](255) NOT NULL, ");
                str.Append("[hemailerlaubt] [bit] NOT NULL, ");
                str.Append("[hgebdatum] [date] NOT NULL, ");
                str.Append("[hklassifizierung] [int] NOT NULL, ");

                str.Append("[b1gastid] [int] NOT NULL, ");
                str.Append("[b1anredeid] [int] NOT NULL, ");
                str.Append("[b1anrede] [varchar](50) NOT NULL, ");
                str.Append("[b1vorname] [varchar](100) NOT NULL, ");
                str.Append("[b1nachname] [varchar](100) NOT NULL, ");
                str.Append("[b1staatsangehid] [int] NOT NULL, ");
                str.Append("[b1passnummer] [varchar](50) NOT NULL, ");
                str.Append("[b1gebdatum] [date] NOT NULL, ");
                str.Append("[b1klassifizierung] [int] NOT NULL, ");

                // b2 to b5 each hold only a vorname, a date and a klassifizierung int. They lack
                // the gastid, anrede, staatsangehid and passnummer columns that b1 has.
                str.Append("[b2vorname] [varchar](100) NOT NULL, ");
                str.Append("[b2gebdatum] [date] NOT NULL, ");
                str.Append("[b2klassifizierung] [int] NOT NULL, ");
                str.Append("[b3vorname] [varchar](100) NOT NULL, ");
                str.Append("[b3gebdatum] [date] NOT NULL, ");
                str.Append("[b3klassifizierung] [int] NOT NULL, ");
                str.Append("[b4vorname] [varchar](100) NOT NULL, ");
                str.Append("[b4gebdatum] [date] NOT NULL, ");
                str.Append("[b4klassifizierung] [int] NOT NULL, ");
                str.Append("[b5vorname] [varchar](100) NOT NULL, ");
                str.Append("[b5gebdatum] [date] NOT NULL, ");
                str.Append("[b5klassifizierung] [int] NOT NULL, ");

                str.Append("[aufenthaltsart] [int] NOT NULL, ");
                str.Append("[aufmerksamdurch] [int] NOT NULL, ");
                str.Append("[anreiseart] [int] NOT NULL, ");
                str.Append("[agversnr] [varchar](50) NOT NULL, ");
                str.Append("[wieoft] [int] NOT NULL, ");
                str.Append("[kfzkennzeichen] [varchar](20) NOT NULL, ");

                // gklass and gklassanzahl come in ten numbered pairs, 0 to 9, so a row can carry
                // at most ten such pairs. Storing more would need new columns added by a script
                // for a later version.
                str.Append("[gklass0] [int] NOT NULL, ");
                str.Append("[gklassanzahl0] [int] NOT NULL, ");
                str.Append("[gklass1] [int] NOT NULL, ");
                str.Append("[gklassanzahl1] [int] NOT NULL, ");
                str.Append("[gklass2] [int] NOT NULL, ");
                str.Append("[gklassanzahl2] [int] NOT NULL, ");
                str.Append("[gklass3] [int] NOT NULL, ");
                str.Append("[gklassanzahl3] [int] NOT NULL, ");
                str.Append("[gklass4] [int] NOT NULL, ");
                str.Append("[gklassanzahl4] [int] NOT NULL, ");
                str.Append("[gklass5] [int] NOT NULL, ");
                str.Append("[gklassanzahl5] [int] NOT NULL, ");
                str.Append("[gklass6] [int] NOT NULL, ");
                str.Append("[gklassanzahl6] [int] NOT NULL, ");
                str.Append("[gklass7] [int] NOT NULL, ");
                str.Append("[gklassanzahl7] [int] NOT NULL, ");
                str.Append("[gklass8] [int] NOT NULL, ");
                str.Append("[gklassanzahl8] [int] NOT NULL, ");
                str.Append("[gklass9] [int] NOT NULL, ");
                str.Append("[gklassanzahl9] [int] NOT NULL, ");

                // ortid, hausid and testzugang share names with columns of omsKonfig, but no
                // foreign key in this script ties them together.
                str.Append("[ortid] [int] NOT NULL, ");
                str.Append("[hausid] [int] NOT NULL, ");
                str.Append("[testzugang] [int] NOT NULL, ");

                str.Append("[status] [int] NOT NULL, ");
                str.Append("[lastchange] [datetime] NOT NULL, ");
                str.Append("[lastchangeuserid] [int] NOT NULL, ");

                // refid is the only column here with an inline default of 0, so its constraint
                // gets a server-generated name, while status uses the named DF_omsDaten_status
                // default.
                str.Append("[refid] [int] NOT NULL default 0, ");
                str.Append("CONSTRAINT [PK_omsDaten] PRIMARY KEY CLUSTERED  ");
                str.Append("( ");
                str.Append("[id] ASC ");
                str.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                str.Append(") ON [PRIMARY] ");
                str.Append("ALTER TABLE [dbo].[omsDaten] ADD  CONSTRAINT [DF_omsDaten_status]  DEFAULT ((0)) FOR [status]");
                // Seven non-unique single-column indexes follow, one per lookup column.
                // KEY_mandantid is also used on otaloginEvlerex and otaBelegung, which is allowed
                // because index names are scoped to their table.
                str.Append("CREATE INDEX KEY_mandantid ON [dbo].[omsDaten] (mandantid) ");
                str.Append("CREATE INDEX KEY_hausid ON [dbo].[omsDaten] (hausid) ");
                str.Append("CREATE INDEX KEY_ortid ON [dbo].[omsDaten] (ortid) ");
                str.Append("CREATE INDEX KEY_msnr ON [dbo].[omsDaten] (msnr) ");
                str.Append("CREATE INDEX KEY_satzart ON [dbo].[omsDaten] (satzart) ");
                str.Append("CREATE INDEX KEY_buchungid ON [dbo].[omsDaten] (buchungid) ");
                str.Append("CREATE INDEX KEY_buchposid ON [dbo].[omsDaten] (buchposid)");

            }
            return str.ToString();

        }
    } 
}
