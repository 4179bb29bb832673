/*
 * Builds T-SQL scripts that upgrade a SQL Server database schema, with each step tied to a
 * database version between 185 and 213. Each public static method takes the database's current
 * version and its name. It returns a script only when the version is below that method's own
 * threshold, and an empty string otherwise. Every non-empty script starts with a USE on the
 * bracketed name, escaped by getMaskierterDbName, then sets ANSI_NULLS and QUOTED_IDENTIFIER
 * before its CREATE TABLE, ALTER TABLE or CREATE INDEX statements. Methods here only build strings
 * and run nothing. A database below two related thresholds gets both scripts, so a script that
 * creates a table must run before any script that alters that table.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Escapes a database name so it can sit between square brackets in the generated USE
        /// statement. Every public method here relies on it.
        /// </summary>
        private static string getMaskierterDbName(string sDbName)
        {
            // A null name becomes an empty string, so Replace is never called on null. Doubling
            // each closing bracket is the T-SQL escape for bracketed identifiers: "a]b" becomes
            // "a]]b", and "USE [a]]b]" then names the database a]b.
            return (sDbName ?? "").Replace("]", "]]");
        }

        /// <summary>
        /// Creates the listenGeburtstag table when dbversion is below 185. For example, 184 yields
        /// the full script, while 185 or higher yields "".
        /// </summary>
        public static string getTabDef_ListenGeburtstag(int dbversion, string sDbName)
        {
            // If the version check fails, the builder stays empty and ToString returns "". The
            // same pattern is used in every method below.
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 185)
            {
                // The USE inside the script points the following statements at the named database,
                // whatever database the executing connection opened first.
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                // QUOTED_IDENTIFIER ON makes double-quoted text an identifier, which is why
                // literals in these scripts, such as the empty defaults, use single quotes.
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The fragments are joined with no separator. Each one therefore ends in a space,
                // comma or bracket, so that tokens in the finished statement stay apart.
                sql.Append("CREATE TABLE [dbo].[listenGeburtstag]( ");
                sql.Append("[client] [varchar](255) NOT NULL,");
                sql.Append("[buchid] [int] NOT NULL, ");
                sql.Append("[belegungid] [int] NOT NULL, ");
                sql.Append("[lid] [int] NOT NULL, ");
                sql.Append("[leid] [int] NOT NULL, ");
                sql.Append("[gastname] [varchar](255) NOT NULL,");
                sql.Append("[geburtstag] [datetime] NOT NULL, ");
                // The column name is bracketed because ALTER is a T-SQL keyword. Rows inserted
                // without a value for it get 0.
                sql.Append("[alter] [int] NOT NULL default 0, ");
                sql.Append("[anreise] [datetime] NOT NULL, ");
                // The table has no identity column and no primary key, so identical rows can be
                // stored side by side.
                sql.Append("[abreise] [datetime] NOT NULL)");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds nine columns to rechkopf_historie when dbversion is below 187. The table itself is
        /// expected to exist already.
        /// </summary>
        public static string getTabDef_RechkopfHistorieFelderNachtragen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 187)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // A NOT NULL column added with a DEFAULT fills every existing row with that
                // default, here 0, so the ALTER succeeds on a table that already has rows.
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD kassbuchid [int] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD rbetrag [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD bruttobetrag1 [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD nettobetrag1 [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD bruttobetrag2 [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD nettobetrag2 [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD bruttobetrag3 [float] not null default 0");
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD nettobetrag3 [float] not null default 0");
                // belegdatum is nullable with a NULL default, so existing rows and later inserts
                // that omit it hold NULL.
                sql.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD belegdatum [datetime] NULL default NULL");


            }
            return sql.ToString();
        }

        /// <summary>
        /// Adds kontoid to rechpos_historie when dbversion is below 188. Existing rows receive the
        /// default 0.
        /// </summary>
        public static string getTabDef_RechposHistorieFelderNachtragen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 188)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[rechpos_historie] ADD kontoid [int] not null default 0");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates statistikUmsatzNachZL and an index on it when dbversion is below 189. At 188 the
        /// script is returned; at 189 the result is "".
        /// </summary>
        public static string getTabDef_StatistikUmsatzNachZL(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 189)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[statistikUmsatzNachZL]( ");
                // IDENTITY(1,1) numbers rows from 1 in steps of 1, so inserts leave id out and the
                // server assigns it.
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[ip] [varchar](100) NOT NULL,");
                sql.Append("[bereichid] [int] NOT NULL,");
                sql.Append("[bereichbez] [varchar](100) NOT NULL,");
                sql.Append("[zlid] [int] NOT NULL,");
                sql.Append("[zlbez] [varchar](100) NOT NULL,");
                sql.Append("[kontoid] [int] NOT NULL,");
                sql.Append("[kontobez] [varchar](100) NOT NULL,");
                sql.Append("[mwstsatz] [float] NOT NULL,");
                sql.Append("[von] [datetime] NOT NULL,");
                sql.Append("[bis] [datetime] NOT NULL,");
                sql.Append("[einheitBez] [varchar](50) NOT NULL,");
                sql.Append("[einheit] [int] NOT NULL,");
                sql.Append("[leistung] [int] NOT NULL,");
                sql.Append("[reiseveranstalterid] [int] NOT NULL,");
                sql.Append("[gastid] [int] NOT NULL,");
                sql.Append("[buchungskanal] [int] NOT NULL,");
                sql.Append("[umsatz] [float] NOT NULL,");
                sql.Append("[orderid] [int] not null,");
                sql.Append("[werbesourceid] [int] not null,");
                sql.Append("[merkmalid] [int] NOT NULL,");
                sql.Append("[anzahl] [int] NOT NULL,");
                // The clustered primary key on id sets the physical row order and requires each id
                // to be unique.
                sql.Append("CONSTRAINT [PK_statistikUmsatzNachZL] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                // With IGNORE_DUP_KEY = OFF, inserting a duplicate id makes the statement fail
                // rather than skip the row.
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
                // A plain CREATE INDEX is non-unique and nonclustered. It supports lookups by ip,
                // and many rows may share one ip.
                sql.Append("CREATE INDEX KEY_statistikUmsatzNachZL ON [dbo].[statistikUmsatzNachZL] (ip)");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Adds two columns to leistungseinheit when dbversion is below 190.
        /// </summary>
        public static string getTabDef_Leistungseinheiten_Change5(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 190)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // DCOstatus is NOT NULL with an empty-string default, so existing rows are filled
                // with that default when the column is added.
                sql.Append("ALTER TABLE [dbo].[leistungseinheit] ADD DCOstatus [varchar](1) not null default ''");
                // Without NOT NULL the column is nullable, so existing rows get NULL.
                sql.Append("ALTER TABLE [dbo].[leistungseinheit] ADD DCOat [datetime] default NULL");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates the housekeeping table when dbversion is below 190. The three housekeeping
        /// methods that follow share this threshold, so a database at 189 or lower receives all
        /// four CREATE scripts.
        /// </summary>
        public static string getTabDef_Housekeeping(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 190)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[housekeeping]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[tag] [datetime] NOT NULL, ");
                sql.Append("[buchungid] [int] NOT NULL,");
                sql.Append("[belegungid] [int] NOT NULL,");
                sql.Append("[leid] [int] NOT NULL,");
                sql.Append("[gastinfo] [varchar](255) NOT NULL,");
                // mobilerfasst is the only column here with a default, 0. The other NOT NULL
                // columns have none, so every insert must supply them.
                sql.Append("[mobilerfasst] [int] NOT NULL DEFAULT 0,");
                sql.Append("[reinigunguserid] [int] NOT NULL, ");
                // reinigungstart and reinigungende are NOT NULL with no default, so a row needs
                // both timestamps as soon as it is inserted.
                sql.Append("[reinigungstart] [datetime] NOT NULL, ");
                sql.Append("[reinigungende] [datetime] NOT NULL, ");
                sql.Append("[notiz] [varchar](255) NOT NULL,");
                sql.Append("[status] [int] NOT NULL, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                // The constraint name is kept exactly as written. Scripts that later drop or
                // change this key must use the same name.
                sql.Append("CONSTRAINT [PK_housekepping] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates housekeepingLostAndFound when dbversion is below 190. Two later methods add
        /// columns to this table.
        /// </summary>
        public static string getTabDef_housekeepingLostAndFound(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 190)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[housekeepingLostAndFound]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[tag] [datetime] NOT NULL, ");
                sql.Append("[buchungid] [int] NOT NULL,");
                sql.Append("[belegungid] [int] NOT NULL,");
                sql.Append("[leid] [int] NOT NULL,");
                sql.Append("[gastinfo] [varchar](255) NOT NULL,");
                sql.Append("[mobilerfasst] [int] NOT NULL DEFAULT 0,");
                // founderuserid and foundat are required on insert, because both are NOT NULL
                // without a default.
                sql.Append("[founderuserid] [int] NOT NULL, ");
                sql.Append("[foundat] [datetime] NOT NULL, ");
                sql.Append("[notiz] [varchar](255) NOT NULL,");
                sql.Append("[verwahrung] [varchar](255) NOT NULL,");
                sql.Append("[status] [int] NOT NULL, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                // The clustered primary key on the identity id makes each row addressable by id
                // alone.
                sql.Append("CONSTRAINT [PK_housekeepingLostAndFound] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates housekeepingReparaturen when dbversion is below 190. It has the same identity
        /// key and audit columns as the other housekeeping tables.
        /// </summary>
        public static string getTabDef_housekeepingReparaturen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 190)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[housekeepingReparaturen]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[ort] [varchar](50) NOT NULL,");
                sql.Append("[mobilerfasst] [int] NOT NULL DEFAULT 0,");
                sql.Append("[creatoruserid] [int] NOT NULL, ");
                sql.Append("[createdat] [datetime] NOT NULL, ");
                sql.Append("[creatornotiz] [varchar](255) NOT NULL,");
                // The repair fields are NOT NULL with no default, so a new row must carry values
                // for them even before a repair is recorded.
                sql.Append("[repairuserid] [int] NOT NULL, ");
                sql.Append("[repairedat] [datetime] NOT NULL, ");
                sql.Append("[repairnotiz] [varchar](255) NOT NULL,");
                sql.Append("[status] [int] NOT NULL, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                sql.Append("CONSTRAINT [PK_housekeepingReparaturen] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates housekeepingBilder, which stores images as binary data, when dbversion is below
        /// 190.
        /// </summary>
        public static string getTabDef_housekeepingBilder(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 190)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[housekeepingBilder]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // vorgangart holds at most one character and defaults to an empty string. Together
                // with vorgangid it refers to a record in another table, but no foreign key
                // enforces that link.
                sql.Append("[vorgangart] [varchar](1) NOT NULL DEFAULT '',");
                sql.Append("[vorgangid] [int] NOT NULL,");
                // varbinary(max) holds binary values up to 2 GB each. The column is NOT NULL, so
                // every row must carry image data.
                sql.Append("[bild] [varbinary](max) NOT NULL, ");
                sql.Append("[status] [int] NOT NULL, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                sql.Append("CONSTRAINT [PK_housekeepingBilder] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Adds rueckgabe to housekeepingLostAndFound when dbversion is below 192. A database at
        /// 189 gets both this script and the CREATE from getTabDef_housekeepingLostAndFound, and
        /// the CREATE must run first.
        /// </summary>
        public static string getTabDef_housekeepingLostAndFound_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 192)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The column is nullable, so existing rows and new rows without a value hold NULL.
                sql.Append("ALTER TABLE [dbo].[housekeepingLostAndFound] ADD rueckgabe [dateTime] NULL default NULL");
            }
            return sql.ToString();
        }
        
        /// <summary>
        /// Adds fundort to housekeepingLostAndFound when dbversion is below 193. It depends on the
        /// table existing, just like the 192 change.
        /// </summary>
        public static string getTabDef_housekeepingLostAndFound_Change2(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 193)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // Being NOT NULL with an empty-string default, fundort is filled with that default
                // in existing rows when the column is added.
                sql.Append("ALTER TABLE [dbo].[housekeepingLostAndFound] ADD fundort [varchar](50) NOT NULL default ''");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Adds two columns to listenAnreise when dbversion is below 195. The table is expected to
        /// exist before this script runs.
        /// </summary>
        public static string getTabDef_ListenAnreise_Change2(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 195)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The column name is bracketed like the other identifiers. Existing rows start
                // with 0.
                sql.Append("ALTER TABLE [dbo].[listenAnreise] ADD [anzAufenthalte] [int] NOT NULL default 0");
                // anzAufenthalteSeit is nullable, so existing rows get NULL.
                sql.Append("ALTER TABLE [dbo].[listenAnreise] ADD [anzAufenthalteSeit] [datetime] NULL default NULL");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Creates the nachrichten table when dbversion is below 197.
        /// </summary>
        public static string getTabDef_Nachrichten(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 197)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[nachrichten]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[buchungid] [int] NOT NULL,");
                sql.Append("[sender] [varchar](10) NOT NULL DEFAULT '',");
                sql.Append("[senderuserid] [int] NOT NULL,");
                sql.Append("[betreff] [varchar](255) NOT NULL DEFAULT '',");
                // ntext stores long Unicode text. It takes a default of an empty string like the
                // varchar columns.
                sql.Append("[nachricht] [ntext] NOT NULL DEFAULT '',");
                // gelesen and status default to 0, so an insert may omit them.
                sql.Append("[gelesen] [int] NOT NULL default 0, ");
                sql.Append("[status] [int] NOT NULL default 0, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                sql.Append("CONSTRAINT [PK_nachrichten] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }

            return sql.ToString();
        }
        /// <summary>
        /// Adds appreg and applastping to buchungen when dbversion is below 198.
        /// </summary>
        public static string getTabDef_Buchungen_Change3(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 198)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The trailing space keeps this ALTER apart from the next one in the concatenated
                // script.
                sql.Append("ALTER TABLE [dbo].[buchungen] ADD appreg [int] not null default 0 ");
                // A nullable column with no default leaves existing rows at NULL.
                sql.Append("ALTER TABLE [dbo].[buchungen] ADD applastping [datetime] null ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates mailingProfil when dbversion is below 199. getTabDef_MailingprofilAktionen
        /// shares this threshold.
        /// </summary>
        public static string getTabDef_Mailingprofil(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 199)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[mailingProfil]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[bezeichnung] [varchar](50) NOT NULL,");
                sql.Append("[smtpserver] [varchar](255) NOT NULL,");
                sql.Append("[smtpkennung] [varchar](255) NOT NULL,");
                sql.Append("[smtppasswort] [varchar](255) NOT NULL,");
                // smtpport is NOT NULL with no default, so each profile row must state its port.
                sql.Append("[smtpport] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL default 0, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                sql.Append("CONSTRAINT [PK_mailingProfil] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                // Here ") WITH" has a space, unlike some other scripts in this file. T-SQL accepts
                // both forms.
                sql.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");

            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates mailingProfilAktionen when dbversion is below 199. It is run for the same
        /// versions as getTabDef_Mailingprofil.
        /// </summary>
        public static string getTabDef_MailingprofilAktionen(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 199)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[mailingProfilAktionen]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                // mailingprofilid holds a mailingProfil id, but no foreign key is declared, so the
                // database does not check that the referenced profile exists.
                sql.Append("[mailingprofilid] [int] NOT NULL,");
                sql.Append("[tage] [int] NOT NULL,");
                sql.Append("[art] [int] NOT NULL,");
                sql.Append("[betreff] [varchar](255) NOT NULL,");
                sql.Append("[vorlage] [varchar](255) NOT NULL,");
                sql.Append("[sendeart] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL default 0, ");
                sql.Append("[lastchange] [datetime] NOT NULL, ");
                sql.Append("[lastchangeuserid] [int] NOT NULL, ");
                sql.Append("CONSTRAINT [PK_mailingProfilAktionen] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
                // This non-unique index on mailingprofilid supports fetching all actions of one
                // profile.
                sql.Append("CREATE INDEX KEY_mailingProfilAktionen ON [dbo].[mailingProfilAktionen] (mailingprofilid)");

            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds mailingprofilid and mailingprofilidChange to buchungen when dbversion is below 200.
        /// </summary>
        public static string getTabDef_Buchungen_Change4(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 200)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // Existing bookings get 0 for mailingprofilid.
                sql.Append("ALTER TABLE [dbo].[buchungen] ADD mailingprofilid [int] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[buchungen] ADD mailingprofilidChange [datetime] null ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds a nullable buchungsdatum to buchungen when dbversion is below 201. Existing rows
        /// hold NULL until they are updated.
        /// </summary>
        public static string getTabDef_Buchungen_Change5(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 201)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[buchungen] ADD buchungsdatum [datetime] null ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds two sender address columns to mailingProfil when dbversion is below 202. This
        /// requires the table created by getTabDef_Mailingprofil at 199 to exist.
        /// </summary>
        public static string getTabDef_Mailingprofil_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 202)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The column is nullable with a DEFAULT and no WITH VALUES clause, so SQL Server
                // sets existing rows to NULL. The empty-string default applies only to later
                // inserts that omit the column.
                sql.Append("ALTER TABLE [dbo].[mailingProfil] ADD absenderemail [varchar](255) default ''");
                sql.Append("ALTER TABLE [dbo].[mailingProfil] ADD antwortemail [varchar](255) default ''");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates four nonclustered indexes when dbversion is below 204. They are spread over
        /// historie, belegungen, buchungpos and buchungen, and no table is changed in structure.
        /// </summary>
        public static string getTabDef_Historie_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 204)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // A composite index can be searched by any leftmost run of its columns, so lookups
                // that filter on status, or on status and mandantid, can use it.
                sql.Append("CREATE NONCLUSTERED INDEX KEY_INDEX1 ON [dbo].[historie] (status,mandantid,gastid,referenzid,eventid) ");
                sql.Append("CREATE NONCLUSTERED INDEX optiIndex2 ON [dbo].[belegungen] ([von],[bis]) ");
                // INCLUDE stores buchungid in the index leaf, so a query that seeks by belegungid
                // can read buchungid without visiting the table.
                sql.Append("CREATE NONCLUSTERED INDEX optiIndex3 ON [dbo].[buchungpos] ([belegungid]) INCLUDE([buchungid]) ");
                // T-SQL reads "ON[dbo]" the same as "ON [dbo]", because the bracket ends the
                // keyword.
                sql.Append("CREATE NONCLUSTERED INDEX optiIndex4 ON[dbo].[buchungen] ([gastid]) ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds jahr to seq when dbversion is below 206. Existing rows get 0.
        /// </summary>
        public static string getTabDef_Seq_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 206)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[seq] ADD jahr [int] not null default 0");

            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds svusereid to rechkopf when dbversion is below 207.
        /// </summary>
        public static string getTabDef_Rechkopf_Change5(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 207)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                // The ALTER TABLE is split across two fragments. The trailing space here separates
                // the table name from ADD.
                sql.Append("ALTER TABLE [dbo].[rechkopf] ");
                // The column is nullable with a NULL default, so existing and new rows hold NULL
                // until it is set.
                sql.Append("ADD svusereid [int] null default null");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates eventkategorien, plus an index on eventid, when dbversion is below 209.
        /// </summary>
        public static string getTabDef_Eventkategorien(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 209)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[eventkategorien]( ");
                sql.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sql.Append("[mandantid] [int] NOT NULL,");
                sql.Append("[eventid] [int] NOT NULL,");
                sql.Append("[bezeichnung] [varchar](255) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                // The default constraint on status is named explicitly, which lets later scripts
                // drop it by a known name.
                sql.Append("[status] [int] NOT NULL CONSTRAINT [DF_eventkategorien_status]  DEFAULT ((0)),");
                sql.Append("CONSTRAINT [PK_eventkategorien] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
                // The non-unique index on eventid supports listing the categories of one event.
                sql.Append("CREATE INDEX KEY_eventid ON [dbo].[eventkategorien] (eventid) ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds eventkatid to eventbelegungen when dbversion is below 210. Existing rows get 0.
        /// </summary>
        public static string getTabDef_Eventbelegungen_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 210)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[eventbelegungen] ");
                sql.Append("ADD eventkatid [int] not null default 0");

            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds six columns to event when dbversion is below 211. Each ADD uses its own ALTER
        /// TABLE, split across two fragments.
        /// </summary>
        public static string getTabDef_Event_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 211)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                // The nullable date and text columns leave existing events at NULL.
                sql.Append("ADD eventstart [datetime] null default null ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                sql.Append("ADD eventende [datetime] null default null ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                sql.Append("ADD eventort [varchar](255) null default null ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                // The text type holds long non-Unicode text.
                sql.Append("ADD beschreibung [text] null default null ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                // anmeldung and eventart are NOT NULL with default 0, so existing events are
                // filled with 0.
                sql.Append("ADD anmeldung [int] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                sql.Append("ADD eventart [int] not null default 0 ");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds price columns to eventkategorien when dbversion is below 211. A database below 209
        /// gets this script and the CREATE from getTabDef_Eventkategorien, and the CREATE must run
        /// first.
        /// </summary>
        public static string getTabDef_Eventkategorien_Change1(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 211)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                // maxpers is NOT NULL with default 0, so existing categories are filled with 0.
                sql.Append("ADD maxpers [int] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                // Each price is a float and is paired with a text column. Existing rows get 0 for
                // the price.
                sql.Append("ADD preis1 [float] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preisinfo1 [varchar](255) not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preis2 [float] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preisinfo2 [varchar](255) not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preis3 [float] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preisinfo3 [varchar](255) not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preis4 [float] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preisinfo4 [varchar](255) not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preis5 [float] not null default 0 ");
                sql.Append("ALTER TABLE [dbo].[eventkategorien] ");
                sql.Append("ADD preisinfo5 [varchar](255) not null default 0 ");

            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates eventarten when dbversion is below 212.
        /// </summary>
        public static string getTabDef_Eventarten(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 212)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("CREATE TABLE [dbo].[eventarten]( ");
                // id has no IDENTITY, so every insert must supply it. Because of the primary key
                // with IGNORE_DUP_KEY = OFF, a repeated id makes the insert fail.
                sql.Append("[id] [int] NOT NULL,");
                sql.Append("[bezeichnung] [varchar](255) NOT NULL,");
                sql.Append("[lastchange] [datetime] NOT NULL,");
                sql.Append("[lastchangeuser] [int] NOT NULL,");
                sql.Append("[status] [int] NOT NULL CONSTRAINT [DF_eventarten_status]  DEFAULT ((0)),");
                sql.Append("CONSTRAINT [PK_eventarten] PRIMARY KEY CLUSTERED ");
                sql.Append("(");
                sql.Append("[id] ASC");
                sql.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sql.Append(") ON [PRIMARY]");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Adds zusatzleistungid to event when dbversion is below 213, the highest threshold in
        /// this file. Existing events get 0.
        /// </summary>
        public static string getTabDef_Event_Change2(int dbversion, string sDbName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            if (dbversion < 213)
            {
                sql.Append("USE [" + getMaskierterDbName(sDbName) + "] ");
                sql.Append("SET ANSI_NULLS ON ");
                sql.Append("SET QUOTED_IDENTIFIER ON ");
                sql.Append("ALTER TABLE [dbo].[event] ");
                sql.Append("ADD zusatzleistungid [int] not null default 0 ");
            }

            return sql.ToString();
        }
    }
}
