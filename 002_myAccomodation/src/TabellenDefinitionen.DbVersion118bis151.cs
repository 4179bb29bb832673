/*
 * Generates T-SQL schema upgrade scripts for a SQL Server database, one public static method per
 * schema step. Each method only builds text and executes nothing itself. It takes the database's
 * current schema version and builds its script only when that version lies below the step's
 * threshold; the thresholds rise from 118 to 151. At or above the threshold it returns an empty
 * string, so a step already applied contributes nothing. Most scripts open with USE on the
 * bracket-escaped database name, then set ANSI_NULLS and QUOTED_IDENTIFIER before the CREATE,
 * ALTER, DROP or view statements, all joined into one string without GO separators.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
namespace myAccomodation {
    public partial class TabellenDefinitionen {

        /// <summary>
        /// Doubles every closing bracket so the name can sit between [ and ] in a USE statement
        /// without ending the identifier early: a]b becomes a]]b and is emitted as [a]]b]. Opening
        /// brackets need no change. A null name stays null, and the callers' string concatenation
        /// then puts nothing between the brackets.
        /// </summary>
        private static string bracketEscapedDbName(string sDbName) {
            return sDbName == null ? null : sDbName.Replace("]", "]]");
        }

        /// <summary>
        /// The version gate works the same way in every method here: with threshold 118, dbversion
        /// 117 yields the full script, while 118 or any higher value yields an empty string because
        /// the StringBuilder was never filled.
        /// </summary>
        public static string getTabDef_Bundeslaender(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 118) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("CREATE TABLE [dbo].[bundeslaender]( ");
                tbd.Append("[id] [int] NOT NULL,");
                tbd.Append("[landid] [int] NOT NULL,");
                tbd.Append("[bezeichnung] [varchar](100) NOT NULL,");
                // The key is composite, so one id may repeat under different landid values: rows
                // (1, 1) and (1, 2) both fit, while a second (1, 1) is rejected.
                tbd.Append("CONSTRAINT [PK_bundeslaender] PRIMARY KEY CLUSTERED ");
                tbd.Append("(");
                tbd.Append("[id] ASC,");
                tbd.Append("[landid] ASC");
                tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                tbd.Append(") ON [PRIMARY]");
                // The clustered key starts with id, so it cannot serve a filter on landid alone;
                // this separate non-unique index covers that case.
                tbd.Append("CREATE INDEX KEY_bundeslaender ON [dbo].[bundeslaender] (landid)");
            }
            return tbd.ToString();
        }

        /// <summary>
        /// Same threshold as getTabDef_Bundeslaender, so a database below 118 receives both
        /// scripts.
        /// </summary>
        public static string getTabDef_Plz2Bundesland(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 118) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("CREATE TABLE [dbo].[plz2bundesland]( ");
                // id is an identity column, so the server assigns it and inserts must leave it
                // out.
                tbd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
                tbd.Append("[blid] [int] NOT NULL,");
                // plz is text rather than int, which keeps leading zeros such as in 0123. Its
                // index below is not unique, so one plz may appear in several rows with different
                // blid values.
                tbd.Append("[plz] [varchar](10) NOT NULL,");
                tbd.Append("CONSTRAINT [PK_plz2bundesland] PRIMARY KEY CLUSTERED ");
                tbd.Append("(");
                tbd.Append("[id] ASC");
                tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                tbd.Append(") ON [PRIMARY]");
                tbd.Append("CREATE INDEX KEY_plz2bundesland ON [dbo].[plz2bundesland] (plz)");
            }
            return tbd.ToString();
        }

        /// <summary>
        /// Threshold 119. Because the new column is NOT NULL with a default, SQL Server fills every
        /// existing gastdaten row with 0, so the ALTER succeeds on a table that already holds data.
        /// </summary>
        public static string getTabDef_Gastdaten_Change3(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 119) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("ALTER TABLE [dbo].[gastdaten] ");
                tbd.Append("ADD bundeslandid [int] not null default 0");
            }
            return tbd.ToString();
        }

        /// <summary>
        /// Threshold 120. Five separate ALTER statements each add one int column with default 0,
        /// and every existing row receives 0 in all five.
        /// </summary>
        public static string getTabDef_StatistikUmsatzNachKonten_Change1(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 120) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
                tbd.Append("ADD orderid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
                tbd.Append("ADD bundeslandid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
                tbd.Append("ADD landid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
                tbd.Append("ADD werbesourceid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikUmsatzNachKonten] ");
                tbd.Append("ADD merkmalid [int] not null default 0");
            }
            return tbd.ToString();
        }

        /// <summary>
        /// Threshold 121. Adds the same five columns as the statistikUmsatzNachKonten step plus
        /// reiseveranstalterid, six in total, each filled with 0 on existing rows.
        /// </summary>
        public static string getTabDef_StatistikAufenthalt_Change1(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 121) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD reiseveranstalterid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD orderid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD bundeslandid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD landid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD werbesourceid [int] not null default 0");
                tbd.Append("ALTER TABLE [dbo].[statistikAufenthalt] ");
                tbd.Append("ADD merkmalid [int] not null default 0");
            }
            return tbd.ToString();
        }

        /// <summary>
        /// Shares threshold 122 with getTabDef_Leistungseinheit_Change4, so a database below 122
        /// receives both, and each table gains the same tporder column.
        /// </summary>
        public static string getTabDef_Leistungen_Change1(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 122) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("ALTER TABLE [dbo].[leistungen] ");
                // The NOT NULL default fills existing rows with the single character '-', and
                // later values may hold up to three characters.
                tbd.Append("ADD tporder [varchar](3) not null default '-'");
            }
            return tbd.ToString();
        }

        public static string getTabDef_Leistungseinheit_Change4(int dbversion, string sDbName) {
            StringBuilder tbd = new StringBuilder();
            if (dbversion < 122) {
                tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
                tbd.Append("SET ANSI_NULLS ON ");
                tbd.Append("SET QUOTED_IDENTIFIER ON ");
                tbd.Append("ALTER TABLE [dbo].[leistungseinheit] ");
                // Same column definition as in leistungen, so existing leistungseinheit rows also
                // start with '-'.
                tbd.Append("ADD tporder [varchar](3) not null default '-'");
            }
            return tbd.ToString();
        }

		/// <summary>
		/// Threshold 124. Builds the otaTomasPreise table with an identity key and three non-unique
		/// indexes.
		/// </summary>
		public static string getTabDef_OtaTomasPreise(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 124) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE [dbo].[otaTomasPreise](");
				tbd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[mandantid] [int] NOT NULL, ");
				tbd.Append("[hotelid] [varchar](20) NOT NULL, ");
				tbd.Append("[invcode] [varchar](50) NOT NULL, ");
				tbd.Append("[rate] [varchar](50) NOT NULL, ");
				tbd.Append("[fromdate] [datetime] NOT NULL,");
				tbd.Append("[todate] [datetime] NOT NULL,");
				// pricetype is the only column here with a default, so an insert has to supply
				// every other column except the identity id.
				tbd.Append("[pricetype] [int] NOT NULL default 0, ");
				tbd.Append("[fromcond] [int] NOT NULL, ");
				tbd.Append("[tocond] [int] NOT NULL, ");
				tbd.Append("[calc] [int] NOT NULL, ");
				tbd.Append("[persons] [int] NOT NULL, ");
				// amount is float, an approximate type, so values such as 0.1 are stored as the
				// nearest binary fraction.
				tbd.Append("[amount] [float] NOT NULL, ");
				tbd.Append("[leistungid] [int] NOT NULL, ");
				tbd.Append("[status] [int] NOT NULL, ");
				tbd.Append("[lastchange] [datetime] NOT NULL, ");
				tbd.Append("[lastchangeuserid] [int] NOT NULL, ");
				tbd.Append("CONSTRAINT [PK_otaTomasPreise] PRIMARY KEY CLUSTERED  ");
				tbd.Append("( ");
				tbd.Append("[id] ASC ");
				tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
				tbd.Append(") ON [PRIMARY] ");
				// Index names only have to be unique within a table, so otaloginDRATATRA can use
				// KEY_mandantid as well.
				tbd.Append("CREATE INDEX KEY_mandantid ON [dbo].[otaTomasPreise] (mandantid) ");
				// hotelid is the index's leading column, so it serves filters on hotelid alone or
				// on hotelid with invcode, but not on invcode alone.
				tbd.Append("CREATE INDEX KEY_hotelid ON [dbo].[otaTomasPreise] (hotelid, invcode) ");
				tbd.Append("CREATE INDEX KEY_leistungid ON [dbo].[otaTomasPreise] (leistungid) ");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 125. All three new columns are NOT NULL, so existing mapping rows receive
		/// their defaults.
		/// </summary>
		public static string getTabDef_OtaTomasMapping_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 125) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[otaTomasMapping] ");
				tbd.Append("ADD maxageforchild [int] NOT NULL default 0");
				tbd.Append("ALTER TABLE [dbo].[otaTomasMapping] ");
				tbd.Append("ADD defaultoccupancy [int] NOT NULL default 0");
				tbd.Append("ALTER TABLE [dbo].[otaTomasMapping] ");
				// Unlike the other two columns, minfullpayers defaults to 1, so every existing
				// mapping row starts with 1 instead of 0.
				tbd.Append("ADD minfullpayers [int] NOT NULL default 1");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 126. Builds otaTomasKonditionen; von and bis use the date type without a time
		/// part, unlike the datetime columns in otaTomasPreise.
		/// </summary>
		public static string getTabDef_OtaTomasKonditionen(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 126) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE [dbo].[otaTomasKonditionen]( ");
				tbd.Append("[id] [int] IDENTITY(1,1) NOT NULL, ");
				tbd.Append("[mandantid] [int] NOT NULL,");
				tbd.Append("[hotelid] [varchar](20) NOT NULL, ");
				tbd.Append("[invcode] [varchar](50) NOT NULL, ");
				tbd.Append("[rate] [varchar](50) NOT NULL, ");
				tbd.Append("[leistungid] [int] NOT NULL,");
				tbd.Append("[bereich] [varchar](50) NOT NULL,");
				tbd.Append("[von] [date] NOT NULL,");
				tbd.Append("[bis] [date] NOT NULL,");
				// wert, status and lastchangeuserid have defaults, while the other NOT NULL
				// columns apart from the identity id must be given on every insert.
				tbd.Append("[wert] [int] NOT NULL default 0,");
				tbd.Append("[status] [int] NOT NULL default 0,");
				tbd.Append("[lastchange] [datetime],");
				tbd.Append("[lastchangeuserid] [int] NOT NULL default 0,");
				tbd.Append("CONSTRAINT [PK_OtaTomasKonditionen] PRIMARY KEY CLUSTERED ");
				tbd.Append("(");
				tbd.Append("[id] ASC");
				tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
				tbd.Append(") ON [PRIMARY]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 128. This script has no USE or SET prefix, so the view is created in whatever
		/// database the executing connection is currently using.
		/// </summary>
		public static string getTabDef_CreateKassbuchZahlungenView(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 128) {
				// The column list maps the eleven names by position onto each SELECT, so
				// zahlkonto2 and zahlbetrag2 in the second branch appear as zahlkonto and
				// zahlbetrag. The view's id is the kassbuch id and is not unique in the view: a
				// kassbuch row with id 7 and nonzero amounts in slots 1 and 3 yields two view rows
				// with id 7.
				tbd.Append("create view v_kassenbuch_zahlungen(id, mandantid, rechkopfid, zahlkonto, zahlbetrag, status, lastchange, lastchangeuserid, rechnungsbetrag, rabatt, hash) AS ");
				// UNION ALL keeps duplicate rows. If one kassbuch row has account 1000 with amount
				// 50 in both its first and second payment slot, the view shows that payment twice.
				// A slot whose amount is 0 gives no row, so a kassbuch row with
				// all three amounts at 0 does not appear in the view at all.
				tbd.Append("SELECT id, mandantid, rechkopfid, zahlkonto, zahlbetrag, status, lastchange, lastchangeuserid, rechnungsbetrag, rabatt, hash FROM dbo.kassbuch where zahlbetrag <> 0 union all ");
				tbd.Append("SELECT id, mandantid, rechkopfid, zahlkonto2, zahlbetrag2, status, lastchange, lastchangeuserid, rechnungsbetrag, rabatt, hash FROM dbo.kassbuch where zahlbetrag2 <> 0 union all ");
				tbd.Append("SELECT id, mandantid, rechkopfid, zahlkonto3, zahlbetrag3, status, lastchange, lastchangeuserid, rechnungsbetrag, rabatt, hash FROM dbo.kassbuch where zahlbetrag3 <> 0");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 135. Adds two NOT NULL columns to otaTomasLogin, so existing rows receive the
		/// defaults.
		/// </summary>
		public static string getTabDef_otaTomasLogin_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 135) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[otaTomasLogin] ");
				tbd.Append("ADD debuglog [int] NOT NULL default 0");
				tbd.Append("ALTER TABLE [dbo].[otaTomasLogin] ");
				// The C# literal c:\\tmp reaches SQL as c:\tmp, so that single-backslash path is
				// what existing rows receive as their default.
				tbd.Append("ADD debugvz [varchar](255) NOT NULL default 'c:\\tmp'");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 136. The NOT NULL default gives every existing otaTomasBuchungen row an empty
		/// firma.
		/// </summary>
		public static string getTabDef_otaTomasBuchungen_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 136) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[otaTomasBuchungen] ");
				tbd.Append("ADD firma [varchar](255) NOT NULL default ''");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 137. A database below 126 receives both this DROP and the CREATE from
		/// getTabDef_OtaTomasKonditionen, so the CREATE has to be executed first for the DROP to
		/// find the table.
		/// </summary>
		public static string getTabDef_otaTomasKonditionen_Delete(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 137) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("DROP TABLE [dbo].[otaTomasKonditionen]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Shares threshold 137 with the DROP above. otakonfig holds at most one character, and
		/// existing rows receive an empty value.
		/// </summary>
		public static string getTabDef_Logies_Change2(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 137) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[logies] ");
				tbd.Append("ADD otakonfig [varchar](1) NOT NULL default ''");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 138. Four ALTER statements extend objekte; the text columns default to an
		/// empty value and the int columns to 0, all NOT NULL, so existing rows are filled.
		/// </summary>
		public static string getTabDef_Objekte_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 138) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[objekte] ");
				tbd.Append("ADD statmelderid [varchar](10) NOT NULL default ''");
				tbd.Append("ALTER TABLE [dbo].[objekte] ");
				tbd.Append("ADD statbetrnr [varchar](20) NOT NULL default ''");
				tbd.Append("ALTER TABLE [dbo].[objekte] ");
				tbd.Append("ADD statbundesland [int] NOT NULL default 0");
				tbd.Append("ALTER TABLE [dbo].[objekte] ");
				tbd.Append("ADD statbetrart [int] NOT NULL default 0");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 139. Every existing laender row receives statlandnr 0.
		/// </summary>
		public static string getTabDef_Laender_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 139) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[laender] ");
				tbd.Append("ADD statlandnr [int] NOT NULL default 0");
			}
			return tbd.ToString();
		}
		/// <summary>
		/// Threshold 140. This script sets neither ANSI_NULLS nor QUOTED_IDENTIFIER, so the
		/// session's current settings apply.
		/// </summary>
		public static string getTabDef_StatLaender(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 140) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("CREATE TABLE[dbo].[statlaender](");
				// nr is not an identity column, so inserts must supply it, and the primary key
				// rejects a second row with the same nr.
				tbd.Append("[nr][int] NOT NULL,");
				tbd.Append("[bezeichnung] [varchar](100) NOT NULL,");
				tbd.Append("CONSTRAINT[PK_statlaender] PRIMARY KEY CLUSTERED ( [nr] ASC )WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 141. statpassword is limited to 20 characters, and existing objekte rows
		/// receive an empty value.
		/// </summary>
		public static string getTabDef_Objekte_Change2(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 141) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[objekte] ");
				tbd.Append("ADD statpassword [varchar](20) NOT NULL default ''");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 142. Like statlaender, this script carries no SET lines.
		/// </summary>
		public static string getTabDef_Konten4Export(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 142) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("CREATE TABLE[dbo].[konten4export](");
				tbd.Append("[id][int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[mandantid][int] NOT NULL,");
				tbd.Append("[bezeichnung] [varchar](100) NOT NULL,");
				tbd.Append("[steuersatz][float] NOT NULL,");
				tbd.Append("[kontointern][int] NOT NULL,");
				tbd.Append("[kontoextern][int] NOT NULL,");
				tbd.Append("CONSTRAINT[PK_konten4export] PRIMARY KEY CLUSTERED ( [id] ASC ) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]");
				// The unique index rejects a second row with the same three values: mandant 1,
				// steuersatz 19.0 and kontointern 8400 can exist only once. steuersatz is float,
				// so 19.0 and 19.000001 count as different keys.
				tbd.Append("CREATE UNIQUE INDEX KEY_all ON [dbo].[konten4export] (mandantid,steuersatz,kontointern) ");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Shares threshold 143 with getTabDef_DatevExporteDetails, so a database below 143
		/// receives both tables.
		/// </summary>
		public static string getTabDef_DatevExporte(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 143) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("CREATE TABLE[dbo].[datevExporte](");
				tbd.Append("[id][int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[mandantid][int] NOT NULL,");
				tbd.Append("[am][datetime] NOT NULL,");
				tbd.Append("[von][datetime] NOT NULL,");
				tbd.Append("[bis][datetime] NOT NULL,");
				tbd.Append("[verzeichnis] [varchar](255) NOT NULL,");
				tbd.Append("[datei] [varchar](255) NOT NULL,");
				tbd.Append("[anzrech][int] NOT NULL,");
				// anzrech and sumrech are stored as given with each export row; nothing in the
				// schema recomputes them from datevExporteDetails.
				tbd.Append("[sumrech][float] NOT NULL,");
				tbd.Append("[lastchange] [datetime],");
				tbd.Append("[lastchangeuserid] [int] NOT NULL default 0,");
				tbd.Append("CONSTRAINT[PK_datevExporte] PRIMARY KEY CLUSTERED ( [id] ASC ) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 143, the same as datevExporte. Each detail row carries the exportid of its
		/// export row.
		/// </summary>
		public static string getTabDef_DatevExporteDetails(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 143) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("CREATE TABLE[dbo].[datevExporteDetails](");
				tbd.Append("[id][int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[exportid][int] NOT NULL,");
				tbd.Append("[rechid][int] NOT NULL,");
				tbd.Append("[rechnr][int] NOT NULL,");
				tbd.Append("[ausfertigung][int] NOT NULL,");
				tbd.Append("[rechjahr][int] NOT NULL,");
				tbd.Append("[bruttobetrag][float] NOT NULL,");
				tbd.Append("[lastchange] [datetime],");
				tbd.Append("[lastchangeuserid] [int] NOT NULL default 0,");
				tbd.Append("CONSTRAINT[PK_datevExporteDetails] PRIMARY KEY CLUSTERED ( [id] ASC ) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY]");
				// No FOREIGN KEY is declared, so the database does not enforce the exportid link.
				// Deleting an export row leaves its detail rows in place; the index serves lookups
				// by exportid.
				tbd.Append("CREATE INDEX KEY_exportid ON [dbo].[datevExporteDetails] (exportid) ");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 144. Because belegdatum is nullable with a NULL default, existing rechkopf
		/// rows and later inserts that leave it out both hold NULL.
		/// </summary>
		public static string getTabDef_Rechkopf_Change4(int dbversion, string sDbName) { 
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 144) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[rechkopf] ");
				tbd.Append("ADD belegdatum [datetime] NULL default NULL");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 145. Unlike tseSettings, this table has no mandantid column.
		/// </summary>
		public static string getTabDef_TSETransaktionen(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 145) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE[dbo].[tseTransaktionen] ( ");
				tbd.Append("[id][int] IDENTITY(1,1) NOT NULL,");
				// Start and Ende are stored as text of up to 25 characters rather than as
				// datetime, so the database does not check their format or compare them as dates.
				tbd.Append("[Start] [varchar] (25) NOT NULL,");
				tbd.Append("[Ende] [varchar] (25) NOT NULL,");
				tbd.Append("[Transaktionsnummer] [varchar] (25) NOT NULL,");
				tbd.Append("[Signatur] [varchar] (255) NOT NULL,");
				tbd.Append("[ClientId] [varchar] (50) NOT NULL,");
				tbd.Append("[SignaturCounter] [varchar] (25) NOT NULL,");
				tbd.Append("[SerialNumber] [varchar] (255) NOT NULL,");
				tbd.Append("[SignatureAlg] [varchar] (50) NOT NULL,");
				tbd.Append("[TimeFormat] [varchar] (25) NOT NULL,");
				tbd.Append("[PublicKey] [varchar] (255) NOT NULL,");
				// ProcessData is the only nullable column. qrcode is NOT NULL varbinary(max), so
				// every insert must supply a byte value.
				tbd.Append("[ProcessData] [varchar] (255) NULL,");
				tbd.Append("[qrcode] [varbinary](max) NOT NULL, ");
				tbd.Append("CONSTRAINT[PK_TSETransaktion] PRIMARY KEY CLUSTERED ([id] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
				tbd.Append(") ON[PRIMARY]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Shares threshold 145 with the transaction table. No unique index exists on mandantid or
		/// clientid, so several settings rows per mandant are possible.
		/// </summary>
		public static string getTabDef_TSESettings(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 145) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE[dbo].[tseSettings] ( ");
				tbd.Append("[id][int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[mandantid] [int] NOT NULL,");
				tbd.Append("[abdatum] [dateTime] NOT NULL,");
				tbd.Append("[clientid] [varchar] (50) NOT NULL,");
				tbd.Append("[timePIN] [varchar] (25) NOT NULL,");
				tbd.Append("[adminPIN] [varchar] (25) NOT NULL,");
				tbd.Append("[adminPUK] [varchar] (25) NOT NULL,");
				tbd.Append("[credential] [varchar] (50) NOT NULL,");
				tbd.Append("[usbsernr] [varchar] (25) NOT NULL,");
				tbd.Append("CONSTRAINT[PK_TSESettings] PRIMARY KEY CLUSTERED ([id] ASC)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
				tbd.Append(") ON[PRIMARY]");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 146. The NOT NULL default gives every existing mandanten row notse 0.
		/// </summary>
		public static string getTabDef_Mandanten_Change2(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 146) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[mandanten] ");
				tbd.Append("ADD notse [int] NOT NULL default 0");	// notse > 0 --> keine TSE an diesem Server/Mandanten
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 147 builds on the tseSettings table from threshold 145, so a database below
		/// 145 needs the CREATE executed before this ALTER.
		/// </summary>
		public static string getTabDef_TSESettings_Change1(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 147) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[tseSettings] ");
				// The default is the one-character string '0', not a number, because laufwerk is
				// varchar(1).
				tbd.Append("ADD laufwerk [varchar](1) NOT NULL default '0'");
				tbd.Append("ALTER TABLE [dbo].[tseSettings] ");
				tbd.Append("ADD ipport [int] NOT NULL default 0");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 148. The NOT NULL default fills every existing kontenSaldenBuchungen row with
		/// 0.
		/// </summary>
		public static string getTabDef_KontenSaldenBuchungen_Change3(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 148) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[kontenSaldenBuchungen] ");
				tbd.Append("ADD tsetransid [int] NOT NULL default 0");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 149. Both columns are nullable, and SQL Server applies a default to existing
		/// rows only when WITH VALUES is given, which it is not here. Existing kassbuch rows
		/// therefore hold NULL, while later inserts that leave the column out get 0, so readers
		/// meet both NULL and 0.
		/// </summary>
		public static string getTabDef_Kassbuch_Change2(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 149) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("ALTER TABLE [dbo].[kassbuch] ");
				tbd.Append("ADD tsetransid [int] NULL default 0");
				tbd.Append("ALTER TABLE [dbo].[kassbuch] ");
				tbd.Append("ADD tsetransidStorno [int] NULL default 0");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 150. Only agentsine and hotelcode among the text columns are required; the
		/// others accept NULL.
		/// </summary>
		public static string getTabDef_OtaLoginDRATATRA(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 150) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE [dbo].[otaloginDRATATRA](");
				tbd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[mandantid] [int] NOT NULL, ");
				tbd.Append("[agentdutycode] [varchar](25) NULL, ");
				tbd.Append("[agentsine] [varchar](25) NOT NULL, ");
				tbd.Append("[hotelcode] [varchar](25) NOT NULL, ");
				tbd.Append("[requestorid] [varchar](25) NULL, ");
				tbd.Append("[requestorname] [varchar](25) NULL, ");
				tbd.Append("[requestorpwd] [varchar](25) NULL, ");
				tbd.Append("[status] [int] NOT NULL, ");
				tbd.Append("[lastchange] [datetime] NOT NULL, ");
				tbd.Append("[lastchangeuserid] [int] NOT NULL, ");
				tbd.Append("CONSTRAINT [PK_otaloginDRATATRA] PRIMARY KEY CLUSTERED  ");
				tbd.Append("( ");
				tbd.Append("[id] ASC ");
				tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
				tbd.Append(") ON [PRIMARY] ");
				// The unique key is mandantid alone, so there is at most one DRATATRA login row per
				// mandant. A second insert for the same mandant fails.
				tbd.Append("CREATE UNIQUE INDEX KEY_mandantid ON [dbo].[otaloginDRATATRA] (mandantid) ");
			}
			return tbd.ToString();
		}

		/// <summary>
		/// Threshold 151. tag and tagbis are stored as text of up to 10 characters rather than as
		/// dates, and tagbis may be NULL. textfarbe and hintergrundfarbe are nullable ints, and the
		/// table has no index beyond its primary key.
		/// </summary>
		public static string getTabDef_Feiertage(int dbversion, string sDbName) {
			StringBuilder tbd = new StringBuilder();
			if (dbversion < 151) {
				tbd.Append("USE [" + bracketEscapedDbName(sDbName) + "] ");
				tbd.Append("SET ANSI_NULLS ON ");
				tbd.Append("SET QUOTED_IDENTIFIER ON ");
				tbd.Append("CREATE TABLE [dbo].[feiertage](");
				tbd.Append("[id] [int] IDENTITY(1,1) NOT NULL,");
				tbd.Append("[tag] [varchar](10) NOT NULL, ");
				tbd.Append("[tagbis] [varchar](10) NULL, ");
				tbd.Append("[textfarbe] [int] NULL, ");
				tbd.Append("[hintergrundfarbe] [int] NULL, ");
				tbd.Append("[bezeichnung] [varchar](255) NOT NULL, ");
				tbd.Append("[status] [int] NOT NULL default 0, ");
				tbd.Append("[lastchange] [datetime] NULL, ");
				tbd.Append("[lastchangeuserid] [int] NULL, ");
				tbd.Append("CONSTRAINT [PK_feiertage] PRIMARY KEY CLUSTERED  ");
				tbd.Append("( ");
				tbd.Append("[id] ASC ");
				tbd.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
				tbd.Append(") ON [PRIMARY] ");
			}
			return tbd.ToString();
		}
	}
}
