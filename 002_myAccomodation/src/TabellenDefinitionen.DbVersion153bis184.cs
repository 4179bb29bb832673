/*
 * Builds T-SQL upgrade scripts for a SQL Server database, one schema step per public method. Each
 * method takes the database's current schema version and a database name, and returns a script
 * only when that version is below the method's threshold; otherwise it returns an empty string, so
 * a step already applied is not run again. Every non-empty script first switches to the named
 * database with USE, sets ANSI_NULLS and QUOTED_IDENTIFIER on, and then creates a table, adds
 * columns, redefines a column or attaches defaults. The methods share no state apart from the
 * escaping helper, but several alter tables that an earlier step creates, so the steps must be
 * applied in ascending threshold order.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        /// <summary>
        /// Makes a database name usable inside a bracketed identifier by doubling every closing
        /// bracket, so the name cannot end the bracket early. For example, my]db becomes my]]db,
        /// and the script then reads USE [my]]db]. A null name is turned into an empty string
        /// first, so Replace is never called on null.
        /// </summary>
        private static string escapeSqlIdentifier(string sDbName)
        {
            return (sDbName ?? "").Replace("]", "]]");
        }

        // *** VERSION 153
        public static string getTabDef_otaBuchungen_Change1(int dbversion, string sDbName)
        {
            // The builder stays empty when the version check fails, so ToString then yields an
            // empty string and the caller gets no statements for a step that is already applied.
            StringBuilder sb = new StringBuilder();
        
            // The threshold is the schema version this step produces. For example, a stored
            // version of 152 gets the script, while 153 or higher gets an empty string.
            if (dbversion < 153)
            {
                // USE switches the connection to the target database, so every later statement in
                // this script acts on that database and not on whatever database the connection
                // was using before.
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                // SQL Server records the ANSI_NULLS setting with each table it creates.
                // QUOTED_IDENTIFIER affects how double-quoted text is parsed for the rest of the
                // session.
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                // Because the new column allows NULL and the default is not applied WITH VALUES,
                // rows that already exist get NULL here. Only later inserts that leave out
                // bemerkung receive the empty string.
                sb.Append("ADD bemerkung [text] NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 154
        public static string getTabDef_OtaServices(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Only a stored version of 153 or lower produces this script. A stored version of 154
            // or higher returns an empty string.
            if (dbversion < 154)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Dates von and bis and lastchange are nullable because they carry no NOT NULL.
                // Inserts must supply every NOT NULL column that has no default, while anzahl,
                // inklusiv and status fall back to 0.
                sb.Append("CREATE TABLE [dbo].[otaServices]( "); 
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[extSystem] [varchar](20) NOT NULL,");
                sb.Append("[extId] [varchar](20) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL,");
                sb.Append("[katid] [int] NOT NULL,");
                sb.Append("[rphid] [int] NOT NULL,");
                sb.Append("[von] [datetime],");
                sb.Append("[bis] [datetime],");
                sb.Append("[bezeichnung] [varchar](100) NOT NULL,");
                sb.Append("[berechnung] [varchar](100) NOT NULL,");
                sb.Append("[anzahl] [int] NOT NULL default 0,");
                sb.Append("[betrag] [float] NOT NULL,");
                sb.Append("[inklusiv] [int] NOT NULL default 0,");
                sb.Append("[status] [int] NOT NULL default 0,");
                sb.Append("[lastchange] [datetime],");
                // Primary key constraint names must be unique within the schema, which is why each
                // table in these scripts uses its own PK_ name.
                sb.Append("CONSTRAINT [PK_OtaServices] PRIMARY KEY CLUSTERED ");
                sb.Append("(");
                sb.Append("[id] ASC");
                // These are the usual index options. With IGNORE_DUP_KEY OFF, inserting a
                // duplicate id raises an error instead of silently skipping the row.
                sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(") ON [PRIMARY]");
                // Index names only have to be unique per table, so KEY_mandantid and KEY_ext can
                // be reused on other tables in later steps. The two-column KEY_ext index serves
                // lookups on extSystem alone or on extSystem together with extId.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaServices] (mandantid) ");
                sb.Append("CREATE INDEX KEY_ext ON [dbo].[otaServices] (extSystem,extId) ");

            }

            return sb.ToString();
        }

        // *** VERSION 155
        public static string getTabDef_OtaMappingServices(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 155)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Creates a table whose column layout differs from otaServices: description and
                // type are nullable, while price, status and the change stamp with its user id are
                // required and have no defaults, so every insert must provide them.
                sb.Append("CREATE TABLE [dbo].[otamappingServices](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[extSystem] [varchar](20) NOT NULL, ");
                sb.Append("[extId] [varchar](20) NOT NULL, ");
                sb.Append("[extBez] [varchar](100) NULL, ");
                sb.Append("[extPrice] [float] NOT NULL, ");
                sb.Append("[extType] [varchar](50) NULL, ");
                sb.Append("[zleistungid] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_otamappingServices] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                // Three secondary indexes: one on mandantid, one on zleistungid and one on the
                // pair of extSystem and extId, so that lookups by any of these avoid a scan of the
                // clustered key.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otamappingServices] (mandantid) ");
                sb.Append("CREATE INDEX KEY_zleistungid ON [dbo].[otamappingServices] (zleistungid) ");
                sb.Append("CREATE INDEX KEY_ext ON [dbo].[otamappingServices] (extSystem,extId) ");
            }

            return sb.ToString();
        }

        // *** VERSION 156
        public static string getTabDef_OtaMappingLogie(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 156)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Creates otamappingLogies. The version 171 step later adds preisgruppeid to this
                // table, so that step fails if it runs before this one.
                sb.Append("CREATE TABLE [dbo].[otamappingLogies](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[extSystem] [varchar](20) NOT NULL, ");
                sb.Append("[extId] [varchar](20) NOT NULL, ");
                sb.Append("[logieid] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_otamappingLogies] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                // KEY_logieid indexes logieid, the column that plays the same role here as
                // zleistungid does in the otamappingServices table.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[otamappingLogies] (mandantid) ");
                sb.Append("CREATE INDEX KEY_logieid ON [dbo].[otamappingLogies] (logieid) ");
                sb.Append("CREATE INDEX KEY_ext ON [dbo].[otamappingLogies] (extSystem,extId) ");
            }

            return sb.ToString();
        }

        // *** VERSION 157
        public static string getTabDef_otaBuchungen_Change2(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Only a stored version of 156 or lower produces this script. Like every step that
            // alters otaBuchungen, it requires that table to exist already.
            if (dbversion < 157)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                // As with bemerkung, the column is nullable and the default is not applied WITH
                // VALUES, so existing bookings get NULL in rateplanid and only later inserts that
                // leave it out receive the empty string.
                sb.Append("ADD rateplanid [varchar](20) NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 158
        public static string getTabDef_buchungpos_zusatzleistungen_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 158)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ");
                // When a NOT NULL column with a default is added, SQL Server fills every existing
                // row with that default. Here every existing row therefore starts with an empty
                // deliverynoteid.
                sb.Append("ADD deliverynoteid [varchar](50) NOT NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 159
        public static string getTabDef_otaBuchungen_Change3(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 159)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                // Redefines extId as varchar(50) NOT NULL. SQL Server rejects this statement if
                // any existing value does not fit the new definition, such as a NULL value.
                sb.Append("ALTER COLUMN extId [varchar](50) NOT NULL");
            }

            return sb.ToString();
        }

        // *** VERSION 160
        public static string getTabDef_otaBuchungen_Change4(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 160)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                // The nine ADD statements run in sequence in one script. Each column is NOT NULL
                // with an empty-string default, so existing bookings get an empty string in each
                // new field rather than NULL.
                sb.Append("ADD [firma] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [anrede] [varchar](20) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [vorname] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [nachname] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [strasse] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [plz] [varchar](20) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [ort] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [land] [varchar](100) NOT NULL default ''");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                sb.Append("ADD [email] [varchar](255) NOT NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 161
        public static string getTabDef_otaBuchungen_Change5(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Only a stored version of 160 or lower produces this script. It requires the
            // otaBuchungen table to exist already.
            if (dbversion < 161)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaBuchungen] ");
                // Like the fields added in version 160, telefon is NOT NULL with an empty-string
                // default, so existing rows receive an empty string.
                sb.Append("ADD [telefon] [varchar](100) NOT NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 162
        public static string getTabDef_Angebotpos_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 162)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[angebotpos] ");
                // Every existing angebotpos row gets 0 in the new float column because it is NOT
                // NULL with a default.
                sb.Append("ADD [fvabgabetag] [float] NOT NULL default 0");
            }

            return sb.ToString();
        }


        // *** VERSION 163
        public static string getTabDef_ListenAnreise_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 163)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[listenAnreise] ");
                // Makes bemerkung NOT NULL. This statement fails if any existing row still holds
                // NULL in that column, so such rows must be filled in first.
                sb.Append("ALTER COLUMN [bemerkung] [text] NOT NULL");
            }

            return sb.ToString();
        }

        // *** VERSION 167
        public static string getTabDef_otaPreise_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 167)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaPreise] ");
                // Adds rateplancode to otaPreise. The version 169 step adds a column with the same
                // name and definition to otaKonditionen.
                sb.Append("ADD [rateplancode] [varchar](20) NOT NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 169
        public static string getTabDef_otaKonditionen_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 169)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otaKonditionen] ");
                sb.Append("ADD [rateplancode] [varchar](20) NOT NULL default ''");
            }

            return sb.ToString();
        }

        // *** VERSION 171
        public static string getTabDef_otamappingLogies_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 171)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("ALTER TABLE [dbo].[otamappingLogies] ");
                // Existing mappings get preisgruppeid 0. This step alters the table created by the
                // version 156 step and must come after it.
                sb.Append("ADD [preisgruppeid] [int] NOT NULL default 0");
            }

            return sb.ToString();
        }


        // *** VERSION 173
        public static string getTabDef_csvimportsettings(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 173)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Every column except id allows NULL and none has a default, so rows can be
                // inserted with only some fields set. There is no secondary index, only the
                // clustered primary key.
                sb.Append("CREATE TABLE[dbo].[csvimportsettings] ( ");
                sb.Append("[id][int] IDENTITY(1, 1) NOT NULL, ");
                sb.Append("[profilname] [varchar] (255) NULL, ");
                sb.Append("[csvfeld] [varchar] (255) NULL, ");
                sb.Append("[csvposition] [int] NULL, ");
                sb.Append("[dbfeld] [varchar] (255) NULL, ");
                sb.Append("[dbfeldbez] [varchar] (255) NULL, ");
                sb.Append("[dbstamm] [varchar] (50) NULL, ");
                sb.Append("[fixwert] [varchar] (255) NULL, ");
                sb.Append("[codierung] [varchar] (10) NULL, ");
                sb.Append("[trennzeichen] [varchar] (10) NULL, ");
                // The primary key definition is inline here, in one string. It has the same
                // options as the multi-line definitions in the other steps.
                sb.Append("CONSTRAINT [PK_csvimportsettings] PRIMARY KEY CLUSTERED ( [id] ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY] ");
            }

            return sb.ToString();
        }

        // *** VERSION 174
        public static string getTabDef_csvimportjobs(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 174)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("CREATE TABLE[dbo].[csvimportjobs] ( ");
                sb.Append("[id] [int] IDENTITY(1, 1) NOT NULL, ");
                // Inline DEFAULT clauses get names generated by SQL Server, unlike the explicitly
                // named DF_xmsDaten_status constraint in the version 179 step. Every column except
                // id is therefore optional on insert.
                sb.Append("[jobname] [varchar] (255) NOT NULL DEFAULT '', ");
                sb.Append("[mandantid] [int] NOT NULL DEFAULT 0, ");
                sb.Append("[profilname] [varchar] (255) NOT NULL DEFAULT '', ");
                sb.Append("[importsource] [varchar] (255) NOT NULL DEFAULT '', ");
                sb.Append("[selectfile] [int] NOT NULL DEFAULT 0, ");
                sb.Append("[useaddresscheck] [int] NOT NULL DEFAULT 0, ");
                sb.Append("[erstezeileueberschrift] [int] NOT NULL DEFAULT 0, ");
                sb.Append("CONSTRAINT [PK_csvimportjobs] PRIMARY KEY CLUSTERED ( [id] ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY] ");
            }

            return sb.ToString();
        }

        // *** VERSION 175
        public static string getTabDef_Gastdaten_Change4(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 175)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Each statement attaches an unnamed default to a column that already exists.
                // Defaults affect only future inserts that leave out the column and do not change
                // stored rows. SQL Server rejects ADD DEFAULT for a column that already has a
                // default, so this step can only succeed once.
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR firma; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR vorname; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR nachname; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR strasse; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR plz; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR ort; ");
                // The quoted literals are implicitly converted to the column's type when a default
                // is used.
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '45' FOR landid; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '45' FOR staatsangehid; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR beruf; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '0' FOR werbesourceid; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR konfession; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR kfzkennzeichen; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR passnummer; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR stammzimmer; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR bemerkung; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR notizintern; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR iban; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR bic; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '' FOR bank; ");
                sb.Append("ALTER TABLE [dbo].[gastdaten] ADD DEFAULT '0' FOR verstorben; ");
            }

            return sb.ToString();
        }

        // *** VERSION 178
        public static string getTabDef_Verpflegungsliste_Change1(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 178)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // The four meal columns are added in order, with statements separated by
                // semicolons. Each is NOT NULL with a default of 0, so existing list rows start at
                // 0.
                sb.Append("ALTER TABLE [dbo].[verpflegungsliste] ADD [alacarteMorgens] [int] NOT NULL default 0;");
                sb.Append("ALTER TABLE [dbo].[verpflegungsliste] ADD [alacarteMittags] [int] NOT NULL default 0;");
                sb.Append("ALTER TABLE [dbo].[verpflegungsliste] ADD [alacarteNachmittags] [int] NOT NULL default 0;");
                sb.Append("ALTER TABLE [dbo].[verpflegungsliste] ADD [alacarteAbends] [int] NOT NULL default 0;");
            }

            return sb.ToString();
        }

        // *** VERSION 179
        public static string getTabDef_XmsDaten(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 179)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Creates one wide row per booking position. The main guest's data sits in the
                // h-prefixed columns, and up to seven further persons sit in the groups b1 through
                // b7, each group holding a guest id, salutation id and text, first and last name,
                // and birth date.
                sb.Append("CREATE TABLE [dbo].[xmsDaten](");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[mandantid] [int] NOT NULL, ");
                sb.Append("[buchungid] [int] NOT NULL, ");
                sb.Append("[buchposid] [int] NOT NULL, ");
                // Arrival, departure and birth dates use the date type, which has no time part,
                // while lastchange keeps datetime.
                sb.Append("[anreise] [date] NOT NULL, ");
                sb.Append("[abreise] [date] NOT NULL, ");
                sb.Append("[hgastid] [int] NOT NULL, ");
                sb.Append("[firma] [varchar](100) NOT NULL, ");
                sb.Append("[reisegruppe] [varchar](100) NOT NULL, ");
                sb.Append("[hanredeid] [int] NOT NULL, ");
                sb.Append("[hanrede] [varchar](50) NOT NULL, ");
                sb.Append("[hvorname] [varchar](100) NOT NULL, ");
                sb.Append("[hnachname] [varchar](100) NOT NULL, ");
                sb.Append("[hstrasse] [varchar](100) NOT NULL, ");
                sb.Append("[hplz] [varchar](10) NOT NULL, ");
                sb.Append("[hort] [varchar](100) NOT NULL, ");
                sb.Append("[hlandid] [int] NOT NULL, ");
                sb.Append("[hstaatsangehid] [int] NOT NULL, ");
                sb.Append("[hpassnummer] [varchar](50) NOT NULL, ");
                sb.Append("[hemail] [varchar](255) NOT NULL, ");
                sb.Append("[hemailerlaubt] [bit] NOT NULL, ");
                sb.Append("[hgebdatum] [date] NOT NULL, ");
                // All companion columns are NOT NULL with no defaults, so an insert must supply
                // values even for companion slots that are not used.
                sb.Append("[b1gastid] [int] NOT NULL, ");
                sb.Append("[b1anredeid] [int] NOT NULL, ");
                sb.Append("[b1anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b1vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b1nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b1gebdatum] [date] NOT NULL, ");
                sb.Append("[b2gastid] [int] NOT NULL, ");
                sb.Append("[b2anredeid] [int] NOT NULL, ");
                sb.Append("[b2anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b2vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b2nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b2gebdatum] [date] NOT NULL, ");
                sb.Append("[b3gastid] [int] NOT NULL, ");
                sb.Append("[b3anredeid] [int] NOT NULL, ");
                sb.Append("[b3anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b3vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b3nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b3gebdatum] [date] NOT NULL, ");
                sb.Append("[b4gastid] [int] NOT NULL, ");
                sb.Append("[b4anredeid] [int] NOT NULL, ");
                sb.Append("[b4anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b4vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b4nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b4gebdatum] [date] NOT NULL, ");
                sb.Append("[b5gastid] [int] NOT NULL, ");
                sb.Append("[b5anredeid] [int] NOT NULL, ");
                sb.Append("[b5anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b5vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b5nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b5gebdatum] [date] NOT NULL, ");
                sb.Append("[b6gastid] [int] NOT NULL, ");
                sb.Append("[b6anredeid] [int] NOT NULL, ");
                sb.Append("[b6anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b6vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b6nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b6gebdatum] [date] NOT NULL, ");
                sb.Append("[b7gastid] [int] NOT NULL, ");
                sb.Append("[b7anredeid] [int] NOT NULL, ");
                sb.Append("[b7anrede] [varchar](50) NOT NULL, ");
                sb.Append("[b7vorname] [varchar](100) NOT NULL, ");
                sb.Append("[b7nachname] [varchar](100) NOT NULL, ");
                sb.Append("[b7gebdatum] [date] NOT NULL, ");
                sb.Append("[ortid] [int] NOT NULL, ");
                sb.Append("[hausid] [int] NOT NULL, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                // Refid is the only column given a default when the table is created; status gets
                // its default from the separately added constraint below.
                sb.Append("[refid] [int] NOT NULL default 0, ");
                sb.Append("CONSTRAINT [PK_xmsDaten] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");

                // Adds a named default of 0 for status after the table exists. Together with the
                // inline default on refid, this means inserts may leave out only status, refid and
                // the identity id.
                sb.Append("ALTER TABLE [dbo].[xmsDaten] ADD  CONSTRAINT [DF_xmsDaten_status]  DEFAULT ((0)) FOR [status]");

                // Five single-column indexes on mandantid, hausid, ortid, buchungid and buchposid
                // support lookups by each of these keys.
                sb.Append("CREATE INDEX KEY_mandantid ON [dbo].[xmsDaten] (mandantid) ");
                sb.Append("CREATE INDEX KEY_hausid ON [dbo].[xmsDaten] (hausid) ");
                sb.Append("CREATE INDEX KEY_ortid ON [dbo].[xmsDaten] (ortid) ");
                sb.Append("CREATE INDEX KEY_buchungid ON [dbo].[xmsDaten] (buchungid) ");
                sb.Append("CREATE INDEX KEY_buchposid ON [dbo].[xmsDaten] (buchposid)");
            }

            return sb.ToString();
        }

        // *** VERSION 180
        public static string getTabDef_Kassbuch_Change3(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 180)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Adds verwendung to kassbuch. Existing cash book rows get an empty string because
                // the column is NOT NULL with a default.
                sb.Append("ALTER TABLE [dbo].[kassbuch] ADD [verwendung] [varchar](255) NOT NULL default '';");
            }

            return sb.ToString();
        }

        // *** VERSION 181
        public static string getTabDef_buchungpos_zusatzleistungen_Change2(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 181)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Existing additional-service rows get belegungid 0, because the column is NOT
                // NULL with a default.
                sb.Append("ALTER TABLE [dbo].[buchungpos_zusatzleistungen] ADD [belegungid] [int] NOT NULL default 0;");
            }

            return sb.ToString();
        }

        // *** VERSION 182
        public static string getTabDef_Angebot_Zusatztexte(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 182)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // Stores numbered extra texts per angebotid. The nr column defaults to 1 when an
                // insert leaves it out.
                sb.Append("CREATE TABLE [dbo].[angebot_zusatztexte]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[angebotid] [int] NOT NULL, ");
                // The text column is varbinary(max), so it holds raw bytes rather than characters,
                // and whatever reads it must know the encoding used when it was written.
                sb.Append("[text] [varbinary](max) NOT NULL, ");
                sb.Append("[nr] [int] NOT NULL DEFAULT 1, ");
                sb.Append("[status] [int] NOT NULL, ");
                sb.Append("[lastchange] [datetime] NOT NULL, ");
                sb.Append("[lastchangeuserid] [int] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_angebot_zusatztexte] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
                // Indexes angebotid so that the texts belonging to one offer can be found without
                // scanning the table.
                sb.Append("CREATE INDEX KEY_angebotid ON [dbo].[angebot_zusatztexte] (angebotid) ");
            }

            return sb.ToString();
        }

        // *** VERSION 184
        public static string getTabDef_OTATransLog(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            if (dbversion < 184)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                // This step and the next share threshold 184, so a database at version 183 or
                // lower receives both table scripts.
                sb.Append("CREATE TABLE [dbo].[otaTransLog]( ");
                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sb.Append("[extSystem] [varchar](20) NOT NULL, ");
                sb.Append("[hotelcode] [varchar](50) NOT NULL, ");
                sb.Append("[anzmeld] [int] NOT NULL, ");
                sb.Append("[at] [datetime] NOT NULL, ");
                sb.Append("[result] [int] NOT NULL, ");
                // Request and response XML are stored in the text type. Both are NOT NULL, so each
                // log row must carry both documents.
                sb.Append("[requestxml] [text] NOT NULL, ");
                sb.Append("[resultxml] [text] NOT NULL, ");
                sb.Append("CONSTRAINT [PK_otaTransLog] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
            }

            return sb.ToString();
        }

        // *** VERSION 184
        public static string getTabDef_OTATransLogDetail(int dbversion, string sDbName)
        {
            StringBuilder sb = new StringBuilder();

            // Same threshold as the transaction log table above. The caller must run both scripts
            // for version 184 to be complete.
            if (dbversion < 184)
            {
                sb.Append("USE [" + escapeSqlIdentifier(sDbName) + "] ");
                sb.Append("SET ANSI_NULLS ON ");
                sb.Append("SET QUOTED_IDENTIFIER ON ");

                sb.Append("CREATE TABLE [dbo].[otaTransLogDetail]( ");

                sb.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                // tlid has neither an index nor a foreign key, so the database does not enforce
                // any link between detail rows and otaTransLog.
                sb.Append("[tlid] [int] NOT NULL, ");
                sb.Append("[invcode] [varchar](20) NOT NULL, ");
                sb.Append("[von] [datetime] NOT NULL, ");
                sb.Append("[bis] [datetime] NOT NULL, ");
                sb.Append("[anzahl] [int] NOT NULL, ");
                sb.Append("[status] [varchar](10) NOT NULL, ");
                sb.Append("CONSTRAINT [PK_otaTransLogDetail] PRIMARY KEY CLUSTERED  ");
                sb.Append("( ");
                sb.Append("[id] ASC ");
                sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sb.Append(") ON [PRIMARY] ");
            }

            return sb.ToString();
        }

    }
}
