/*
 * Builds T-SQL schema migration scripts for a SQL Server database, one static method per step,
 * with version thresholds running from 73 to 98. Each method takes the database's current schema
 * version and its name, and fills a local StringBuilder only when that version is below the step's
 * threshold; otherwise it returns an empty string. Because of this, the same set of calls can be
 * made against a database at any version, and only the steps it still lacks produce SQL. Most
 * scripts switch to the database with USE and set two session options, then create a table with a
 * clustered primary key and optional indexes, add or alter columns, or add an index; one script
 * drops tables instead. The methods share no state and only return text; running the SQL is left
 * to the caller.
 */
using System;
using System.Text;

namespace myAccomodation
{
    public partial class TabellenDefinitionen
    {
		//Create Table für Historie
		public static string getTabDef_Historie(int dbversion, string sDbName)
		{
			// The builder is filled only inside the version check. For dbversion 72 the method
			// returns the full CREATE script; for dbversion 73 or higher it returns an empty
			// string.
			StringBuilder sbLocal = new StringBuilder();
			//Keine Löschung erlaubt! --> Historie!!
			//Create Table
			if (dbversion < 73)
			{
				// USE switches the connection to the named database, so the [dbo] names that
				// follow resolve there. The name is placed between brackets exactly as passed in.
				// The two SET options then apply to the session for the DDL that follows.
				sbLocal.Append("USE [").Append(sDbName).Append("] ");
				sbLocal.Append("SET ANSI_NULLS ON ");
				sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
				// The script has no existence check, so CREATE TABLE raises an error if historie
				// already exists. The version threshold is the only thing that keeps this script
				// from running a second time.
				sbLocal.Append("CREATE TABLE [dbo].[historie]( ");
				//Felder
				sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
				sbLocal.Append("[mandantid] [int] NOT NULL,");
				sbLocal.Append("[gastid] [int] NOT NULL,");
				sbLocal.Append("[eventid] [int] NOT NULL,");
                // eventnotiz is NOT NULL with no default, so every insert must supply it, just
                // like mandantid, gastid, eventid and referenzid.
                sbLocal.Append("[eventnotiz] [text] NOT NULL,");
				sbLocal.Append("[referenzid] [int] NOT NULL,");
				// manuell, status and lastchangeuserid fall back to 0 when an insert omits them.
				// lastchange is the only nullable column and has no default, so it stays NULL
				// unless it is set.
				sbLocal.Append("[manuell] [int] NOT NULL default 0,");
				sbLocal.Append("[status] [int] NOT NULL default 0,");
				sbLocal.Append("[lastchange] [datetime],");
				sbLocal.Append("[lastchangeuserid] [int] NOT NULL default 0,");
				//Primary
				sbLocal.Append("CONSTRAINT [PK_Historie] PRIMARY KEY CLUSTERED ");
				sbLocal.Append("(");
				sbLocal.Append("[id] ASC");
				sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
				// This closing parenthesis ends the column and constraint list opened by CREATE
				// TABLE, and ON [PRIMARY] places the table itself.
				sbLocal.Append(") ON [PRIMARY]");
			}
			return sbLocal.ToString();
		}

		//Neue Column für Schriftverkehr
		public static string getTabDef_Schriftverkehr_Change1(int dbversion, string sDbName)
		{
			// The threshold is 74, so only databases below version 74 receive this ALTER.
			StringBuilder sbLocal = new StringBuilder();
			//New Column
			if (dbversion < 74)
			{
				sbLocal.Append("USE [").Append(sDbName).Append("] ");
				sbLocal.Append("SET ANSI_NULLS ON ");
				sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
				// The new column is NOT NULL with default 0, so SQL Server writes 0 into every
				// existing row. Without the default, adding a NOT NULL column to a table that
				// already has rows would fail.
				sbLocal.Append("ALTER TABLE [dbo].[schriftverkehr] ADD prevdocid [int] not null default 0");
			}
			return sbLocal.ToString();
		}

