/*
 * Builds the T-SQL batches for a series of SQL Server schema changes, each gated on a version
 * number from 214 through 260, with one method per table change. Each method takes the database's
 * current schema version and its name, and returns an empty string once the version has reached
 * that method's threshold. Otherwise it returns a single string that first switches to the named
 * database with USE and then adds columns, creates tables, or rebuilds keys and constraints. The
 * methods share no state, because each one builds its own StringBuilder, and none of them executes
 * the SQL it returns. Some scripts still assume an earlier one has been applied; for example, the
 * history-table column script needs the table that an earlier method creates.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
       /// <summary>
       /// Returns nine ALTER TABLE statements for eventbelegungen when dbversion is below 214: 213
       /// gets the full script, while 214 or higher gets an empty string. Every new column is NOT
       /// NULL with a default, which is what lets SQL Server add it to a table that already holds
       /// rows, because the existing rows receive the default.
       /// </summary>
       public static string getTabDef_Eventbelegungen_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           // The strict less-than makes the threshold the first version that already contains this
           // change. The version check is the only guard: the statements carry no existence test,
           // and SQL Server rejects an ADD for a column the table already has.
           if (dbversion < 214)
           {
               // USE makes the following DDL run in the target database whatever database the
               // connection currently points at. The name passes through EscapeDbName before it
               // goes between the square brackets.
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               // Both options are switched on for the rest of the batch before any DDL runs. This
               // same three-statement prefix appears in most methods here.
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // Statements are separated only by the trailing space of each fragment, and SQL
               // Server accepts several ALTER TABLE statements in one batch without semicolons.
               // Dropping a trailing space would run the default value into the next keyword and
               // break the batch.
               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD anzpers [int] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD gastid [int] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD eventgruppe [int] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD preisinfo [varchar](255) not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD epreis [float] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD gpreis [float] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD buchungid [int] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD belegungid [int] not null default 0 ");

               sb.Append("ALTER TABLE [dbo].[eventbelegungen] ");
               sb.Append("ADD zlbuchposid [int] not null default 0 ");


           }
           return sb.ToString();
       }


       /// <summary>
       /// Adds two int columns to event below version 215. Existing rows receive 0 for both.
       /// </summary>
       public static string getTabDef_Event_Change3(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 215)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[event] ");
               sb.Append("ADD buchbar [int] not null default 0 ");


               sb.Append("ALTER TABLE [dbo].[event] ");
               sb.Append("ADD tnunbegrenzt [int] not null default 0 ");
           }
           return sb.ToString();
       }


       /// <summary>
       /// Creates otaCompleteTransfer below version 218. Because id is IDENTITY(1,1), inserts leave
       /// id out, and the first row gets 1 with each later row getting the next value.
       /// </summary>
       public static string getTabDef_otaCompleteTransfer(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 218)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("CREATE TABLE [dbo].[otaCompleteTransfer]( ");
               sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
               sb.Append("[mandantid] [int] NOT NULL, ");
               sb.Append("[extSystem] [varchar](20) NOT NULL, ");
               sb.Append("[wochentag] [int] NOT NULL, ");
               sb.Append("[uhrzeit] [varchar](5) NOT NULL, ");
               sb.Append("[status] [int] NOT NULL, ");
               sb.Append("[lastchange] [datetime] NOT NULL, ");
               sb.Append("[lastchangeuserid] [int] NOT NULL, ");
               // The parentheses span several fragments: the one opened at CREATE TABLE closes
               // only in the last fragment. The inner ON [PRIMARY] places the key index on the
               // PRIMARY filegroup, and the outer one places the table there.
               sb.Append("CONSTRAINT [PK_otaCompleteTransfer] PRIMARY KEY CLUSTERED ");
               sb.Append("(");
               sb.Append("[id] ASC");
               sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
               sb.Append(") ON [PRIMARY]");
           }
           return sb.ToString();
       }


       /// <summary>
       /// Adds mindpers to event below version 219. This is the third separate event script, after
       /// the 215 change and before the 241 change.
       /// </summary>
       public static string getTabDef_Event_Change4(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 219)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[event] ");
               sb.Append("ADD mindpers [int] not null default 0 ");
           }
           return sb.ToString();
       }


       /// <summary>
       /// Creates belegungenHistorie below version 220. The column script for this table at 231
       /// needs it to exist.
       /// </summary>
       public static string getTabDef_BelegungenHistorie(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 220)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // histid is each history row's own identity key. id is an ordinary int with no
               // unique constraint, so several history rows may carry the same id. histat and
               // histuser come before the remaining columns.
               sb.Append("CREATE TABLE[dbo].[belegungenHistorie] (");
               sb.Append("[histid][int] IDENTITY(1, 1) NOT NULL,");
               sb.Append("[histat] [datetime] NOT NULL,");
               sb.Append("[histuser] [int] NOT NULL,");
               sb.Append("[id] [int] NOT NULL,");
               sb.Append("[mandantid] [int] NOT NULL,");
               sb.Append("[leistungid] [int] NOT NULL,");
               sb.Append("[leistungseinheitid] [int] NOT NULL,");
               sb.Append("[von] [datetime] NOT NULL,");
               sb.Append("[bis] [datetime] NOT NULL,");
               sb.Append("[info] [varchar] (255) NOT NULL,");
               sb.Append("[buchungskanal] [int] NOT NULL,");
               sb.Append("[lastchange] [datetime] NOT NULL,");
               sb.Append("[lastchangeuser] [int] NOT NULL,");
               sb.Append("[status] [int] NOT NULL,");
               sb.Append("[reservierung] [int] NOT NULL,");
               sb.Append("[checkedin] [int] NOT NULL,");
               sb.Append("[checkedout] [int] NOT NULL,");
               sb.Append("[abgerechnet] [int] NOT NULL,");
               sb.Append("[externalid] [varchar] (50) NULL,");
               sb.Append("[gruppeid][int] NOT NULL,");
               sb.Append("[reservierungBis] [date] NULL,");
               sb.Append("[checkinZaehlerstand][float] NOT NULL,");
               sb.Append("[checkinDatum] [datetime] NULL,");
               sb.Append("[checkoutZaehlerstand][float] NOT NULL,");
               sb.Append("[checkoutDatum] [datetime] NULL,");
               // The key, its options and the closing parenthesis of CREATE TABLE all sit in this
               // one fragment. The other CREATE TABLE scripts here spread the same parts over
               // several fragments.
               sb.Append("CONSTRAINT[PK_belegungenHistorie] PRIMARY KEY CLUSTERED ([histid] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]");

           }
           return sb.ToString();
       }


       /// <summary>
       /// Adds sendelektrgastkartenemail to omsDaten below version 222. Existing rows receive 0.
       /// </summary>
       public static string getTabDef_OmsDaten_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 222)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[omsDaten] ");
               sb.Append("ADD sendelektrgastkartenemail [int] not null default 0 ");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds preisgruppeid to statistikAufenthalt below version 223. The next two methods add the
       /// same column to two more statistics tables at 224 and 225, so a database at version 223
       /// gets only those two, and one at 225 gets none of the three.
       /// </summary>
       public static string getTabDef_StatistikAufenthalt_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 223)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
               // This fragment has no trailing space, which is harmless because it is the last
               // text appended.
               sb.Append("ADD preisgruppeid [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Same preisgruppeid column as the previous method, added here to statistikUmsatzNachKonten
       /// and gated on 224.
       /// </summary>
       public static string getTabDef_StatistikUmsatzNachKonten_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 224)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
               sb.Append("ADD preisgruppeid [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Same preisgruppeid column again, added to statistikUmsatzNachZL and gated on 225.
       /// </summary>
       public static string getTabDef_statistikUmsatzNachZL_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 225)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[statistikUmsatzNachZL] ");
               sb.Append("ADD preisgruppeid [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds marker to buchungpos below version 226, as one statement, with existing rows set to
       /// 0.
       /// </summary>
       public static string getTabDef_Buchungpos_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 226)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[buchungpos] ADD marker [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Creates otaloginDorderel below version 227. login and passwort are the only nullable
       /// columns, so inserts must supply every other column, because none of them has a default.
       /// </summary>
       public static string getTabDef_OtaLoginDorderel(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 227)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("CREATE TABLE [dbo].[otaloginDorderel](");
               sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
               sb.Append("[mandantid] [int] NOT NULL, ");
               sb.Append("[hotelname] [varchar](255) NOT NULL, ");
               sb.Append("[hotelcode] [varchar](10) NOT NULL, ");
               sb.Append("[login] [varchar](50) NULL, ");
               sb.Append("[passwort] [varchar](50) NULL, ");
               sb.Append("[status] [int] NOT NULL, ");
               sb.Append("[lastchange] [datetime] NOT NULL, ");
               sb.Append("[lastchangeuserid] [int] NOT NULL, ");
               sb.Append("CONSTRAINT [PK_otaloginDorderel] PRIMARY KEY CLUSTERED  ");
               sb.Append("( ");
               sb.Append("[id] ASC ");
               sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
               sb.Append(") ON [PRIMARY] ");
               // The unique index is created after the table in the same batch, so it depends on
               // the CREATE TABLE succeeding first. Once the index exists, the table holds at most
               // one row per mandantid, and a second insert with the same mandantid is rejected.
               sb.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[otaloginDorderel] (mandantid) ");
           }
           return sb.ToString();
       }

        /// <summary>
        /// Below version 229, extends the otaBuchungen key with a new idxnumber column.
        /// </summary>
        public static string getTabDef_otaBuchungen_Change6(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 229)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // The order matters. The column must exist before the new key can name it, and the
               // old PK_otaBuchungen must be dropped before a constraint with the same name can be
               // added. Existing rows all get idxnumber 0, so the new key builds only if no two
               // existing rows share the same extSystem and extId.
               sb.Append("ALTER TABLE [dbo].[otaBuchungen] ADD idxnumber [int] not null default 0;");
               sb.Append("alter table otaBuchungen drop constraint PK_otaBuchungen;");
               sb.Append("alter table otaBuchungen add constraint PK_otaBuchungen PRIMARY KEY (extSystem,extId,idxnumber);");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds externalidIdxNumber to belegungen below version 230. The method after this one adds
       /// the same column to belegungenHistorie at 231.
       /// </summary>
       public static string getTabDef_Belegungen_Change3(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 230)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[belegungen] ADD externalidIdxNumber [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Needs belegungenHistorie, which is created by the script gated on 220. A database at
       /// version 230 gets this script alone, because the one for belegungen returns empty from 230
       /// on.
       /// </summary>
       public static string getTabDef_BelegungenHistorie_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 231)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[belegungenHistorie] ADD externalidIdxNumber [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Below version 233, rebuilds IX_rechkopf_1 as a unique nonclustered constraint over
       /// rechnr, rechjahr, ausfertigung and mandantid.
       /// </summary>
       public static string getTabDef_Rechkopf_Change6(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 233)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // The drop has to come first, because the new constraint reuses the same name. The
               // add fails if existing rows already repeat any combination of the four columns.
               sb.Append("alter table rechkopf drop constraint IX_rechkopf_1;");
               sb.Append("alter table rechkopf add constraint IX_rechkopf_1 UNIQUE NONCLUSTERED ([rechnr] ASC, [rechjahr] ASC, [ausfertigung] ASC, [mandantid] ASC);");
           }
           return sb.ToString();
       }

       /// <summary>
       /// This method and the next three share threshold 234, so a database at version 233 receives
       /// all four scripts and one at 234 receives none.
       /// </summary>
       public static string getTabDef_OmsAufenthaltsgruende_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 234)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // The primary key is dropped, mandantid is added with default 1 so that every
               // existing row gets mandantid 1, and then the key is rebuilt over (id, mandantid).
               // With the new key, the same id can appear once per mandantid.
               sb.Append("alter table omsAufenthaltsgruende drop constraint PK_omsAufenthaltsgruende;");
               sb.Append("alter table omsAufenthaltsgruende add mandantid int not null default 1;");
               sb.Append("alter table omsAufenthaltsgruende add constraint PK_omsAufenthaltsgruende PRIMARY KEY CLUSTERED (id,mandantid);");
           }
           return sb.ToString();
       }

       public static string getTabDef_OmsAnreisearten_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 234)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // Same drop, add-column and rebuild sequence as for omsAufenthaltsgruende, applied
               // to omsAnreisearten.
               sb.Append("alter table omsAnreisearten drop constraint PK_omsAnreisearten;");
               sb.Append("alter table omsAnreisearten add mandantid int not null default 1;");
               sb.Append("alter table omsAnreisearten add constraint PK_omsAnreisearten PRIMARY KEY CLUSTERED (id,mandantid);");
           }
           return sb.ToString();
       }

       public static string getTabDef_OmsAufmerksam_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 234)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // Same three-step sequence again, applied to omsAufmerksam.
               sb.Append("alter table omsAufmerksam drop constraint PK_omsAufmerksam;");
               sb.Append("alter table omsAufmerksam add mandantid int not null default 1;");
               sb.Append("alter table omsAufmerksam add constraint PK_omsAufmerksam PRIMARY KEY CLUSTERED (id,mandantid);");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Unlike the three sibling scripts at 234, this one adds no mandantid column. The composite
       /// key therefore requires omsKlassen to already have a mandantid column that is NOT NULL.
       /// </summary>
       public static string getTabDef_OmsKlassen_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 234)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("alter table omsKlassen drop constraint PK_omsKlassen;");
               sb.Append("alter table omsKlassen add constraint PK_omsKlassen PRIMARY KEY CLUSTERED (id,mandantid);");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds tagabschlid to kassbuch below version 235, with existing rows set to 0. Later
       /// kassbuch scripts follow at 250 and 254.
       /// </summary>
       public static string getTabDef_Kassbuch_Change4(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 235)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[kassbuch] ADD [tagabschlid] [int] NOT NULL default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds tseseriennr to tagesabschluss below version 236. It is a NOT NULL varchar(50), and
       /// existing rows receive the literal default given in the statement.
       /// </summary>
       public static string getTabDef_Tagesabschluss_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 236)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[tagesabschluss] ADD [tseseriennr] [varchar](50) NOT NULL default '';");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds preCheckInToken to omsKonfig below version 237. It is NOT NULL, and existing rows
       /// receive the literal default.
       /// </summary>
       public static string getTabDef_omsKonfig_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 237)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[omsKonfig] ADD [preCheckInToken] [varchar](50) NOT NULL default '';");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Creates omsPreCheckInRequest below version 238. Columns declared with DEFAULT may be left
       /// out of inserts. The ids, anreise, abreise, status, lastchange and lastchangeuserid have
       /// no default and must be supplied on every insert.
       /// </summary>
       public static string getTabDef_omsPreCheckInRequest(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 238)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("CREATE TABLE [dbo].[omsPreCheckInRequest](");
               sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
               sb.Append("[mandantid] [int] NOT NULL, ");
               sb.Append("[ortid] [int] NOT NULL, ");
               sb.Append("[hausid] [int] NOT NULL, ");
               sb.Append("[uuid] [varchar](50) NOT NULL DEFAULT '', ");
               sb.Append("[internalid] [int] NOT NULL, ");
               sb.Append("[gastid] [int] NOT NULL, ");
               sb.Append("[belegungid] [int] NOT NULL, ");
               sb.Append("[buchungid] [int] NOT NULL, ");
               sb.Append("[buchposid] [int] NOT NULL, ");
               sb.Append("[anreise] [date] NOT NULL, ");
               sb.Append("[abreise] [date] NOT NULL, ");
               sb.Append("[email] [varchar](255) NOT NULL DEFAULT '', ");
               sb.Append("[ccmail] [int] NOT NULL DEFAULT 0, ");
               sb.Append("[sendmail] [int] NOT NULL DEFAULT 0, ");
               // fillstatus holds exactly one character. Rows inserted without a value get the
               // default written here.
               sb.Append("[fillstatus] [varchar](1) NOT NULL DEFAULT 'o', ");
               sb.Append("[testzugang] [int] NOT NULL DEFAULT 0, ");
               sb.Append("[link] [varchar](255) NOT NULL DEFAULT '', ");
               sb.Append("[status] [int] NOT NULL, ");
               sb.Append("[lastchange] [datetime] NOT NULL, ");
               sb.Append("[lastchangeuserid] [int] NOT NULL, ");
               sb.Append("CONSTRAINT [PK_omsPreCheckInRequest] PRIMARY KEY CLUSTERED  ");
               sb.Append("( ");
               sb.Append("[id] ASC ");
               sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
               sb.Append(") ON [PRIMARY] ");
           }
           return sb.ToString();
       }

        /// <summary>
        /// Creates timedLog below version 239.
        /// </summary>
        public static string getTabDef_timedLog(int dbversion, string sDbName)
      {

          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          if (dbversion < 239)
          {
              sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
              sb.Append("SET ANSI_NULLS ON ");
              sb.Append("SET QUOTED_IDENTIFIER ON ");
              sb.Append("CREATE TABLE [dbo].[timedLog](");
              // id has no IDENTITY, so every insert must supply it, and the primary key rejects an
              // id that is already present.
              sb.Append("[id] [int] NOT NULL,");
              sb.Append("[ip] [varchar](100) NOT NULL DEFAULT '', ");
              sb.Append("[lastchange] [datetime] NOT NULL, ");
              sb.Append("[lastchangeuserid] [int] NOT NULL, ");
              sb.Append("CONSTRAINT [PK_timedlog] PRIMARY KEY CLUSTERED  ");
              sb.Append("( ");
              sb.Append("[id] ASC ");
              sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
              sb.Append(") ON [PRIMARY] ");

          }
          return sb.ToString();
      }

        /// <summary>
        /// Adds eventGruppe to event below version 241. It is a varchar(50), unlike the int
        /// eventgruppe column that the 214 script adds to eventbelegungen.
        /// </summary>
        public static string getTabDef_Event_Change5(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 241)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[event] ADD [eventGruppe] [varchar](50) NOT NULL default '';");
           }
           return sb.ToString();
       }

        /// <summary>
        /// Below version 243, changes the existing wert column of parameter to varchar(255) in
        /// place, with no new column and no data copy.
        /// </summary>
        public static string getTabDef_Parameter_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 243)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[parameter] alter column [wert] [varchar](255);");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds five columns to arrangements below version 244. The three dateTime columns are
       /// nullable with default NULL, so existing rows hold NULL. The two float columns are NOT
       /// NULL, and existing rows get 0.
       /// </summary>
       public static string getTabDef_Arrangements_Change3(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 244)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[arrangements] ADD fvabgabeBis [dateTime] NULL default NULL;");
               sb.Append("ALTER TABLE [dbo].[arrangements] ADD fvabgabe2 [float] NOT NULL DEFAULT 0;");
               sb.Append("ALTER TABLE [dbo].[arrangements] ADD fvabgabe2Bis [dateTime] NULL default NULL;");
               sb.Append("ALTER TABLE [dbo].[arrangements] ADD fvabgabe3 [float] NOT NULL DEFAULT 0;");
               sb.Append("ALTER TABLE [dbo].[arrangements] ADD fvabgabe3Bis [dateTime] NULL default NULL;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds ebrutto to buchungpos_preisdetails below version 245. Existing rows receive 0.
       /// </summary>
       public static string getTabDef_Buchungpos_Preisdetails_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 245)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[buchungpos_preisdetails] ");
               sb.Append("ADD ebrutto [float] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// From here on, several scripts send only USE and the ALTER, without the two SET
       /// statements. The statements that follow use only bracketed or plain identifiers and no
       /// double quotes.
       /// </summary>
       public static string getTabDef_DatevExporteDetails_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 247)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[datevExporteDetails] ");
               sb.Append("ADD storniert [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds datevUebergabe and datevStornoUebergabe to rechkopf below version 248. The script
       /// gated on 259 adds the same two names to rechkopf_historie.
       /// </summary>
       public static string getTabDef_Rechkopf_Change7(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 248)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[rechkopf] ");
               sb.Append("ADD datevUebergabe [int] not null default 0;");
               sb.Append("ALTER TABLE [dbo].[rechkopf] ");
               sb.Append("ADD datevStornoUebergabe [int] not null default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds integriert to DatevExporte below version 249. Existing rows receive 0.
       /// </summary>
       public static string getTabDef_DatevExporte_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 249)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[DatevExporte] ");
               sb.Append("ADD integriert [int] not null default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds the same two columns as the 248 rechkopf script, here to kassbuch, gated on 250.
       /// </summary>
       public static string getTabDef_Kassbuch_Change5(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 250)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[kassbuch] ");
               sb.Append("ADD datevUebergabe [int] not null default 0;");
               sb.Append("ALTER TABLE [dbo].[kassbuch] ");
               sb.Append("ADD datevStornoUebergabe [int] not null default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds tageBis to mailingProfilAktionen below version 252. Existing rows receive 0.
       /// </summary>
       public static string getTabDef_MailingProfilAktionen_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 252)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[mailingProfilAktionen] ");
               sb.Append("ADD tageBis [int] not null default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds zahldatum to kassbuch below version 254. The column is nullable with default NULL,
       /// so existing rows hold NULL.
       /// </summary>
       public static string getTabDef_Kassbuch_Change6(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 254)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[kassbuch] ");
               sb.Append("ADD zahldatum [dateTime] null default null;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds pdfTimeout to omsKonfig below version 255. Existing rows, and later inserts that
       /// leave the column out, get 20.
       /// </summary>
       public static string getTabDef_omsKonfig_Change2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 255)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[omsKonfig] ADD [pdfTimeout] [int] NOT NULL default 20;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// This method and the next share threshold 256 and add the same landid column with default
       /// 45. A database at version 255 therefore gets both, and all existing inhaber and objekte
       /// rows receive 45.
       /// </summary>
       public static string getTabDef_Inhaber_Change1(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 256)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[inhaber] ");
               sb.Append("ADD landid [int] NOT NULL default 45;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Same landid column and default as the inhaber script, applied to objekte.
       /// </summary>
       public static string getTabDef_Objekte_Change3(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 256)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("ALTER TABLE [dbo].[objekte] ");
               sb.Append("ADD landid [int] NOT NULL default 45;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Creates zahlungskonditionen below version 257. kondtext is NOT NULL ntext with no
       /// default, so every insert must supply it. status defaults to 0, and id is an identity
       /// starting at 1.
       /// </summary>
       public static string getTabDef_Zahlungskonditionen(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 257)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("CREATE TABLE [dbo].[zahlungskonditionen](");
               sb.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
               sb.Append("[bezeichnung] [varchar](50) NOT NULL, ");
               sb.Append("[tage] [int] NOT NULL, ");
               sb.Append("[kondtext] [ntext] NOT NULL, ");
               sb.Append("[status] [int] NOT NULL DEFAULT 0, ");
               sb.Append("[lastchange] [datetime] NOT NULL, ");
               sb.Append("[lastchangeuserid] [int] NOT NULL, ");
               sb.Append("CONSTRAINT [PK_zahlungskonditionen] PRIMARY KEY CLUSTERED (");
               sb.Append("[id] ASC ");
               sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
               sb.Append(") ON [PRIMARY] ");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Adds zahlkondid to rechkopf below version 258, with existing rows set to 0. No foreign
       /// key is declared, so the database does not check the stored value against any other table.
       /// </summary>
       public static string getTabDef_Rechkopf_Change8(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 258)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[rechkopf] ADD zahlkondid [int] not null default 0");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Below version 259, adds four columns to rechkopf_historie. datevUebergabe,
       /// datevStornoUebergabe and zahlkondid repeat columns that the 248 and 258 scripts add to
       /// rechkopf. The table must already exist, because nothing in these methods creates it.
       /// </summary>
       public static string getTabDef_RechkopfHistorieFelderNachtragen2(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 259)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               sb.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD svusereid [int] not null default 0;");
               sb.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD datevUebergabe [int] not null default 0;");
               sb.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD datevStornoUebergabe [int] not null default 0;");
               sb.Append("ALTER TABLE [dbo].[rechkopf_historie] ADD zahlkondid [int] not null default 0;");
           }
           return sb.ToString();
       }

       /// <summary>
       /// Last gate in this set: a database at version 259 gets a script only from this method,
       /// because every other method here returns an empty string for 259.
       /// </summary>
       public static string getTabDef_Gastdaten_Change5(int dbversion, string sDbName)
       {

           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           if (dbversion < 260)
           {
               sb.Append("USE [" + EscapeDbName(sDbName) + "] ");
               sb.Append("SET ANSI_NULLS ON ");
               sb.Append("SET QUOTED_IDENTIFIER ON ");
               // steuernr is nullable and its default is NULL, so existing guest rows hold NULL.
               // Unlike most columns added here, it carries no NOT NULL requirement.
               sb.Append("ALTER TABLE [dbo].[gastdaten] ADD steuernr [varchar](20) default NULL;");
           }
           return sb.ToString();
       }

    }

}
