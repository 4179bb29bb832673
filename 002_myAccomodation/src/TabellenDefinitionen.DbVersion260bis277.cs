/*
 * Builds SQL Server migration scripts as plain strings for the schema steps tied to database
 * versions 260 to 277. Each versioned method takes the current database version and the database
 * name. It returns its whole script only when the version is below that method's threshold, and an
 * empty string otherwise. The caller can therefore ask every method and run only what comes back
 * non-empty. Every script starts the same way: it switches to the named database (the name escaped
 * by QuoteDbName), sets ANSI_NULLS and QUOTED_IDENTIFIER, then adds columns, tables, indexes or
 * constraints. The archive table script is the exception: it takes no version and is always
 * returned in full.
 */
using System;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
        #region VERSIONIERUNG

        /// <summary>
        /// Escapes a database name for use inside square brackets by doubling each closing bracket,
        /// so the name stays one identifier. For example, "a]b" becomes "a]]b", giving "USE
        /// [a]]b]". A null name comes back as null, and string concatenation then turns it into
        /// "USE [] ".
        /// </summary>
        private static string QuoteDbName(string sDbName)
        {
            return sDbName == null ? null : sDbName.Replace("]", "]]");
        }

        #region Rechkopf
        /// <summary>
        /// Adds a nullable steuernr column of up to 20 characters to both rechkopf and
        /// rechkopf_historie, so the two tables keep the same column. A version of 259 yields the
        /// script and 260 yields an empty string.
        /// </summary>
        public static string getTabDef_Rechkopf_Change9(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            // The threshold is strict: only versions below 260 get the script. A database already
            // at 260 or above gets nothing, so the step is not repeated.
            if (dbversion < 260)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[rechkopf] ADD steuernr [varchar](20) default NULL; ");
                sCmd.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD steuernr [varchar](20) default NULL; ");
            }
            return sCmd.ToString();

        }
        #endregion
        #region Schriftverkehr
        /// <summary>
        /// Adds a nullable varbinary(max) xmldata column to schriftverkehr for versions below 261.
        /// Existing rows keep NULL in it.
        /// </summary>
        public static string getTabDef_Schriftverkehr_Change2(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 261)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[schriftverkehr] ADD xmldata [varbinary](max) NULL default NULL;");
            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Adds zahlkondid to gastdaten for versions below 262. Because the column is NOT NULL, the
        /// default of 0 is what lets existing rows take the new column.
        /// </summary>
        public static string getTabDef_Gastdaten_Change6(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 262)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[gastdaten] ADD zahlkondid [int] not null default 0;");
            }
            return sCmd.ToString();
        }
        #endregion
        #region OPENTRAVELALLIANCE
        /// <summary>
        /// Creates otaLoginDirs21 for versions below 263: one row of property id and password per
        /// mandant, keyed by an identity id.
        /// </summary>
        public static string getTabDef_OtaLoginDirs21(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 263)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("CREATE TABLE [dbo].[otaLoginDirs21](");
                sCmd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sCmd.Append("[mandantId] [int] NOT NULL, ");
                sCmd.Append("[propertyId] [int] NOT NULL, ");
                sCmd.Append("[propertyPasswort] [varchar](100) NOT NULL, ");
                sCmd.Append("[status] [int] NOT NULL, ");
                sCmd.Append("[lastchange] [datetime] NOT NULL, ");
                sCmd.Append("[lastchangeuserid] [int] NOT NULL, ");
                // The clustered primary key sits on the identity id. The unique index below
                // additionally limits the table to one row per mandantid, so a second insert for
                // the same mandant fails.
                sCmd.Append("CONSTRAINT [PK_otaLoginDirs21] PRIMARY KEY CLUSTERED  ");
                sCmd.Append("( ");
                sCmd.Append("[id] ASC ");
                sCmd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sCmd.Append(") ON [PRIMARY] ");
                sCmd.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[otaLoginDirs21] (mandantid) ");

            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Creates otamappingAlter for versions below 264. Each row maps an external system and id,
        /// plus an age range given by minAge and maxAge, to an arrangementid for one mandant.
        /// </summary>
        public static string getTabDef_OtaMappingAlter(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 264)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("CREATE TABLE [dbo].[otamappingAlter](");
                sCmd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sCmd.Append("[mandantid] [int] NOT NULL, ");
                sCmd.Append("[extSystem] [varchar](20) NOT NULL, ");
                sCmd.Append("[extId] [varchar](20) NOT NULL, ");
                sCmd.Append("[minAge] [int] NOT NULL, ");
                sCmd.Append("[maxAge] [int] NOT NULL, ");
                sCmd.Append("[arrangementid] [int] NOT NULL, ");
                sCmd.Append("[status] [int] NOT NULL, ");
                sCmd.Append("[lastchange] [datetime] NOT NULL, ");
                sCmd.Append("[lastchangeuserid] [int] NOT NULL, ");
                sCmd.Append("CONSTRAINT [PK_otamappingAlter] PRIMARY KEY CLUSTERED  ");
                sCmd.Append("( ");
                sCmd.Append("[id] ASC ");
                sCmd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sCmd.Append(") ON [PRIMARY] ");
                // These three indexes are not unique, so several mappings may share a mandant, an
                // arrangement or an external key. The extSystem/extId index serves lookups by
                // external system and id together.
                sCmd.Append("CREATE INDEX KEY_mandantid ON [dbo].[otamappingAlter] (mandantid) ");
                sCmd.Append("CREATE INDEX KEY_arrangementid ON [dbo].[otamappingAlter] (arrangementid) ");
                sCmd.Append("CREATE INDEX KEY_ext ON [dbo].[otamappingAlter] (extSystem,extId) ");

            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Adds arrangementid to otaPreise for versions below 265. Existing rows get 0 because the
        /// column is NOT NULL with that default.
        /// </summary>
        public static string getTabDef_otaPreise_Change2(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 265)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[otaPreise] ");
                sCmd.Append("ADD [arrangementid] [int] NOT NULL default 0");
            }
            return sCmd.ToString();

        }
        /// <summary>
        /// Adds a bezeichnung text of up to 100 characters to otamappingLogies for versions below
        /// 266. Existing rows are filled with an empty string.
        /// </summary>
        public static string getTabDef_otamappingLogies_Change2(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 266)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[otamappingLogies] ");
                sCmd.Append("ADD [bezeichnung] [varchar](100) NOT NULL default ''");
            }
            return sCmd.ToString();

        }

        /// <summary>
        /// For versions below 267, adds rateplancode to konditionen and rebuilds the IX_KONDITIONEN
        /// unique constraint so it includes that column. The same mandant, leistung, bereich and
        /// von/bis range may then appear once per rate plan code.
        /// </summary>
        public static string getTabDef_Konditionen_Change1(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 267)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[konditionen] ");
                sCmd.Append("ADD [rateplancode] [varchar](20) NOT NULL default '';");
                // The column must be added before the constraint that names it. The old constraint
                // must be dropped before a new one with the same name can be added. Existing rows
                // all get '' as rateplancode, so they stay as unique as under the old key.
                sCmd.Append("ALTER TABLE [dbo].[konditionen] DROP CONSTRAINT IX_KONDITIONEN;");
                sCmd.Append("ALTER TABLE [dbo].[konditionen] ADD CONSTRAINT IX_KONDITIONEN UNIQUE ");
                sCmd.Append("(");
                sCmd.Append("[mandantid] ASC,");
                sCmd.Append("[leistungid] ASC,");
                sCmd.Append("[bereich] ASC,");
                sCmd.Append("[von] ASC,");
                sCmd.Append("[bis] ASC,");
                sCmd.Append("[rateplancode] ASC);");
            }

            return sCmd.ToString();

        }
        #endregion
        #region Dokument Archivierung
        /// <summary>
        /// Creates schriftverkehrIndex for versions below 268. Each row records a document's art,
        /// reference ids, guest, type, docid, previous docid and a dokdb number, but not the
        /// document data itself.
        /// </summary>
        public static string getTabDef_SchriftverkehrIndex(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            if (dbversion < 268)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("CREATE TABLE [dbo].[schriftverkehrIndex]( ");
                sCmd.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sCmd.Append("[art] [varchar](3) NOT NULL, ");
                sCmd.Append("[refid] [int] NOT NULL, ");
                sCmd.Append("[refid2] [int] NOT NULL, ");
                sCmd.Append("[gastid] [int] NOT NULL, ");
                sCmd.Append("[doctype] [varchar](10) NOT NULL, ");
                sCmd.Append("[docid] [int] NOT NULL, ");
                sCmd.Append("[prevdocid] [int] NOT NULL, ");
                sCmd.Append("[dokdb] [int] NOT NULL, ");
                sCmd.Append("[status] [int] NOT NULL, ");
                sCmd.Append("[lastchange] [datetime] NOT NULL, ");
                sCmd.Append("[lastchangeuserid] [int] NOT NULL, ");
                sCmd.Append("CONSTRAINT [PK_schriftverkehrIndex] PRIMARY KEY CLUSTERED  ");
                sCmd.Append("( ");
                sCmd.Append("[id] ASC ");
                sCmd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sCmd.Append(") ON [PRIMARY] ");
            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Builds the full schriftverkehr table, including docdata, xmldata and prevdocid, in the
        /// named database. There is no version check, so the script is returned on every call.
        /// </summary>
        public static string getTabDef_SchriftverkehrArchivAnlegen(string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();

            sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
            sCmd.Append("SET ANSI_NULLS ON ");
            sCmd.Append("SET QUOTED_IDENTIFIER ON ");
            sCmd.Append("CREATE TABLE [dbo].[schriftverkehr]( ");
            sCmd.Append("[id] [int] NOT NULL, ");
            sCmd.Append("[mandantid] [int] NOT NULL, ");
            sCmd.Append("[art] [varchar](3) NOT NULL, ");
            sCmd.Append("[refid] [int] NOT NULL, ");
            sCmd.Append("[refid2] [int] NOT NULL, ");
            sCmd.Append("[gastid] [int] NOT NULL, ");
            sCmd.Append("[docdata] [varbinary](max) NOT NULL, ");
            sCmd.Append("[doctype] [varchar](10) NOT NULL, ");
            sCmd.Append("[status] [int] NOT NULL, ");
            sCmd.Append("[lastchange] [datetime] NOT NULL, ");
            sCmd.Append("[lastchangeuserid] [int] NOT NULL, ");
            // prevdocid and xmldata get inline defaults of 0 and NULL. refid2 and status get named
            // default constraints added after the CREATE, and none of the other NOT NULL columns
            // has a default.
            sCmd.Append("[prevdocid] [int] not null default 0,");
            sCmd.Append("[xmldata] [varbinary](max) NULL default NULL,");
            sCmd.Append("CONSTRAINT [PK_schriftverkehr] PRIMARY KEY CLUSTERED  ");
            sCmd.Append("( ");
            sCmd.Append("[id] ASC ");
            sCmd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
            sCmd.Append(") ON [PRIMARY]; ");
            sCmd.Append("ALTER TABLE [dbo].[schriftverkehr] ADD  CONSTRAINT [DF_schriftverkehr_refid2]  DEFAULT ((0)) FOR [refid2]; ");
            sCmd.Append("ALTER TABLE [dbo].[schriftverkehr] ADD  CONSTRAINT [DF_schriftverkehr_status]  DEFAULT ((0)) FOR [status]; ");
            // The art/refid/refid2 index serves lookups by reference, and the gastid index serves
            // lookups of all documents for one guest.
            sCmd.Append("CREATE INDEX KEY_art_refid ON [dbo].[schriftverkehr] (art,refid,refid2); ");
            sCmd.Append("CREATE INDEX KEY_gastid ON [dbo].[schriftverkehr] (gastid); ");
            return sCmd.ToString();
        }

        /// <summary>
        /// Adds an ausblenden int flag to preisgruppen for versions below 271. Existing rows get 0.
        /// </summary>
        public static string getTabDef_Preisgruppen_Change1(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();
            if (dbversion < 271)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[preisgruppen] ");
                sCmd.Append("ADD [ausblenden] int NOT NULL default 0");
            }
            return sCmd.ToString();
        }
        /// <summary>
        /// For versions below 272, adds three float price columns and a konto2 column to logies in
        /// four separate ALTER statements, each with its own default.
        /// </summary>
        public static string getTabDef_Logies_Change3(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();
            if (dbversion < 272)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[logies] ");
                sCmd.Append("ADD preis12 [float] NOT NULL default 0;");
                sCmd.Append("ALTER TABLE [dbo].[logies] ");
                sCmd.Append("ADD preis22 [float] NOT NULL default 0;");
                sCmd.Append("ALTER TABLE [dbo].[logies] ");
                sCmd.Append("ADD preis32 [float] NOT NULL default 0;");
                sCmd.Append("ALTER TABLE [dbo].[logies] ");
                sCmd.Append("ADD konto2 [int] NOT NULL default '';");
            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Adds a bezeichnung2 text of up to 255 characters to logies for versions below 273.
        /// Existing rows are filled with an empty string.
        /// </summary>
        public static string getTabDef_Logies_Change4(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();
            if (dbversion < 273)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("ALTER TABLE [dbo].[logies] ");
                sCmd.Append("ADD bezeichnung2 [varchar](255) NOT NULL default '';");
            }
            return sCmd.ToString();
        }

        /// <summary>
        /// For versions below 276, adds two nonclustered indexes on buchungpos: one keyed on
        /// status, and one keyed on preisgruppe then status.
        /// </summary>
        public static string getTabDef_Buchungpos_Change3(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();
            if (dbversion < 276)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                // The INCLUDE columns are stored in the index leaf rows, so a query that filters
                // on the key columns and reads only buchungid, belegungid or preisgruppe can be
                // answered from the index alone.
                sCmd.Append("CREATE NONCLUSTERED INDEX [buchpos_IX1]");
                sCmd.Append("ON [dbo].[buchungpos] ([status])");
                sCmd.Append("INCLUDE ([buchungid],[belegungid],[preisgruppe]); ");
                sCmd.Append("CREATE NONCLUSTERED INDEX [buchpos_IX2]");
                sCmd.Append("ON[dbo].[buchungpos]([preisgruppe], [status])");
                sCmd.Append("INCLUDE([buchungid], [belegungid])");
            }
            return sCmd.ToString();

        } 
        /// <summary>
        /// Creates Preisregeln for versions below 277: per mandant, person count, night count and
        /// arrangement, a price with minderbelegung, weitereperson and five surcharge amounts,
        /// stored as decimal(18,2).
        /// </summary>
        public static string getTabDef_Preisregeln(int dbversion, string sDbName)
        {
            StringBuilder sCmd = new StringBuilder();
            if (dbversion < 277)
            {
                sCmd.Append("USE [" + QuoteDbName(sDbName) + "] ");
                sCmd.Append("SET ANSI_NULLS ON ");
                sCmd.Append("SET QUOTED_IDENTIFIER ON ");
                sCmd.Append("CREATE TABLE [dbo].[Preisregeln](");
                sCmd.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sCmd.Append("[mandantid] [int] NOT NULL, ");                                  
                sCmd.Append("[personen] [int] NOT NULL, ");
                sCmd.Append("[naechte] [int] NOT NULL, ");
                sCmd.Append("[arrangementid] [int] NOT NULL, ");
                sCmd.Append("[preis] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[minderbelegung] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[weitereperson] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[zuschlag1N] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[zuschlag2N] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[zuschlag3N] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[zuschlag4N] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[zuschlag5N] [decimal](18,2) NOT NULL, ");
                sCmd.Append("[status] [int] NOT NULL, ");
                sCmd.Append("[lastchange] [datetime] NOT NULL, ");
                sCmd.Append("[lastchangeuserid] [int] NOT NULL, ");
                // The clustered primary key is the combination of mandantid, personen, naechte and
                // arrangementid, not the identity id. Only one rule can exist per combination, and
                // a second insert with the same four values fails.
                sCmd.Append("CONSTRAINT [PK_preisregeln] PRIMARY KEY CLUSTERED  ");
                sCmd.Append("( ");
                sCmd.Append("[mandantid] ASC, ");
                sCmd.Append("[personen] ASC, ");
                sCmd.Append("[naechte] ASC, ");
                sCmd.Append("[arrangementid] ASC ");
                sCmd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sCmd.Append(") ON [PRIMARY] ");
            }
            return sCmd.ToString();

        }

        #endregion


        #endregion





    }



}