		//Delete Table für Gastmerkmale
		public static string getTabDef_Gastmerkmale_Delete(int dbversion, string sDbName)
		{
			// Unlike the other methods, this one issues no USE or SET statements.
			StringBuilder sbLocal = new StringBuilder();
			//Tabelle löschen
			if (dbversion < 75)
			{
				// Each table is named in three parts (database.dbo.table), with sDbName inserted
				// without brackets. gastmerkmalstamm is dropped first, then gastmerkmale. If
				// either table does not exist, its DROP TABLE raises an error.
				sbLocal.Append("DROP TABLE " + sDbName + ".[dbo].[gastmerkmalstamm]");
				sbLocal.Append("DROP TABLE " + sDbName + ".[dbo].[gastmerkmale]");
			}
			return sbLocal.ToString();
		}

		//Column anpassen für Gastdaten
		public static string getTabDef_Gastdaten_Change2(int dbversion, string sDbName)
		{
			// The threshold is 76; no method in this file uses 78, 87, 89 or 92 to 95.
			StringBuilder sbLocal = new StringBuilder();
			//column hinzufügen WWW
			if (dbversion < 76)
			{
				sbLocal.Append("USE [").Append(sDbName).Append("] ");
				sbLocal.Append("SET ANSI_NULLS ON ");
				sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
				sbLocal.Append("ALTER TABLE [dbo].[gastdaten] ");
				// website is nullable with default NULL, so existing guest rows get NULL, and so
				// do inserts that leave the column out.
				sbLocal.Append("ADD website [varchar](255) default NULL");
			}
			return sbLocal.ToString();
		}

		//Index anpassen für Belegung
		public static string getTabDef_Belegungen_OptiIndex1(int dbversion, string sDbName)
		{
			// This script only adds an index and changes no data. It runs for databases below
			// version 77.
			StringBuilder sbLocal = new StringBuilder();
			//index anpassen
			if (dbversion < 77)
			{
				sbLocal.Append("USE [").Append(sDbName).Append("] ");
				// This script sets no session options before CREATE INDEX. The nonclustered index
				// is keyed on leistungseinheitid first and status second.
				sbLocal.Append("CREATE NONCLUSTERED INDEX [optiIndex1] ");
				sbLocal.Append("ON [dbo].[belegungen] ([leistungseinheitid],[status])");
				// INCLUDE stores the listed columns in the index leaf level. A query that filters
				// on leistungseinheitid and status and reads only these columns can then be
				// answered from this index without reading the table.
				sbLocal.Append("INCLUDE ([id],[von],[bis],[info],[buchungskanal],[reservierung],[checkedin],[checkedout],[abgerechnet])");
			}
			return sbLocal.ToString();
		}

        //Create Table für Gastbeziehungen
        public static string getTabDef_Gastbeziehungen(int dbversion, string sDbName)
        {
            // This method and getTabDef_Gastbezugstamm share threshold 79, so a database below 79
            // receives both CREATE scripts.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 79)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                // gastbeziehungen has no id column; its rows are identified only by the two guest
                // ids.
                sbLocal.Append("CREATE TABLE [dbo].[gastbeziehungen]( ");
                //Felder
                sbLocal.Append("[gastid] [int] NOT NULL,");
                sbLocal.Append("[gastid2] [int] NOT NULL,");
                sbLocal.Append("[bezug] [int] NOT NULL,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_Gastbeziehungen] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[gastid] ASC,");
                sbLocal.Append("[gastid2] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create Table für Gastbezugstamm
        public static string getTabDef_Gastbezugstamm(int dbversion, string sDbName)
        {
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 79)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[gastbezugstamm]( ");
                //Felder
                sbLocal.Append("[id] [int] NOT NULL,");
                sbLocal.Append("[bezeichnung1] [varchar](50) NOT NULL,");
                sbLocal.Append("[bezeichnung2] [varchar](50) NOT NULL,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_gastbezugstamm] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create Table für Statistik Aufenthalt
        public static string getTabDef_StatistikAufenthalt(int dbversion, string sDbName)
        {
            // This method runs for databases below version 80.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 80)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[statistikAufenthalt]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sbLocal.Append("[ip] [varchar](100) NOT NULL,");
                sbLocal.Append("[von] [datetime] NOT NULL,");
                sbLocal.Append("[bis] [datetime] NOT NULL,");
                sbLocal.Append("[einheitBez] [varchar](50) NOT NULL,");
                sbLocal.Append("[einheit] [int] NOT NULL,");
                sbLocal.Append("[leistung] [int] NOT NULL,");
                sbLocal.Append("[persgruppe] [int] NOT NULL,");
                sbLocal.Append("[gastid] [int] NOT NULL,");
                sbLocal.Append("[ueb] [int] NOT NULL,");
                sbLocal.Append("[anreisen] [int] NOT NULL,");
                sbLocal.Append("[persanzahl] [int] NOT NULL,");
                sbLocal.Append("[buchanzahl] [int] NOT NULL,");
                sbLocal.Append("[buchungskanal] [int] NOT NULL,");
                // durchschnittAufenthalt and auslastung are float, and all other counters in this
                // table are int.
                sbLocal.Append("[durchschnittAufenthalt] [float] NOT NULL,");
                sbLocal.Append("[auslastung] [float] NOT NULL,");
                sbLocal.Append("[bettenanzahl] [int] NOT NULL,");
                sbLocal.Append("[kapazitaet] [int] NOT NULL,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_statistikAufenthalt] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
                //Index
                sbLocal.Append("CREATE INDEX KEY_statistikAufenthalt ON [dbo].[statistikAufenthalt] (ip)");
            }
            return sbLocal.ToString();
        }

        //Create Table für Konditionen
        public static string getTabDef_Konditionen(int dbversion, string sDbName)
        {
            // This method and getTabDef_OtaKonditionen share threshold 81.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 81)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[konditionen]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sbLocal.Append("[mandantid] [int] NOT NULL,");
                sbLocal.Append("[leistungid] [int] NOT NULL,");
                sbLocal.Append("[bereich] [varchar](50) NOT NULL,");
                // von and bis use date rather than datetime, so they hold no time of day.
                sbLocal.Append("[von] [date] NOT NULL,");
                sbLocal.Append("[bis] [date] NOT NULL,");
                sbLocal.Append("[wert] [int] NOT NULL,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_konditionen] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                // The comma after ON [PRIMARY] ends the primary key constraint, so another table
                // constraint can follow in the same definition.
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                //Unique
                sbLocal.Append("CONSTRAINT [IX_konditionen] UNIQUE NONCLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[mandantid] ASC,");
                sbLocal.Append("[leistungid] ASC,");
                sbLocal.Append("[bereich] ASC,");
                sbLocal.Append("[von] ASC,");
                sbLocal.Append("[bis] ASC");
                sbLocal.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create Table für OtaKonditionen
        public static string getTabDef_OtaKonditionen(int dbversion, string sDbName)
        {
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 81)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                // otaKonditionen repeats the konditionen columns and adds extSystem, extId and the
                // change-tracking columns. It declares only the primary key and no unique
                // constraint.
                sbLocal.Append("CREATE TABLE [dbo].[otaKonditionen]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sbLocal.Append("[mandantid] [int] NOT NULL,");
                sbLocal.Append("[extSystem] [varchar](20) NOT NULL,");
                sbLocal.Append("[extId] [varchar](20) NOT NULL,");
                sbLocal.Append("[leistungid] [int] NOT NULL,");
                sbLocal.Append("[bereich] [varchar](50) NOT NULL,");
                sbLocal.Append("[von] [date] NOT NULL,");
                sbLocal.Append("[bis] [date] NOT NULL,");
                // Unlike konditionen, wert has default 0 here, as do status and lastchangeuserid.
                // lastchange is nullable.
                sbLocal.Append("[wert] [int] NOT NULL default 0,");
                sbLocal.Append("[status] [int] NOT NULL default 0,");
                sbLocal.Append("[lastchange] [datetime],");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL default 0,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_OtaKonditionen] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create Table für Zusatzleistung Verbrauch
        public static string getTabDef_Zusatzleistung_Verbrauch(int dbversion, string sDbName)
        {
            // This method and getTabDef_Zusatzleistungen_Change1 share threshold 82.
            StringBuilder sbLocal = new StringBuilder();
            //New Table
            if (dbversion < 82)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[zusatzleistung_verbrauch]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sbLocal.Append("[zaehlernr] [varchar](50) NOT NULL,");
                sbLocal.Append("[zusatzleistungid] [int] NOT NULL,");
                // messzeitpunkt is NOT NULL datetime, so every reading carries a timestamp.
                sbLocal.Append("[messzeitpunkt] [datetime] NOT NULL,");
                sbLocal.Append("[wert] [float] NOT NULL default 0,");
                sbLocal.Append("[status] [int] NOT NULL default 0,");
                sbLocal.Append("[lastchange] [datetime],");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_zusatzleistung_verbrauch] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
                //Index
                sbLocal.Append("CREATE INDEX KEY_zusatzleistung_verbrauch_zaehlernr ON [dbo].[zusatzleistung_verbrauch] (zaehlernr)");
                sbLocal.Append("CREATE UNIQUE INDEX KEY_zusatzleistung_verbrauch_zmw ON [dbo].[zusatzleistung_verbrauch] (zaehlernr,messzeitpunkt,wert)");
            }
            return sbLocal.ToString();
        }

        //Create new column for Zusatzleistungen
        public static string getTabDef_Zusatzleistungen_Change1(int dbversion, string sDbName)
        {
            // The threshold is the same as for the table created above, so both changes arrive in
            // the same version step.
            StringBuilder sbLocal = new StringBuilder();
            //Create new column
            if (dbversion < 82)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[zusatzleistungen] ");
                // The column is NOT NULL with default 0, so every existing zusatzleistungen row
                // receives 0.
                sbLocal.Append("ADD checkverbrauch [int] not null default 0");
            }
            return sbLocal.ToString();
        }

        //Create new column for Leistungseinheiten
        public static string getTabDef_Leistungseinheit_Change1(int dbversion, string sDbName)
        {
            // This step runs for databases below version 83.
            StringBuilder sbLocal = new StringBuilder();
            //Create new column
            if (dbversion < 83)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                // zaehlernr is NOT NULL with a string default, so existing leistungseinheit rows
                // get that default instead of failing the ALTER.
                sbLocal.Append("ADD zaehlernr [varchar](50) not null default ''");
            }
            return sbLocal.ToString();
        }

        //Create new column for Belegungen
        public static string getTabDef_Belegungen_Change2(int dbversion, string sDbName)
        {
            // This step runs for databases below version 84.
            StringBuilder sbLocal = new StringBuilder();
            //Create new column
            if (dbversion < 84)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                // These are four separate ALTER TABLE statements, each ending in a space so the
                // next one is set apart. The two Zaehlerstand columns are NOT NULL with default 0
                // and receive 0 in existing rows; the two Datum columns are nullable and start as
                // NULL.
                sbLocal.Append("ALTER TABLE [dbo].[belegungen] ADD checkinZaehlerstand [float] not null default 0 ");
                sbLocal.Append("ALTER TABLE [dbo].[belegungen] ADD checkinDatum [datetime] default null ");
                sbLocal.Append("ALTER TABLE [dbo].[belegungen] ADD checkoutZaehlerstand [float] not null default 0 ");
                sbLocal.Append("ALTER TABLE [dbo].[belegungen] ADD checkoutDatum [datetime] default null ");
            }
            return sbLocal.ToString();
        }

        //Create Table für User Settings
        public static string getTabDef_UserSettings(int dbversion, string sDbName)
        {
            // This step runs for databases below version 85.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 85)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[user_settings]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sbLocal.Append("[userid] [int] NOT NULL,");
                sbLocal.Append("[ip] [varchar](15) NOT NULL,");
                sbLocal.Append("[schluessel] [varchar](20) NOT NULL default 0,");
                sbLocal.Append("[wert] [int] NOT NULL default 0,");
                // lastchange is the only nullable column in user_settings.
                sbLocal.Append("[lastchange] [datetime],");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_user_settings] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
                //Index
                sbLocal.Append("CREATE UNIQUE INDEX UKEY_user_settings ON [dbo].[user_settings] (userid,schluessel,wert)");
            }
            return sbLocal.ToString();
        }

        //Create new columns for Leistungseinheit
        public static string getTabDef_Leistungseinheit_Change2(int dbversion, string sDbName)
        {
            // This method and getTabDef_Mandanten_Change1 share threshold 86.
            StringBuilder sbLocal = new StringBuilder();
            //Create new column
            if (dbversion < 86)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                // The trailing space after default 0 sets this statement apart from the second
                // ALTER that follows. Both new columns are NOT NULL with default 0, so existing
                // rows get 0 in each.
                sbLocal.Append("ADD xcoord [int] not null default 0 ");
                sbLocal.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                sbLocal.Append("ADD ycoord [int] not null default 0");
            }
            return sbLocal.ToString();
        }

        //Create new column for Mandant
        public static string getTabDef_Mandanten_Change1(int dbversion, string sDbName)
        {
            StringBuilder sbLocal = new StringBuilder();
            //Create new column
            if (dbversion < 86)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[mandanten] ");
                // uebersicht defaults to 0, and grafikdatei is NOT NULL with a string default, so
                // existing mandanten rows are filled rather than rejected.
                sbLocal.Append("ADD uebersicht [int] not null default 0 ");
                sbLocal.Append("ALTER TABLE [dbo].[mandanten] ");
                sbLocal.Append("ADD grafikdatei [varchar](255) not null default ''");
            }
            return sbLocal.ToString();
        }

        //Change column for User Settings
        public static string getTabDef_UserSettings_Change1(int dbversion, string sDbName)
        {
            // The threshold is 88, so this widening runs only for databases already past the
            // creation of user_settings at 85.
            StringBuilder sbLocal = new StringBuilder();
            //Change Column User Settings
            if (dbversion < 88)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[user_settings] ");
                // ALTER COLUMN sets the type and nullability anew instead of keeping the old ones,
                // so NOT NULL is stated again here. Widening varchar(15) to varchar(50) keeps
                // every existing value.
                sbLocal.Append("ALTER COLUMN [ip] [varchar](50) not null");
            }
            return sbLocal.ToString();
        }

        //Create Table für Anzahlungsvereinbarungen
        public static string getTabDef_Anzahlungsvereinbarungen(int dbversion, string sDbName)
        {
            // This method and getTabDef_Fristbezugstamm share threshold 90.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 90)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[anzahlungsvereinbarungen]( ");
                //Felder
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
                sbLocal.Append("[mandantid] [int] NOT NULL, ");
                // bezeichnung and prozent have no default, so inserts must supply them. frist,
                // fristbezug, lastchangeuserid and status fall back to 0.
                sbLocal.Append("[bezeichnung] [varchar](100) NOT NULL,");
                sbLocal.Append("[prozent] [float] NOT NULL,");
                sbLocal.Append("[frist] [int] NOT NULL default 0,");
                // fristbezug is an int, like the id of fristbezugstamm created at the same
                // threshold. Neither script declares a foreign key, so the database does not
                // enforce that a matching row exists.
                sbLocal.Append("[fristbezug] [int] NOT NULL default 0,");
                sbLocal.Append("[lastchange] [datetime],");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL default 0,");
                sbLocal.Append("[status] [int] NOT NULL default 0,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_anzahlungsvereinbarungen] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create Table für Fristbezugstamm
        public static string getTabDef_Fristbezugstamm(int dbversion, string sDbName)
        {
            // This table is created in the same version step as anzahlungsvereinbarungen.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 90)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[fristbezugstamm]( ");
                //Felder
                sbLocal.Append("[id] [int] NOT NULL, ");
                sbLocal.Append("[bezeichnung] [varchar](100) NOT NULL,");
                //Primary
                sbLocal.Append("CONSTRAINT [PK_fristbezugstamm] PRIMARY KEY CLUSTERED ");
                sbLocal.Append("(");
                sbLocal.Append("[id] ASC");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbLocal.Append(") ON [PRIMARY]");
            }
            return sbLocal.ToString();
        }

        //Create neue Columns for Buchungen
        public static string getTabDef_Buchungen_Change1(int dbversion, string sDbName)
        {
            // This step runs for databases below version 91.
            StringBuilder sbLocal = new StringBuilder();
            //Create neue Columns
            if (dbversion < 91)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("ALTER TABLE [dbo].[buchungen] ");
                // A single ALTER TABLE ... ADD with a comma-separated list adds all six columns in
                // one statement, so it adds either all of them or none. Five columns are NOT NULL
                // default 0 and receive 0 in existing buchungen rows; anzvbdatum is nullable and
                // starts as NULL.
                sbLocal.Append("ADD anzvbid [int] not null default 0, ");
                sbLocal.Append("anzvbbasis [float] not null default 0, ");
                sbLocal.Append("anzvbprozent [float] not null default 0, ");
                sbLocal.Append("anzvbbetrag [float] not null default 0, ");
                sbLocal.Append("anzvbfrist [int] not null default 0, ");
                sbLocal.Append("anzvbdatum [datetime] default null");
            }
            return sbLocal.ToString();
        }

        //Create Table für OtaTomasHotelIDs
        public static string getTabDef_OtaTomasHotelIDs(int dbversion, string sDbName)
        {
            // This method and getTabDef_OtaTomasLogin share threshold 96.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 96)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[otaTomasHotelIDs](");
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sbLocal.Append("[mandantid] [int] NOT NULL, ");
                // tomasid is nullable. status, lastchange and lastchangeuserid are NOT NULL
                // without defaults, so every insert must supply them.
                sbLocal.Append("[tomasid] [varchar](20) NULL, ");
                sbLocal.Append("[status] [int] NOT NULL, ");
                sbLocal.Append("[lastchange] [datetime] NOT NULL, ");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL, ");
                sbLocal.Append("CONSTRAINT [PK_otaTomasHotelIDs] PRIMARY KEY CLUSTERED  ");
                sbLocal.Append("( ");
                sbLocal.Append("[id] ASC ");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sbLocal.Append(") ON [PRIMARY] ");
                // KEY_mandantid is not unique, so several rows may share a mandantid. KEY_tomasid
                // is unique, and because tomasid allows NULL, SQL Server's unique index admits at
                // most one row whose tomasid is NULL. Index names are scoped per table, so the
                // name KEY_mandantid can appear again on otaTomasLogin and otaTomasBelegung.
                sbLocal.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasHotelIDs] (mandantid) ");
                sbLocal.Append("CREATE UNIQUE INDEX KEY_tomasid ON [dbo].[otaTomasHotelIDs] (tomasid) ");
            }
            return sbLocal.ToString();
        }

        //Create Table für OtaTomasLogins
        public static string getTabDef_OtaTomasLogin(int dbversion, string sDbName)
        {
            // The columns follow the same pattern as otaTomasHotelIDs: identity id, mandantid,
            // nullable text fields, and required status and change columns.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 96)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[otaTomasLogin](");
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sbLocal.Append("[mandantid] [int] NOT NULL, ");
                sbLocal.Append("[agentdutycode] [varchar](20) NULL, ");
                sbLocal.Append("[mandant] [varchar](50) NULL, ");
                sbLocal.Append("[benutzer] [varchar](50) NULL, ");
                sbLocal.Append("[passwort] [varchar](50) NULL, ");
                sbLocal.Append("[status] [int] NOT NULL, ");
                sbLocal.Append("[lastchange] [datetime] NOT NULL, ");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL, ");
                sbLocal.Append("CONSTRAINT [PK_otaTomasLogin] PRIMARY KEY CLUSTERED  ");
                sbLocal.Append("( ");
                sbLocal.Append("[id] ASC ");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sbLocal.Append(") ON [PRIMARY] ");
                // Because this index is unique, each mandantid can have at most one row in
                // otaTomasLogin; a second insert for the same mandantid fails.
                sbLocal.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[otaTomasLogin] (mandantid) ");
            }
            return sbLocal.ToString();
        }

        //Create Table für OtaTomasMappings
        public static string getTabDef_OtaTomasMapping(int dbversion, string sDbName)
        {
            // This step runs for databases below version 97.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 97)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[otaTomasMapping](");
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sbLocal.Append("[mandantid] [int] NOT NULL, ");
                // hotelid, invcode, rate and ratecat are all NOT NULL, which keeps NULL handling
                // out of the unique index built on them below.
                sbLocal.Append("[hotelid] [varchar](20) NOT NULL, ");
                sbLocal.Append("[invcode] [varchar](50) NOT NULL, ");
                sbLocal.Append("[rate] [varchar](50) NOT NULL, ");
                sbLocal.Append("[ratecat] [varchar](50) NOT NULL, ");
                sbLocal.Append("[leistungid] [int] NOT NULL, ");
                sbLocal.Append("[preisgruppe] [int] NOT NULL, ");
                sbLocal.Append("[maxanzahl] [int] NOT NULL, ");
                sbLocal.Append("[status] [int] NOT NULL, ");
                sbLocal.Append("[lastchange] [datetime] NOT NULL, ");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL, ");
                sbLocal.Append("CONSTRAINT [PK_otaTomasMapping] PRIMARY KEY CLUSTERED  ");
                sbLocal.Append("( ");
                sbLocal.Append("[id] ASC ");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sbLocal.Append(") ON [PRIMARY] ");
                // The unique index allows each combination of hotelid, invcode, rate and ratecat
                // to appear once, so each combination maps to one leistungid, preisgruppe and
                // maxanzahl. The second index is non-unique and lets lookups by leistungid use an
                // index.
                sbLocal.Append("CREATE UNIQUE INDEX KEY_hotelid ON [dbo].[otaTomasMapping] (hotelid, invcode, rate, ratecat) ");
                sbLocal.Append("CREATE INDEX KEY_leistungid ON [dbo].[otaTomasMapping] (leistungid) ");
            }
            return sbLocal.ToString();
        }

        //Create Table für OtaTomas Belegung
        public static string getTabDef_OtaTomasBelegung(int dbversion, string sDbName)
        {
            // Threshold 98 is the highest in this file.
            StringBuilder sbLocal = new StringBuilder();
            //Create Table
            if (dbversion < 98)
            {
                sbLocal.Append("USE [").Append(sDbName).Append("] ");
                sbLocal.Append("SET ANSI_NULLS ON ");
                sbLocal.Append("SET QUOTED_IDENTIFIER ON ");
                sbLocal.Append("CREATE TABLE [dbo].[otaTomasBelegung](");
                sbLocal.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                sbLocal.Append("[mandantid] [int] NOT NULL, ");
                sbLocal.Append("[hotelid] [varchar](20) NOT NULL, ");
                sbLocal.Append("[invcode] [varchar](50) NOT NULL, ");
                sbLocal.Append("[rate] [varchar](50) NOT NULL, ");
                sbLocal.Append("[ratecat] [varchar](50) NOT NULL, ");
                sbLocal.Append("[leistungid] [int] NOT NULL, ");
                // jahr and monat are separate int columns; no constraint here limits their ranges.
                sbLocal.Append("[jahr] [int] NOT NULL, ");
                sbLocal.Append("[monat] [int] NOT NULL, ");
                sbLocal.Append("[belegung] [varchar](31) NOT NULL, ");
                sbLocal.Append("[belegungTransfered] [varchar](31) NOT NULL, ");
                sbLocal.Append("[status] [int] NOT NULL, ");
                sbLocal.Append("[lastchange] [datetime] NOT NULL, ");
                sbLocal.Append("[lastchangeuserid] [int] NOT NULL, ");
                sbLocal.Append("CONSTRAINT [PK_otaTomasBelegung] PRIMARY KEY CLUSTERED  ");
                sbLocal.Append("( ");
                sbLocal.Append("[id] ASC ");
                sbLocal.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                sbLocal.Append(") ON [PRIMARY] ");
                // All three indexes are non-unique. Unlike in otaTomasMapping, KEY_hotelid covers
                // only hotelid and invcode, so several rows can share both values; apart from the
                // primary key on id, this table enforces no uniqueness.
                sbLocal.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasBelegung] (mandantid) ");
                sbLocal.Append("CREATE INDEX KEY_hotelid ON [dbo].[otaTomasBelegung] (hotelid, invcode) ");
                sbLocal.Append("CREATE INDEX KEY_leistungid ON [dbo].[otaTomasBelegung] (leistungid) ");
            }
            // Since 98 is the top threshold, every method in this file returns an empty string for
            // dbversion 98 or above.
            return sbLocal.ToString();
        }
    }
}
