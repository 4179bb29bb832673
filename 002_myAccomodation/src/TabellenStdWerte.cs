using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace myAccomodation
{
    /// <summary>
    /// Every method in this class follows one pattern. It takes the stored schema version and the
    /// database name, and returns a T-SQL batch only when the version is below that method's
    /// threshold; otherwise it returns an empty string. The version check is the only guard. The
    /// batches are plain INSERT or UPDATE statements with no test for rows that already exist, so
    /// running a batch twice against one database writes its rows twice unless a table constraint
    /// rejects them.
    /// </summary>
    class TabellenStdWerte
    {
        //Datenbankname für USE [..] absichern
        private static string escapeDbName(string sDbName)
        {
            // Inside a bracketed T-SQL identifier a closing bracket is written twice. The name
            // my]db becomes my]]db, and the USE line reads USE [my]]db]. Without the doubling, the
            // first ] would end the identifier and the rest of the name would be read as SQL. A
            // null name comes back as null, and StringBuilder.Append with a null string appends
            // nothing.
            return sDbName == null ? null : sDbName.Replace("]", "]]");
        }

        //Sprachen
        public static string getStdWerte_Sprachen(int dbversion, string sDbName)
        {
            // Inserts the single language 'de' below version 4. getStdWerte_Anreden uses the same
            // key in its sprache column.
            StringBuilder s = new StringBuilder();

            // The test is a strict less-than. At version 3 the batch is built; at 4 or above the
            // method returns an empty string and there is nothing to run.
            if (dbversion < 4)
            {
                // The statements are joined by spaces only, with no semicolons and no GO, so the
                // whole text is one batch. The space after ] keeps the next keyword from running
                // into the identifier. Every method in this class opens with this prefix.
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                // ANSI_NULLS and QUOTED_IDENTIFIER are session settings that stay in effect for
                // the rest of the batch. With QUOTED_IDENTIFIER ON, double quotes mark
                // identifiers, which is why every text value in these scripts uses single quotes.
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[sprachen]([kuerzel],[bezeichnung]) values ");
                s.Append("('de','Deutsch')");
            }

            // An empty StringBuilder yields an empty string, never null. Callers therefore get ""
            // rather than null when the version is past the threshold.
            return s.ToString();
        }

        //Werbetextarten
        public static string getStdWerte_Werbetextarten(int dbversion, string sDbName)
        {
            // Four kinds of promotional text, below version 4. The id column is not listed.
            StringBuilder s = new StringBuilder();

            if (dbversion < 4)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[werbetextarten]([bezeichnung]) values ");
                s.Append("('Hausbeschreibung lang'), ");
                s.Append("('Hausbeschreibung kurz'), ");
                s.Append("('Leistungsbeschreibung lang'), ");
                s.Append("('Leistungsbeschreibung kurz')");               
            }

            return s.ToString();
        }

        //Leistungsarten
        public static string getStdWerte_Leistungsarten(int dbversion, string sDbName)
        {
            // The order of these three rows matters. getStdWerte_Leistungskategorien refers to
            // them by the numbers 1, 2 and 3, and getStdWerte_Leistungskateogrie_Change1 expects a
            // fourth kind to follow as 4. The id column is not listed, so the table supplies the
            // ids.
            StringBuilder s = new StringBuilder();

            if (dbversion < 4)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[leistungsarten]([bezeichnung]) values ");
                s.Append("('Zimmer'), ");
                s.Append("('Wohnung'),");
                s.Append("('Camping')");
            }

            return s.ToString();
        }

        //Leistungskategorien
        public static string getStdWerte_Leistungskategorien(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 4)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // The first value of each tuple is a leistungsart number, not a name: 1 for the
                // room types, 2 for Ferienwohnung, 3 for the camping types. The numbers match the
                // rows of getStdWerte_Leistungsarten only if that table numbers them 1, 2, 3 in
                // the order they are written there. Reordering that list changes which kind each
                // category points to.
                s.Append("INSERT INTO [dbo].[leistungskategorien]([leistungsart],[bezeichnung]) values ");
                s.Append("(1,'Einzelzimmer'),");
                s.Append("(1,'Doppelzimmer'),");
                s.Append("(1,'Zweibett-Zimmer'),");
                s.Append("(1,'Mehrbettzimmer'),");
                s.Append("(1,'Suite'),");
                s.Append("(1,'Apartment'),");
                s.Append("(2,'Ferienwohnung'),");
                s.Append("(3,'Stellplatz'),");
                s.Append("(3,'Zeltplatz'),");
                s.Append("(3,'Mobile Home')");
            }

            return s.ToString();
        }

        //Altersbewertungen
        public static string getStdWerte_Altersbewertungen(int dbversion, string sDbName)
        {
            // Three age bands, below version 7.
            StringBuilder s = new StringBuilder();

            if (dbversion < 7)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[altersbewertungen]([bezeichnung]) values ");
                s.Append("('kind'),");
                s.Append("('jugendlich'),");
                s.Append("('erwachsen')");
            }

            return s.ToString();
        }

        //Konten
        public static string getStdWerte_Konten(int dbversion, string sDbName)
        {
            // kontoid is written out, so these numbers are fixed keys. 1000 is lodging, 2000 to
            // 2005 are board, 3000 services. steuersatz is written as 7.0 and 19.0, not as
            // fractions.
            StringBuilder s = new StringBuilder();

            if (dbversion < 9)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[konten]([kontoid],[kontengruppe],[bezeichnung],[steuersatz]) values ");
                s.Append("(1000,'Übernachtung','Übernachtung',7.0),");
                s.Append("(2000,'Verpflegung','Verpflegung',19.0),");
                s.Append("(2001,'Verpflegung','Frühstück',19.0),");
                s.Append("(2002,'Verpflegung','Halbpension',19.0),");
                s.Append("(2003,'Verpflegung','Dreiviertelpension',19.0),");
                s.Append("(2004,'Verpflegung','Vollpension',19.0),");
                s.Append("(2005,'Verpflegung','All-Inclusive',19.0),");
                s.Append("(3000,'Serviceleistungen','Serviceleistungen',19.0)");
            }

            return s.ToString();
        }

        //Länder
        public static string getStdWerte_Laender(int dbversion, string sDbName)
        {
            // Inserts 246 countries below version 11. LandId is written out explicitly because
            // other methods depend on these numbers: getStdWerte_Bundeslaender uses 45, 167 and
            // 196, getStdWerte_StatLandesamt sets codes per LandId, and several variablen rows
            // look up laender by LandId.
            StringBuilder s = new StringBuilder();

            if (dbversion < 11)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // One INSERT with a single VALUES list. T-SQL allows at most 1000 row constructors
                // in such a list, and this one has 246. The statement either inserts every row or,
                // if one row is rejected, none.
                s.Append("INSERT INTO [dbo].[laender]([LandId],[Deutsch],[English],[Code2],[Code3]) values ");
                // The literals carry no N prefix, so characters such as Ä, ö and ß pass through
                // the code page of the database collation before they are stored.
                s.Append("(1,'Ägypten','Egypt','EG','EGY'),");
                s.Append("(2,'Äquatorialguinea','Equatoral Guinea','GQ','GNQ'),");
                s.Append("(3,'Äthiopien','Ethiopia','ET','ETH'),");
                s.Append("(4,'Afghanistan','Afghanistan','AF','AFG'),");
                s.Append("(5,'Albanien','Albania','AL','ALB'),");
                s.Append("(6,'Algerien','Algeria','DZ','DZA'),");
                s.Append("(7,'Amerikanisch Samoa','America Samoa','AS','ASM'),");
                s.Append("(8,'Andorra','Andorra','AD','AND'),");
                s.Append("(9,'Angola','Angola','AO','AGO'),");
                s.Append("(10,'Anguilla','Anguilla','AI','AIA'),");
                s.Append("(11,'Antarktis','Antarctica','AQ','ATA'),");
                s.Append("(12,'Antigua und Barbuda','Antigua and Barbuda','AG','ATG'),");
                s.Append("(13,'Argentinien','Argentina','AR','ARG'),");
                s.Append("(14,'Arktis','Arctic','XQ','...'),");
                s.Append("(15,'Armenien','Armenia','AM','ARM'),");
                s.Append("(16,'Aruba','Aruba','AW','ABW'),");
                s.Append("(17,'Ascension','Ascension','AC','...'),");
                s.Append("(18,'Ashmore and Cartier Islands','Ashmore and Cartier Islands','..','...'),");
                s.Append("(19,'Aserbaidschan','Azerbaijan','AZ','AZE'),");
                s.Append("(20,'Australien','Australia','AU','AUS'),");
                s.Append("(21,'Bahamas','Bahamas','BS','BHS'),");
                s.Append("(22,'Bahrain','Bahrain','BH','BHR'),");
                s.Append("(23,'Bangladesch','Bangladesh','BD','BGD'),");
                s.Append("(24,'Barbados','Barbados','BB','BRB'),");
                s.Append("(25,'Belgien','Belgium','BE','BEL'),");
                s.Append("(26,'Belize','Belize','BZ','BLZ'),");
                s.Append("(27,'Benin','Benin','BJ','BEN'),");
                s.Append("(28,'Bermuda','Bermuda','BM','BMU'),");
                s.Append("(29,'Bhutan','Bhutan','BT','BTN'),");
                s.Append("(30,'Bolivien','Bolivia','BO','BOL'),");
                s.Append("(31,'Bosnien-Herzegowina','Bosnia and Herzegowina','BA','BIH'),");
                s.Append("(32,'Botswana','Botswana','BW','BWA'),");
                s.Append("(33,'Bouvet Insel','Bouvet Island','BV','BVT'),");
                s.Append("(34,'Brasilien','Brazil','BR','BRA'),");
                s.Append("(35,'British Indian Ocean Territory','British Indian Ocean Territory','IO','IOT'),");
                s.Append("(36,'Brunei','Brunei','BN','BRN'),");
                s.Append("(37,'Bulgarien','Bulgaria','BG','BGR'),");
                s.Append("(38,'Burkina Faso','Burkina Faso','BF','BFA'),");
                s.Append("(39,'Burundi','Burundi','BI','BDI'),");
                s.Append("(40,'Chile','Chile','CL','CHL'),");
                s.Append("(41,'China','China','CN','CHN'),");
                s.Append("(42,'Cook Insel','Cook Islands','CK','COK'),");
                s.Append("(43,'Costa Rica','Costa Rica','CR','CRI'),");
                s.Append("(44,'Dänemark','Denmark','DK','DNK'),");
                s.Append("(45,'Deutschland','Germany','DE','DEU'),");
                s.Append("(46,'Dominica','Dominica','DM','DMA'),");
                s.Append("(47,'Dominikanische Republik','Dominican Republic','DO','DOM'),");
                s.Append("(48,'Dschibuti','Djibouti','DJ','DJI'),");
                s.Append("(49,'Ecuador','Ecuador','EC','ECU'),");
                s.Append("(50,'El Salvador','El Salvador','SV','SLV'),");
                // A single quote inside a T-SQL string literal is written twice: 'Cote d''Ivoire'
                // stores Cote d'Ivoire. If the doubling is dropped, the literal ends early and the
                // whole INSERT fails. Row 162 follows the same rule.
                s.Append("(51,'Elfenbeinküste','Cote d''Ivoire','CI','CIV'),");
                s.Append("(52,'Eritrea','Eritrea','ER','ERI'),");
                s.Append("(53,'Estland','Estonia','EE','EST'),");
                s.Append("(54,'Falkland Inseln','Falkland Islands (Malvinas)','FK','FLK'),");
                s.Append("(55,'Faroer Inseln','Faroe Islands','FO','FRO'),");
                s.Append("(56,'Fidschi','Fiji','FJ','FJI'),");
                s.Append("(57,'Finnland','Finland','FI','FIN'),");
                s.Append("(58,'Frankreich','France','FR','FRA'),");
                s.Append("(59,'Frankreich (metropol)','France, Metropolitan','FX','FXX'),");
                s.Append("(60,'Französisch-Guyana','French Guiana','GF','GUF'),");
                s.Append("(61,'Französisch-Polynesien','French Polynesia','PF','PYF'),");
                s.Append("(62,'Französische Südgebiete','French Southern Territories','TF','ATF'),");
                s.Append("(63,'Gabun','Gabon','GA','GAB'),");
                s.Append("(64,'Gambia','Gambia','GM','GMB'),");
                s.Append("(65,'Georgien','Georgia','GE','GEO'),");
                s.Append("(66,'Ghana','Ghana','GH','GHA'),");
                s.Append("(67,'Gibraltar','Gibraltar','GI','GIB'),");
                s.Append("(68,'Grenada','Grenada','GD','GRD'),");
                s.Append("(69,'Griechenland','Greece','GR','GRC'),");
                s.Append("(70,'Grönland','Greenland','GL','GRL'),");
                s.Append("(71,'Großbritannien und Nordirland','United Kingdom','GB','GBR'),");
                s.Append("(72,'Guadeloupe','Guadeloupe','GP','GLP'),");
                s.Append("(73,'Guam','Guam','GU','GUM'),");
                s.Append("(74,'Guatemala','Guatemala','GT','GTM'),");
                s.Append("(75,'Guernsey','Guernsey','GG','...'),");
                s.Append("(76,'Guinea','Guinea','GN','GIN'),");
                s.Append("(77,'Guinea-Bissau','Guinea-Bissau','GW','GNB'),");
                s.Append("(78,'Guyana','Guyana','GY','GUY'),");
                s.Append("(79,'Haiti','Haiti','HT','HTI'),");
                s.Append("(80,'Heard und McDonald Inseln','Heard and McDonald Islands','HM','HMD'),");
                s.Append("(81,'Honduras','Honduras','HN','HND'),");
                s.Append("(82,'Hongkong (SAR China)','Hongkong (SAR China)','HK','HKG'),");
                s.Append("(83,'Indien','India','IN','IND'),");
                s.Append("(84,'Indonesien','Indonesia','ID','IDN'),");
                s.Append("(85,'Insel Man','Isle of Man','IM','...'),");
                s.Append("(86,'Irak','Iraq','IQ','IRQ'),");
                s.Append("(87,'Iran','Iran','IR','IRN'),");
                s.Append("(88,'Irland','Ireland','IE','IRL'),");
                s.Append("(89,'Island','Iceland','IS','ISL'),");
                s.Append("(90,'Israel','Israel','IL','ISR'),");
                s.Append("(91,'Italien','Italy','IT','ITA'),");
                s.Append("(92,'Jamaika','Jamaica','JM','JAM'),");
                s.Append("(93,'Jan Mayen Inseln','Jan Mayen Islands','JN','...'),");
                s.Append("(94,'Japan','Japan','JP','JPN'),");
                s.Append("(95,'Jemen','Yemen','YE','YEM'),");
                s.Append("(96,'Jersey','Jersey','JE','...'),");
                s.Append("(97,'Jordanien','Jordan','JO','JOR'),");
                s.Append("(98,'Jungfrauinseln (Britisch)','British Virgin Islands','VG','VGB'),");
                s.Append("(99,'Jungfrauinseln (US)','Virgin Islands (U.S.)','VI','VIR'),");
                s.Append("(100,'Jugoslawien','Yugoslavia','YU','YUG'),");
                s.Append("(101,'Kaiman Inseln','Cayman Islands','KY','CYM'),");
                s.Append("(102,'Kambodscha','Cambodia','KH','KHM'),");
                s.Append("(103,'Kamerun','Cameroon','CM','CMR'),");
                s.Append("(104,'Kanada','Canada','CA','CAN'),");
                s.Append("(105,'Kap Verde','Cape Verde','CV','CPV'),");
                s.Append("(106,'Kasachstan','Kazakhstan','KZ','KAZ'),");
                s.Append("(107,'Katar','Qatar','QA','QAT'),");
                s.Append("(108,'Kenia','Kenya','KE','KEN'),");
                s.Append("(109,'Kirgisistan','Kyrgyzstan','KG','KGZ'),");
                s.Append("(110,'Kiribati','Kiribati','KI','KIR'),");
                s.Append("(111,'Kokosinseln (Keeling)','Cocos (Keeling) Islands','CC','CCK'),");
                s.Append("(112,'Kolumbien','Colombia','CO','COL'),");
                s.Append("(113,'Komoren','Comoros','KM','COM'),");
                s.Append("(114,'Kongo','Congo, Republic of','CG','COG'),");
                s.Append("(115,'Kongo, Demokrat. Republik (Zaire)','Zaire','ZR','ZAR'),");
                s.Append("(116,'Kroatien','Croatia','HR','HRV'),");
                s.Append("(117,'Kuba','Cuba','CU','CUB'),");
                s.Append("(118,'Kuwait','Kuwait','KW','KWT'),");
                s.Append("(119,'La Réunion','La Réunion','RE','REU'),");
                s.Append("(120,'Laos','Laos','LA','LAO'),");
                s.Append("(121,'Lesotho','Lesotho','LS','LSO'),");
                s.Append("(122,'Lettland','Latvia','LV','LVA'),");
                s.Append("(123,'Libanon','Lebanon','LB','LBN'),");
                s.Append("(124,'Liberia','Liberia','LR','LBR'),");
                s.Append("(125,'Libyen','Lybia','LY','LBY'),");
                s.Append("(126,'Liechtenstein','Liechtenstein','LI','LIE'),");
                s.Append("(127,'Litauen','Lithuania','LT','LTU'),");
                s.Append("(128,'Luxemburg','Luxembourg','LU','LUX'),");
                s.Append("(129,'Macau (SAR China)','Macau (SAR China)','MO','MAC'),");
                s.Append("(130,'Madagaskar','Madagascar','MG','MDG'),");
                s.Append("(131,'Malawi','Malawi','MW','MWI'),");
                s.Append("(132,'Malaysia','Malaysia','MY','MYS'),");
                s.Append("(133,'Malediven','Maledives','MV','MDV'),");
                s.Append("(134,'Mali','Mali','ML','MLI'),");
                s.Append("(135,'Malta','Malta','MT','MLT'),");
                s.Append("(136,'Marokko','Morocco','MA','MAR'),");
                s.Append("(137,'Marshallinseln','Marshall Islands','MH','MHL'),");
                s.Append("(138,'Martinique','Martinique','MQ','MTQ'),");
                s.Append("(139,'Mauretanien','Mauretania','MR','MRT'),");
                s.Append("(140,'Mauritius','Mauritius','MU','MUS'),");
                s.Append("(141,'Mayotte','Mayotte','YT','MYT'),");
                s.Append("(142,'Mazedonien','Macedonia','MK','MKD'),");
                s.Append("(143,'Mexiko','Mexico','MX','MEX'),");
                s.Append("(144,'Mikronesien','Micronesia, Federated States of','FM','FSM'),");
                s.Append("(145,'Moldawien','Moldova, Republic of','MD','MDA'),");
                s.Append("(146,'Monaco','Monaco','MC','MCO'),");
                s.Append("(147,'Mongolei','Mongolia','MN','MNG'),");
                s.Append("(148,'Montserrat','Montserrat','MS','MSR'),");
                s.Append("(149,'Mosambik','Mozambique','MZ','MOZ'),");
                s.Append("(150,'Myanmar','Myanmar','MM','MMR'),");
                s.Append("(151,'Namibia','Namibia','NA','NAM'),");
                s.Append("(152,'Nauru','Nauru','NR','NRU'),");
                s.Append("(153,'Nepal','Nepal','NP','NPL'),");
                s.Append("(154,'Neukaledonien','New Caledonia','NC','NCL'),");
                s.Append("(155,'Neuseeland','New Zealand','NZ','NZL'),");
                s.Append("(156,'Nicaragua','Nicaragua','NI','NIC'),");
                s.Append("(157,'Niederlande','Netherlands','NL','NLD'),");
                s.Append("(158,'Niederländische Antillen','Netherlands Antilles','AN','ANT'),");
                s.Append("(159,'Niger','Niger','NE','NER'),");
                s.Append("(160,'Nigeria','Nigeria','NG','NGA'),");
                s.Append("(161,'Niue','Niue','NU','NIU'),");
                s.Append("(162,'Nordkorea','Korea, Democratic People''s Republic','KP','PRK'),");
                s.Append("(163,'Norfolk Insel','Norfolk Island','NF','NFK'),");
                s.Append("(164,'Nördliche Marianneninseln','Northern Mariana Islands','MP','MNP'),");
                s.Append("(165,'Norwegen','Norway','NO','NOR'),");
                s.Append("(166,'Oman','Oman','OM','OMN'),");
                s.Append("(167,'Österreich','Austria','AT','AUT'),");
                s.Append("(168,'Ost-Timor','East Timor','TP','TMP'),");
                s.Append("(169,'Pakistan','Pakistan','PK','PAK'),");
                s.Append("(170,'Palästinensische Autonomiegebiete','Palestine','..','...'),");
                s.Append("(171,'Palau','Palau','PW','PLW'),");
                s.Append("(172,'Panama','Panama','PA','PAN'),");
                s.Append("(173,'Papua-Neuguinea','Papua New Guinea','PG','PNG'),");
                s.Append("(174,'Paraguay','Paraguay','PY','PRY'),");
                s.Append("(175,'Peru','Peru','PE','PER'),");
                s.Append("(176,'Philippinen','Philippines','PH','PHL'),");
                s.Append("(177,'Pitcairn','Pitcairn','PN','PCN'),");
                s.Append("(178,'Polen','Poland','PL','POL'),");
                s.Append("(179,'Portugal','Portugal','PT','PRT'),");
                s.Append("(180,'Puerto Rico','Puerto Rico','PR','PRI'),");
                s.Append("(181,'Ruanda','Rwanda','RW','RWA'),");
                s.Append("(182,'Rumänien','Romania','RO','ROM'),");
                s.Append("(183,'Russische Föderation','Russian Federation','RU','RUS'),");
                s.Append("(184,'Saint Helena','Saint Helena','SH','SHN'),");
                s.Append("(185,'Saint Kitts and Nevis','Saint Kitts and Nevis','KN','KNA'),");
                s.Append("(186,'Saint Lucia','Saint Lucia','LC','LCA'),");
                s.Append("(187,'Saint-Pierre-et-Miquelon','Saint-Pierre-et-Miquelon','PM','SPM'),");
                s.Append("(188,'Saint Vincent and the Grenadines','Saint Vincent and the Grenadines','VC','VCT'),");
                s.Append("(189,'Salomonen','Solomon Island','SB','SLB'),");
                s.Append("(190,'Sambia','Zambia','ZM','ZMB'),");
                s.Append("(191,'Samoa','Samoa','WS','WSM'),");
                s.Append("(192,'San Marino','San Marino','SM','SMR'),");
                s.Append("(193,'São Tomé und Principe','Sao Tome and Principe','ST','STP'),");
                s.Append("(194,'Saudi-Arabien','Saudi Arabia','SA','SAU'),");
                s.Append("(195,'Schweden','Sweden','SE','SWE'),");
                s.Append("(196,'Schweiz','Switzerland','CH','CHE'),");
                s.Append("(197,'Senegal','Senegal','SN','SEN'),");
                s.Append("(198,'Seychellen','Seychelles','SC','SYC'),");
                s.Append("(199,'Sierra Leone','Sierra Leone','SL','SLE'),");
                s.Append("(200,'Simbabwe','Zimbabwe','ZW','ZWE'),");
                s.Append("(201,'Singapur','Singapore','SG','SGP'),");
                s.Append("(202,'Slowakei','Slovakia','SK','SVK'),");
                s.Append("(203,'Slowenien','Slovenia','SI','SVN'),");
                s.Append("(204,'Somalia','Somalia','SO','SOM'),");
                s.Append("(205,'Spanien','Spain','ES','ESP'),");
                s.Append("(206,'Sri Lanka','Sri Lanka','LK','LKA'),");
                s.Append("(207,'Sudan','Sudan','SD','SDN'),");
                s.Append("(208,'Südafrika','South Africa','ZA','ZAF'),");
                s.Append("(209,'Südkorea','Korea, Republic of','KR','KOR'),");
                s.Append("(210,'Surinam','Suriname','SR','SUR'),");
                s.Append("(211,'Svalbard Inseln','Svalbard Islands','SJ','SJM'),");
                s.Append("(212,'Swasiland','Swaziland','SZ','SWZ'),");
                s.Append("(213,'Syrien','Syrian Arab Emirates','SY','SYR'),");
                s.Append("(214,'Tadschikistan','Tajikistan','TJ','TJK'),");
                s.Append("(215,'Taiwan','Taiwan, Province of China','TW','TWN'),");
                s.Append("(216,'Tansania','Tanzania','TZ','TZA'),");
                s.Append("(217,'Thailand','Thailand','TH','THA'),");
                s.Append("(218,'Togo','Togo','TG','TGO'),");
                s.Append("(219,'Tokelau','Tokelau','TK','TKL'),");
                s.Append("(220,'Tonga','Tonga','TO','TON'),");
                s.Append("(221,'Trinidad und Tobago','Trinidad und Tobago','TT','TTO'),");
                s.Append("(222,'Tschad','Chad','TD','TCD'),");
                s.Append("(223,'Tschechische Republik','Czech Republic','CZ','CZE'),");
                s.Append("(224,'Tunesien','Tunesia','TN','TUN'),");
                s.Append("(225,'Türkei','Turkey','TR','TUR'),");
                s.Append("(226,'Turkmenistan','Turkmenistan','TM','TKM'),");
                s.Append("(227,'Turks and Caicos Inseln','Turks and Caicos Islands','TC','TCA'),");
                s.Append("(228,'Tuvalu','Tuvalu','TV','TUV'),");
                s.Append("(229,'Uganda','Uganda','UG','UGA'),");
                s.Append("(230,'Ukraine','Ukraine','UA','UKR'),");
                s.Append("(231,'Ungarn','Hungary','HU','HUN'),");
                s.Append("(232,'Uruguay','Uruguay','UY','URY'),");
                s.Append("(233,'USA (Vereinigte Staaten)','United States','US','USA'),");
                s.Append("(234,'USA Minor Outlying Islands','USA Minor Outlying Islands','UM','UMI'),");
                s.Append("(235,'Usbekistan','Uzbekistan','UZ','UZB'),");
                s.Append("(236,'Vanuatu','Vanuatu','VU','VUT'),");
                s.Append("(237,'Vatikan','Holy See','VA','VAT'),");
                s.Append("(238,'Venezuela','Venezuela','VE','VEN'),");
                s.Append("(239,'Vereinigte Arabische Emirate','United Arab Emirates','AE','ARE'),");
                s.Append("(240,'Vietnam','Viet Nam','VN','VNM'),");
                s.Append("(241,'Wallis and Futuna Islands','Wallis and Futuna Islands','WF','WLF'),");
                s.Append("(242,'Weihnachtsinsel','Christmas Island','CX','CXR'),");
                s.Append("(243,'Weißrussland','Belarus','BY','BLR'),");
                s.Append("(244,'Westsahara','Western Sahara','EH','ESH'),");
                s.Append("(245,'Zentralafrikanische Republik','Central African Republic','CF','CAF'),");
                s.Append("(246,'Zypern','Cyprus','CY','CYP')");
            }
           
            return s.ToString();
        }

        //Anreden
        public static string getStdWerte_Anreden(int dbversion, string sDbName)
        {
            // personenanrede is '1' on every row except 'Firma', which has '0'. geschlecht is 'm',
            // 'w' or 'n', with 'n' for Familie and Firma. sprache 'de' matches the key inserted by
            // getStdWerte_Sprachen.
            StringBuilder s = new StringBuilder();

            if (dbversion < 14)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[anreden]([sprache],[anrede],[briefanrede],[personenanrede],[geschlecht]) values ");
                s.Append("('de','Herr','Sehr geehrter Herr','1','m'),");
                s.Append("('de','Frau','Sehr geehrte Frau','1','w'),");
                s.Append("('de','Herr Dr.','Sehr geehrter Herr Dr.','1','m'),");
                s.Append("('de','Frau Dr.','Sehr geehrte Frau Dr.','1','w'),");
                s.Append("('de','Familie','Sehr geehrte Familie','1','n'),");
                s.Append("('de','Firma','Sehr geehrte Damen und Herren','0','n'),");
                s.Append("('de','Herr Prof.','Sehr geehrter Herr Prof.','1','m'),");
                s.Append("('de','Frau Prof.','Sehr geehrte Frau Prof.','1','w'),");
                s.Append("('de','Herr Prof. Dr.','Sehr geehrter Herr Prof. Dr.','1','m'),");
                s.Append("('de','Frau Prof. Dr.','Sehr geehrte Frau Prof. Dr.','1','w')");
            }

            return s.ToString();
        }

        //Variablen
        public static string getStdWerte_Variablen1(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 18)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // Each tuple gives all ten columns in the order of this list. A row either names a
                // source table and field (dbtabelle, dbfeld) or leaves them NULL and carries a
                // funktion or ablageid instead, as the three 'cmn' rows do.
                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('cmn','Tagesdatum','Tagesdatum',NULL,NULL,NULL,NULL,NULL,'Datum.Heute',NULL),");
                s.Append("('cmn','Benutzer','Benutzer',NULL,NULL,NULL,NULL,NULL,NULL,'CURRENTUSER'),");
                s.Append("('cmn','Kuerzel','Kuerzel',NULL,NULL,NULL,NULL,NULL,NULL,'CURRENTLOGIN'),");
                s.Append("('gast','Firma','Firma','gastdaten','firma',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Vorname','Vorname','gastdaten','vorname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Nachname','Nachname','gastdaten','nachname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Strasse','Strasse','gastdaten','strasse',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Plz','Plz','gastdaten','plz',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Ort','Ort','gastdaten','ort',NULL,NULL,NULL,NULL,NULL),");
                // The three ref columns name a second table: here laender, its LandId key and its
                // Deutsch column, all filled by getStdWerte_Laender.
                s.Append("('gast','Land','Land','gastdaten','landid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('gast','Staatsangeh','Staatsangeh','gastdaten','staatsangehid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('gast','Beruf','Beruf','gastdaten','beruf',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('gast','Anrede','Anrede','gastdaten','anredeid','anreden','id','anrede',NULL,NULL),");
                // Briefanrede reads the same dbfeld as Anrede, but with funktion 'getBriefanrede'
                // instead of a ref table.
                s.Append("('gast','Briefanrede','Briefanrede','gastdaten','anredeid',NULL,NULL,NULL,'getBriefanrede',NULL),");
                s.Append("('ang','Firma','Firma','angebote','firma',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Vorname','Vorname','angebote','vorname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Nachname','Nachname','angebote','nachname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Strasse','Strasse','angebote','strasse',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Plz','Plz','angebote','plz',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Ort','Ort','angebote','ort',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Land','Land','angebote','landid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('ang','Staatsangeh','Staatsangeh','angebote','staatsangehid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('ang','Anrede','Anrede','angebote','anredeid','anreden','id','anrede',NULL,NULL),");
                s.Append("('ang','Briefanrede','Briefanrede','angebote','anredeid',NULL,NULL,NULL,'getBriefanrede',NULL),");
                // If the table numbers rows from 1 in the order written here, this is id 25, the
                // first row touched by getStdWerte_Korrektur_Angebotsvariablen.
                s.Append("('ang','Übernachtungen','Ü','angebotpos','anznaechte',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Anzahl Personen','AP','angebotpos','anzpers',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Preis pro Nacht','PpN','angebotpos','tagespreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Preis pro Aufenthalt','PpA','angebotpos','gesamtpreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Anreise','Von','angebotpos','von',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Abreise','Bis','angebotpos','bis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Arrangement Langform','ArrLang','angebotpos','arrangementid','arrangements','id','langform',NULL,NULL),");
                s.Append("('ang','Arrangement Kurzform','ArrKurz','angebotpos','arrangementid','arrangements','id','kurzform',NULL,NULL)");
                       
            }

            return s.ToString();
        }

        //Zusatzleistung_Bereiche
        public static string getStdWerte_ZLBereiche(int dbversion, string sDbName)
        {
            // Five areas for extra services, below version 23, each stamped with the time the
            // batch text was built, not the time it runs.
            StringBuilder s = new StringBuilder();

            if (dbversion < 23)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[zusatzleistung_bereiche]([bezeichnung],[lastchange],[lastchangeuser],[status]) values ");
                // The timestamp is written as yyyy-MM-ddTHH:mm:ss with the invariant culture, a
                // form the server reads the same way under any language and date settings.
                // DateTime.Now is read once on every row, so the rows can differ by a second.
                s.Append("('Verpflegung','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Events','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Wellness','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Souvenirs','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Sonstiges','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0')");
            }

            return s.ToString();
        }

        //Preiseinheiten
        public static string getStdWerte_Preiseinheiten(int dbversion, string sDbName)
        {
            // Five price units with timestamps formatted as in getStdWerte_ZLBereiche.
            // lastchangeuser and status are passed as quoted '0'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 23)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[preiseinheiten]([bezeichnung],[lastchange],[lastchangeuser],[status]) values ");
                s.Append("('Stück','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Tag','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Person','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Person und Tag','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0'),");
                s.Append("('Aufenthalt','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0')");
            }

            return s.ToString();
        }

        //Variablen2
        public static string getStdWerte_Variablen2(int dbversion, string sDbName)
        {
            // 're' rows read from rechkopf, 'rp' rows from rechpos. The tax fields come in three
            // numbered slots (Satz and Betrag 1 to 3).
            StringBuilder s = new StringBuilder();

            if (dbversion < 25)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('re','Firma','Firma','rechkopf','firma',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Vorname','Vorname','rechkopf','vorname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Nachname','Nachname','rechkopf','nachname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Strasse','Strasse','rechkopf','strasse',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Plz','Plz','rechkopf','plz',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Ort','Ort','rechkopf','ort',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Land','Land','rechkopf','landid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('re','Staatsangeh','Staatsangeh','rechkopf','staatsangehid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('re','Anrede','Anrede','rechkopf','anredeid','anreden','id','anrede',NULL,NULL),");
                s.Append("('re','Briefanrede','Briefanrede','rechkopf','anredeid',NULL,NULL,NULL,'getBriefanrede',NULL),");
                s.Append("('re','Bruttobetrag','Brutto','rechkopf','bruttobetrag',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Nettobetrag','Netto','rechkopf','nettobetrag',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Satz1','MwstSatz1','rechkopf','mwstsatz1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Betrag1','MwstBetrag1','rechkopf','mwstbetrag1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Satz2','MwstSatz2','rechkopf','mwstsatz2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Betrag2','MwstBetrag2','rechkopf','mwstbetrag2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Satz3','MwstSatz3','rechkopf','mwstsatz3',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Mwst Betrag3','MwstBetrag3','rechkopf','mwstbetrag3',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Positionsart','Posart','rechpos','posart',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Positionstext1','Postext1','rechpos','postext1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Positionstext2','Postext2','rechpos','postext2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Positionstext3','Postext3','rechpos','postext3',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Positionsnummer','PosNr','rechpos','posnr',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Menge','Menge','rechpos','menge',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Einzelbetrag','EBrutto','rechpos','ebrutto',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Gesamtbetrag','GBrutto','rechpos','gbrutto',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Mwst Satz','MwstSatz','rechpos','mwstsatz',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('rp','Mwst Betrag','MwstBetrag','rechpos','mwstbetrag',NULL,NULL,NULL,NULL,NULL)");
                           
            }

            return s.ToString();
        }

        //Variablen3
        public static string getStdWerte_Variablen3(int dbversion, string sDbName)
        {
            // 'bb' rows read from buchungen, 'bp' rows from buchungpos. The last row adds a
            // 'Position Nummer' to the 'ang' group, which getStdWerte_Variablen1 created.
            StringBuilder s = new StringBuilder();

            if (dbversion < 31)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('bb','Firma','Firma','buchungen','firma',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Vorname','Vorname','buchungen','vorname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Nachname','Nachname','buchungen','nachname',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Strasse','Strasse','buchungen','strasse',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Plz','Plz','buchungen','plz',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Ort','Ort','buchungen','ort',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Telefon','Telefon','buchungen','telefon',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Telefon alternativ','TelefonAlt','buchungen','telefonalt',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Mobil','Mobil','buchungen','mobil',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Telefax','Telefax','buchungen','telefax',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','EMail','EMail','buchungen','email',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Land','Land','buchungen','landid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('bb','Staatsangeh','Staatsangeh','buchungen','staatsangehid','laender','LandId','Deutsch',NULL,NULL),");
                s.Append("('bb','Anrede','Anrede','buchungen','anredeid','anreden','id','anrede',NULL,NULL),");
                s.Append("('bb','Briefanrede','Briefanrede','buchungen','anredeid',NULL,NULL,NULL,'getBriefanrede',NULL),");
                s.Append("('bp','Anzahl Personen','AP','buchungpos','anzpers',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Arrangement Langform','ArrLang','buchungpos','arrangementid','arrangements','id','langform',NULL,NULL),");
                s.Append("('bp','Arrangement Kurzform','ArrKurz','buchungpos','arrangementid','arrangements','id','kurzform',NULL,NULL),");
                s.Append("('bp','Preisgruppe','Preisgruppe','buchungpos','preisgruppe','preisgruppen','id','bezeichnung',NULL,NULL),");
                s.Append("('bp','Preis pro Nacht','PpN','buchungpos','tagespreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Preis pro Aufenthalt','PpA','buchungpos','gesamtpreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','FV-Abgabe','FVAbgabe','buchungpos','fvabgabe',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Übernachtungen','Ü','buchungpos','anznaechte',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Verpflegung Kürzel','VK','buchungpos','logieid','logies','id','kuerzel',NULL,NULL),");
                s.Append("('bp','Verpflegung Langform','VL','buchungpos','logieid','logies','id','bezeichnung',NULL,NULL),");
                // dbfeld logieid is given with no ref table; the value comes from funktion
                // 'LOGIEPREIS'.
                s.Append("('bp','Verpflegung Preis','VP','buchungpos','logieid',NULL,NULL,NULL,'LOGIEPREIS',NULL),");
                s.Append("('bp','Leistung','Leistung','buchungpos','leistungid','leistungen','id','bezeichnung',NULL,NULL),");
                s.Append("('bp','Leistungseinheit Nummer','LENr','buchungpos','leistungseinheitid','leistungseinheit','id','nummer',NULL,NULL),");
                s.Append("('bp','Leistungseinheit Bezeichnung','LEBez','buchungpos','leistungseinheitid','leistungseinheit','id','bezeichnung',NULL,NULL),");
                s.Append("('bp','Leistungseinheit Beschreibung','LEBeschr','buchungpos','leistungseinheitid','leistungseinheit','id','beschreibung',NULL,NULL),");
                // No table or field: the position number comes from funktion 'POSZAEHLER'. The
                // same variable 'PN' is used in the 'ang', 'zl', 'zbp' and 'angzl' groups.
                s.Append("('bp','Position Nummer','PN',NULL,NULL,NULL,NULL,NULL,'POSZAEHLER',NULL),");
                s.Append("('ang','Position Nummer','PN',NULL,NULL,NULL,NULL,NULL,'POSZAEHLER',NULL)");

            }

            return s.ToString();
        }

        //Variablen4
        public static string getStdWerte_Variablen4(int dbversion, string sDbName)
        {
            // These 'bp' rows read from belegungen, not buchungpos, although they share the group.
            StringBuilder s = new StringBuilder();

            if (dbversion < 39)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('bp','Anreise','von','belegungen','von',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Abreise','bis','belegungen','bis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bp','Bel.Plan-Info','belinfo','belegungen','info',NULL,NULL,NULL,NULL,NULL)");
              
            }

            return s.ToString();
        }

        //Variablen5
        public static string getStdWerte_Variablen5(int dbversion, string sDbName)
        {
            // 'zl' rows read from buchungpos_zusatzleistungen. Three of them resolve
            // zusatzleistungid against different columns of zusatzleistungen (bezeichnung,
            // bezeichnung2, bezeichnung3).
            StringBuilder s = new StringBuilder();

            if (dbversion < 40)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('zl','ZL Anzahl','anzahl','buchungpos_zusatzleistungen','anzahl',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Von','von','buchungpos_zusatzleistungen','von',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Bis','bis','buchungpos_zusatzleistungen','bis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Zusatzleistung','zusatzleistung','buchungpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung',NULL,NULL),");
                s.Append("('zl','ZL ZusatzBez1','zusatzbez1','buchungpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung2',NULL,NULL),");
                s.Append("('zl','ZL ZusatzBez2','zusatzbez2','buchungpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung3',NULL,NULL),");
                s.Append("('zl','ZL Preiseinheit','preiseinheit','buchungpos_zusatzleistungen','preiseinheitid','preiseinheiten','id','bezeichnung',NULL,NULL),");
                s.Append("('zl','ZL Beschreibung1','beschreibung1','buchungpos_zusatzleistungen','beschreibung1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Beschreibung2','beschreibung2','buchungpos_zusatzleistungen','beschreibung2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Einzelpreis','epreis','buchungpos_zusatzleistungen','epreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL Gesamtpreis','gpreis','buchungpos_zusatzleistungen','gpreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zl','ZL PosNr','PN',NULL,NULL,NULL,NULL,NULL,'POSZAEHLER',NULL)");

            }

            return s.ToString();
        }

        //Variablen6
        public static string getStdWerte_Variablen6(int dbversion, string sDbName)
        {
            // Adds the invoice number, ausfertigung and year fields to the 're' group.
            StringBuilder s = new StringBuilder();

            if (dbversion < 48)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('re','Nr','nr','rechkopf','rechnr',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','FNr','fn','rechkopf','ausfertigung',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Jahr','jahr','rechkopf','rechjahr',NULL,NULL,NULL,NULL,NULL)");

            }

            return s.ToString();
        }

        //ServiceleistungenBerechnungStamm
        public static string getStdWerte_ServiceleistungenBerechnungStamm(int dbversion, string sDbName)
        {
            // The ids are fixed and quoted ('1' to '3'). If the id column is numeric, SQL Server
            // converts them implicitly. The third entry is a percentage basis rather than a
            // currency amount.
            StringBuilder s = new StringBuilder();

            if (dbversion < 50)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[serviceleistungenBerechnungStamm]([id],[bezeichnung]) values ");
                s.Append("('1','€ pro Person/Tag'),");
                s.Append("('2','€ pro Tag'),");
                s.Append("('3','% vom Üb.Preis')");

            }

            return s.ToString();
        }

        //Variablen7
        public static string getStdWerte_Variablen7(int dbversion, string sDbName)
        {
            // Reads posart from rechpos, but the text shown comes from funktion 'getPostext'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 52)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
                s.Append("('rp','Positionstext','Postext','rechpos','posart',NULL,NULL,NULL,'getPostext',NULL)");
            }

            return s.ToString();
        }

        //Variablen8
        public static string getStdWerte_Variablen8(int dbversion, string sDbName)
        {
            // No table or field on either row; Anreise and Abreise come only from the named
            // functions.
            StringBuilder s = new StringBuilder();

            if (dbversion < 55)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");
              
                s.Append("('re','Anreise','Anreise',NULL,NULL,NULL,NULL,NULL,'getAnreise',NULL),");
                s.Append("('re','Abreise','Abreise',NULL,NULL,NULL,NULL,NULL,'getAbreise',NULL)");

            }

            return s.ToString();
        }

        //Variablen9
        public static string getStdWerte_Variablen9(int dbversion, string sDbName)
        {
            // The 'anz' group reuses the same rechpos fields as the 'rp' rows of
            // getStdWerte_Variablen2, under a separate group. Shares threshold 56 with
            // getStdWerte_Konten2.
            StringBuilder s = new StringBuilder();

            if (dbversion < 56)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('re','Rechnungsbetrag','RBetrag','rechkopf','rbetrag',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Positionstext1','Postext1','rechpos','postext1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Positionstext2','Postext2','rechpos','postext2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Positionstext3','Postext3','rechpos','postext3',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Positionsnummer','PosNr','rechpos','posnr',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Menge','Menge','rechpos','menge',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Einzelbetrag','EBrutto','rechpos','ebrutto',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('anz','Gesamtbetrag','GBrutto','rechpos','gbrutto',NULL,NULL,NULL,NULL,NULL)");              

            }

            return s.ToString();
        }

        //Konten2
        public static string getStdWerte_Konten2(int dbversion, string sDbName)
        {
            // Account 9000 with steuersatz 0 for down payments. Uses getStdWerte_Konten's column
            // order, kontengruppe before bezeichnung.
            StringBuilder s = new StringBuilder();

            if (dbversion < 56)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[konten]([kontoid],[kontengruppe],[bezeichnung],[steuersatz]) values ");
                s.Append("(9000,'Anzahlung','Anzahlungen',0)");

            }

            return s.ToString();
        }

        //Variablen10
        public static string getStdWerte_Variablen10(int dbversion, string sDbName)
        {
            // Gross and net per tax slot 1 to 3, alongside the tax rate and amount slots from
            // getStdWerte_Variablen2.
            StringBuilder s = new StringBuilder();

            if (dbversion < 59)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('re','Bruttobetrag1','Bruttobetrag1','rechkopf','bruttobetrag1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Nettobetrag1','Nettobetrag1','rechkopf','nettobetrag1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Bruttobetrag2','Bruttobetrag2','rechkopf','bruttobetrag2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Nettobetrag2','Nettobetrag2','rechkopf','nettobetrag2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Bruttobetrag3','Bruttobetrag3','rechkopf','bruttobetrag3',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('re','Nettobetrag3','Nettobetrag3','rechkopf','nettobetrag3',NULL,NULL,NULL,NULL,NULL)");
                

            }

            return s.ToString();
        }

        //Variablen11
        public static string getStdWerte_Variablen11(int dbversion, string sDbName)
        {
            // dbtabelle is set but dbfeld is NULL; the value comes from funktion 'getMwstBetrag'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 60)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('re','MwstBetrag','MwstBetrag','rechkopf',NULL,NULL,NULL,NULL,'getMwstBetrag',NULL)");

            }

            return s.ToString();
        }

        //ParameterWerte
        public static string getStdWerte_ParameterWerte(int dbversion, string sDbName)
        {
            // In parameterWerte each schluessel lists its choices: bezeichnung is the text, wert
            // the value. Here 'Anreiseliste' has '1' and '2'. getStdWerte_ParameterWerte5 and
            // getStdWerte_ParameterWerte6 later add '3' to '5' under the same key.
            StringBuilder s = new StringBuilder();

            if (dbversion < 68)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Anreiseliste','Standard','1'),");
                s.Append("('Anreiseliste','Version 2','2')");

            }

            return s.ToString();
        }

        //Channels
        public static string getStdWerte_Channels(int dbversion, string sDbName)
        {
            // channelid is fixed. standard is 1 only on channel 1, so exactly one channel starts
            // as the default.
            StringBuilder s = new StringBuilder();

            if (dbversion < 69)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[channels]([channelid],[bezeichnung],[standard]) values ");

                s.Append("(1,'Standard-Buchung',1),");
                s.Append("(2,'Online-Buchung',0)");

            }

            return s.ToString();
        }

        //Konten3
        public static string getStdWerte_Konten3(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 70)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // The column list here puts bezeichnung before kontengruppe, the reverse of
                // getStdWerte_Konten. The values follow this order: 8000 is 'Barzahlung' in group
                // 'Zahlungskonto'. A row copied from the other method without swapping the two
                // strings would put the group name into bezeichnung.
                s.Append("INSERT INTO [dbo].[konten]([kontoid],[bezeichnung],[kontengruppe],[steuersatz]) values ");
                s.Append("(8000,'Barzahlung','Zahlungskonto',0),");
                s.Append("(8001,'EC-Karte','Zahlungskonto',0),");
                s.Append("(8002,'Kreditkarte','Zahlungskonto',0),");
                s.Append("(8003,'Voucher','Zahlungskonto',0),");
                s.Append("(8004,'Gutschein','Zahlungskonto',0),");
                s.Append("(8005,'Überweisung','Zahlungskonto',0)");

            }

            return s.ToString();
        }

        //Konten4
        public static string getStdWerte_Konten4(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 70)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // Same column order as getStdWerte_Konten3, bezeichnung before kontengruppe.
                // Account 5000 is the one the three KorrekturArrangement methods move references
                // to, so they depend on this row existing.
                s.Append("INSERT INTO [dbo].[konten]([kontoid],[bezeichnung],[kontengruppe],[steuersatz]) values ");
                s.Append("(5000,'Kurbeitrag','Kurbeitrag',0)");                

            }

            return s.ToString();
        }

        //Historie-Events
        public static string getStdWerte_Historieevents(int dbversion, string sDbName)
        {
            // eventid is fixed from 1 to 15. manuell is 1 only on 13 to 15.
            // getStdWerte_Historieevents_2 continues at 16, so these ids must stay in place.
            StringBuilder s = new StringBuilder();

            if (dbversion < 73)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[historieevents]([eventid],[bezeichnung],[manuell]) values ");
                s.Append("(1,'Neue Anfrage',0),");
                s.Append("(2,'Neues Angebot',0),");
                s.Append("(3,'Neue Reservierung',0),");
                s.Append("(4,'Reservierung storniert',0),");
                s.Append("(5,'Neue Buchung',0),");
                s.Append("(6,'Buchung storniert',0),");
                s.Append("(7,'Gast angereist',0),");
                s.Append("(8,'Gast abgereist',0),");
                s.Append("(9,'Rechnung erstellt',0),");
                s.Append("(10,'Rechnung storniert',0),");
                s.Append("(11,'Zahlungseingang gebucht',0),");
                s.Append("(12,'Zahlung storniert',0),");
                s.Append("(13,'Newsletter zugestellt',1),");
                s.Append("(14,'Kontakt per eMail',1),");
                s.Append("(15,'Kontakt per Telefon',1)");

            }

            return s.ToString();
        }

        //Korrektur-Angebotsvariablen
        public static string getStdWerte_Korrektur_Angebotsvariablen(int dbversion, string sDbName)
        {
            // Rewrites dbfeld on eight variablen rows chosen by id. Each value set here equals the
            // one getStdWerte_Variablen1 writes for the row at that position, so on a database
            // whose ids follow that insertion order the update leaves the rows as they were. Below
            // version 78 only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 78)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                // These statements run straight after USE, without the SET lines the other methods
                // emit. The ids 25 to 32 are row ids in variablen, not values. If
                // getStdWerte_Variablen1 was the first insert into variablen and the table numbers
                // rows from 1 in insertion order, then 25 is the 'ang' row 'Übernachtungen' and 32
                // is 'Arrangement Kurzform'.
                s.Append("Update variablen set dbfeld='anznaechte' where id = 25");
                s.Append("Update variablen set dbfeld='anzpers' where id = 26");
                s.Append("Update variablen set dbfeld='tagespreis' where id = 27");
                s.Append("Update variablen set dbfeld='gesamtpreis' where id = 28");
                s.Append("Update variablen set dbfeld='von' where id = 29");
                s.Append("Update variablen set dbfeld='bis' where id = 30");
                s.Append("Update variablen set dbfeld='arrangementid' where id = 31");
                s.Append("Update variablen set dbfeld='arrangementid' where id = 32");
            }

            return s.ToString();
        }

        //GastbezugStamm
        public static string getStdWerte_GastbezugStamm(int dbversion, string sDbName)
        {
            // bezeichnung2 is the counterpart of bezeichnung1 seen from the other person. Id 2
            // ('Eltern'/'Kind') and id 3 ('Kind'/'Eltern') mirror each other; symmetric relations
            // such as id 1 repeat the same text.
            StringBuilder s = new StringBuilder();

            if (dbversion < 79)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[gastbezugstamm]([id],[bezeichnung1],[bezeichnung2]) values ");
                s.Append("(1,'(Ehe-)Partner','(Ehe-)Partner'),");
                s.Append("(2,'Eltern','Kind'),");
                s.Append("(3,'Kind','Eltern'),");
                s.Append("(4,'Geschwister','Geschwister'),");
                s.Append("(5,'Großeltern','Enkel'),");
                s.Append("(6,'Enkel','Großeltern'),");
                s.Append("(7,'Onkel/Tante','Neffe/Nichte'),");
                s.Append("(8,'Neffe/Nichte','Onkel/Tante'),");
                s.Append("(9,'Verschwägert','Verschwägert'),");
                s.Append("(10,'Freund(in)','Freund(in)'),");
                s.Append("(11,'Kollege/Kollegin','Kollege/Kollegin'),");
                s.Append("(12,'Unbekannt','Unbekannt')");

            }

            return s.ToString();
        }

        //Preiseinheiten-Erweiterung1
        public static string getStdWerte_Preiseinheiten_Extend1(int dbversion, string sDbName)
        {
            // Adds 'kWh' to the units of getStdWerte_Preiseinheiten, with the same
            // culture-formatted timestamp and the '0' user and status.
            StringBuilder s = new StringBuilder();

            if (dbversion < 82)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[preiseinheiten]([bezeichnung],[lastchange],[lastchangeuser],[status]) values ");
                s.Append("('kWh','").Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("','0','0')");

            }

            return s.ToString();
        }

        //Variablen12
        public static string getStdWerte_Variablen12(int dbversion, string sDbName)
        {
            // 'bpd' rows read from buchungpos_preisdetails. 'Konto' resolves the konto number
            // against konten.kontoid and shows bezeichnung.
            StringBuilder s = new StringBuilder();

            if (dbversion < 87)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bpd','Brutto','brutto','buchungpos_preisdetails','brutto',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bpd','Konto','konto','buchungpos_preisdetails','konto','konten','kontoid','bezeichnung',NULL,NULL)");

            }

            return s.ToString();
        }

        //Variablen13
        public static string getStdWerte_Variablen13(int dbversion, string sDbName)
        {
            // dbtabelle is set with every other source column NULL, and no funktion.
            StringBuilder s = new StringBuilder();

            if (dbversion < 89)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bp','GBetrag','GBetrag','buchungpos_preisdetails',NULL,NULL,NULL,NULL,NULL,NULL)");

            }

            return s.ToString();
        }

        //Fristbezugstamm
        public static string getStdWerte_Fristbezugstamm(int dbversion, string sDbName)
        {
            // Two fixed, quoted ids for deadline references.
            StringBuilder s = new StringBuilder();

            if (dbversion < 90)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[fristbezugstamm]([id],[bezeichnung]) values ");
                s.Append("('1','vor Anreise'),");
                s.Append("('2','ab Bestätigungserhalt')");

            }

            return s.ToString();
        }

        //Variablen14
        public static string getStdWerte_Variablen14(int dbversion, string sDbName)
        {
            // Six down-payment fields of buchungen in the 'bb' group.
            StringBuilder s = new StringBuilder();

            if (dbversion < 92)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bb','Anzahlung VBId','AnzVBId','buchungen','anzvbid',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Anzahlung Prozent','AnzProz','buchungen','anzvbprozent',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Anzahlung Frist','AnzFrist','buchungen','anzvbfrist',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Anzahlung Betrag','AnzBetrag','buchungen','anzvbbetrag',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Anzahlung Basis','AnzBasis','buchungen','anzvbbasis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Anzahlung Datum','AnzDatum','buchungen','anzvbdatum',NULL,NULL,NULL,NULL,NULL)");

            }

            return s.ToString();
        }

        //Leistungskategorien-Änderung1
        public static string getStdWerte_Leistungskateogrie_Change1(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 93)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[leistungskategorien]([leistungsart],[bezeichnung]) values ");
                // The 4 is a leistungsart number. It points at 'Leistung' only if
                // getStdWerte_Leistungsarten_Change1 gives that row id 4, the next number after
                // Zimmer, Wohnung and Camping. Both methods share the threshold 93, and nothing in
                // this method orders the two inserts.
                s.Append("(4,'Nutzung')");

            }

            return s.ToString();
        }

        //Leistungsarten-Änderung1
        public static string getStdWerte_Leistungsarten_Change1(int dbversion, string sDbName)
        {
            // Adds a fourth leistungsart. getStdWerte_Leistungskateogrie_Change1 refers to it by
            // the number 4.
            StringBuilder s = new StringBuilder();

            if (dbversion < 93)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[leistungsarten]([bezeichnung]) values ");
                s.Append("('Leistung')");

            }

            return s.ToString();
        }

        //Variablen15
        public static string getStdWerte_Variablen15(int dbversion, string sDbName)
        {
            // 'zbp' and 'zbpd' repeat rows of the 'bp' and 'bpd' groups with the same tables and
            // fields under new group names.
            StringBuilder s = new StringBuilder();

            if (dbversion < 94)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('zbp','Preisgruppe','Preisgruppe','buchungpos','preisgruppe','preisgruppen','id','bezeichnung',NULL,NULL),");
                s.Append("('zbp','Preis pro Nacht','PpN','buchungpos','tagespreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbp','Preis pro Aufenthalt','PpA','buchungpos','gesamtpreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbp','Übernachtungen','Ü','buchungpos','anznaechte',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbp','Leistung','Leistung','buchungpos','leistungid','leistungen','id','bezeichnung',NULL,NULL),");
                s.Append("('zbp','Leistungseinheit Nummer','LENr','buchungpos','leistungseinheitid','leistungseinheit','id','nummer',NULL,NULL),");
                s.Append("('zbp','Leistungseinheit Bezeichnung','LEBez','buchungpos','leistungseinheitid','leistungseinheit','id','bezeichnung',NULL,NULL),");
                s.Append("('zbp','Leistungseinheit Beschreibung','LEBeschr','buchungpos','leistungseinheitid','leistungseinheit','id','beschreibung',NULL,NULL),");
                s.Append("('zbp','Position Nummer','PN',NULL,NULL,NULL,NULL,NULL,'POSZAEHLER',NULL),");
                s.Append("('zbp','Anreise','von','belegungen','von',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbp','Abreise','bis','belegungen','bis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbp','Bel.Plan-Info','belinfo','belegungen','info',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbpd','Brutto','brutto','buchungpos_preisdetails','brutto',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('zbpd','Konto','konto','buchungpos_preisdetails','konto','konten','kontoid','bezeichnung',NULL,NULL)");

            }

            return s.ToString();
        }

        //Variablen16
        public static string getStdWerte_Variablen16(int dbversion, string sDbName)
        {
            // Reads bruttopreis of the linked zusatzleistung, not the epreis stored on the
            // position.
            StringBuilder s = new StringBuilder();

            if (dbversion < 95)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('zl','ZLeistung Einzelpreis','einzelpreis','buchungpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bruttopreis',NULL,NULL)");

            }

            return s.ToString();
        }

        //Variablen17
        public static string getStdWerte_Variablen17(int dbversion, string sDbName)
        {
            // 'angzl' mirrors the 'zl' rows of getStdWerte_Variablen5 and getStdWerte_Variablen16
            // for angebotpos_zusatzleistungen.
            StringBuilder s = new StringBuilder();

            if (dbversion < 102)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('angzl','ZL Anzahl','anzahl','angebotpos_zusatzleistungen','anzahl',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Von','von','angebotpos_zusatzleistungen','von',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Bis','bis','angebotpos_zusatzleistungen','bis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Zusatzleistung','zusatzleistung','angebotpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung',NULL,NULL),");
                s.Append("('angzl','ZL ZusatzBez1','zusatzbez1','angebotpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung2',NULL,NULL),");
                s.Append("('angzl','ZL ZusatzBez2','zusatzbez2','angebotpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bezeichnung3',NULL,NULL),");
                s.Append("('angzl','ZL Preiseinheit','preiseinheit','angebotpos_zusatzleistungen','preiseinheitid','preiseinheiten','id','bezeichnung',NULL,NULL),");
                s.Append("('angzl','ZL Beschreibung1','beschreibung1','angebotpos_zusatzleistungen','beschreibung1',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Beschreibung2','beschreibung2','angebotpos_zusatzleistungen','beschreibung2',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Einzelpreis','epreis','angebotpos_zusatzleistungen','epreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZL Gesamtpreis','gpreis','angebotpos_zusatzleistungen','gpreis',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('angzl','ZLeistung Einzelpreis','einzelpreis','angebotpos_zusatzleistungen','zusatzleistungid','zusatzleistungen','id','bruttopreis',NULL,NULL),");
                s.Append("('angzl','ZL PosNr','PN',NULL,NULL,NULL,NULL,NULL,'POSZAEHLER',NULL)");

            }

            return s.ToString();
        }

        //Variablen18
        public static string getStdWerte_Variablen18(int dbversion, string sDbName)
        {
            // Exposes the raw ids of the booking and its guest.
            StringBuilder s = new StringBuilder();

            if (dbversion < 103)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bb','Buchung Id','buchid','buchungen','id',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('bb','Gast Id','gastid','buchungen','gastid',NULL,NULL,NULL,NULL,NULL)");

            }

            return s.ToString();
        }

        //KorrekturArrangement
        public static string getStdWerte_KorrekturArrangement(int dbversion, string sDbName)
        {
            // Moves arrangements from account 1001 to 5000, the 'Kurbeitrag' account inserted by
            // getStdWerte_Konten4 below version 70. Below version 104 only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 104)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");
                // The DELETE of account 1001 runs before the arrangements are moved from 1001 to
                // 5000, in the same batch. The other two tables that reference 1001 are handled in
                // getStdWerte_KorrekturArrangement2 (below 105) and
                // getStdWerte_KorrekturArrangement3 (below 106). A database below 104 receives all
                // three.
                s.Append("DELETE FROM [dbo].[konten] where kontoid=1001 ");

                //Arrangements
                s.Append("UPDATE [dbo].[arrangements] set kontoid=5000 where kontoid=1001 ");
            }
            return s.ToString();
        }

        //KorrekturArrangement2
        public static string getStdWerte_KorrekturArrangement2(int dbversion, string sDbName)
        {
            // Same move from account 1001 to 5000, here on buchungpos_preisdetails.konto. Below
            // version 105 only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 105)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                //Buchungen
                s.Append("UPDATE [dbo].[buchungpos_preisdetails] set konto=5000 where konto=1001 ");
            }

            return s.ToString();
        }

        //KorrekturArrangement3
        public static string getStdWerte_KorrekturArrangement3(int dbversion, string sDbName)
        {
            // Same move from account 1001 to 5000, here on rechpos.kontoid. Below version 106
            // only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 106)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                //Rechnungen
                s.Append("UPDATE [dbo].[rechpos] set kontoid=5000 where kontoid=1001 ");
            }

            return s.ToString();
        }
        
        //Reiseveranstalter
        public static string getStdWerte_Reiseveranstalter(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 112)
            {
                //Reiseveranstalter
                 s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[reiseveranstalter]([id],[bezeichnung],[standard],[status],[lastchange],[lastchangeuserid]) values ");
                // The id 0 is written explicitly, so this row has a fixed key of 0 whatever the
                // table would assign. standard is 1, the only veranstalter row this class inserts.
                // The timestamp is written as in getStdWerte_ZLBereiche.
                s.Append(string.Format("(0,'Kein Veranstalter',1,0,'{0}',0)", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
            }
            return s.ToString();
        }

        //Buchungsstati-Farben
        public static string getStdWerte_BuchStatusFarben(int dbversion, string sDbName)
        {
            // One row per booking status, with the colour stored as an ARGB integer.
            StringBuilder s = new StringBuilder();

            if (dbversion < 116)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[buchstatusfarben]([buchstatus],[farbe]) values ");
                // ToArgb returns the colour as a signed 32-bit ARGB value with the alpha byte on
                // top, so an opaque colour gives a negative number. Blue is 0xFF0000FF, written as
                // -16776961. Silver gives -4144960, Lime -16711936 and Red -65536.
                s.Append(string.Format("('Buchung',{0}),", System.Drawing.Color.Blue.ToArgb()));
                s.Append(string.Format("('Reservierung',{0}),", System.Drawing.Color.Silver.ToArgb()));
                s.Append(string.Format("('Eingecheckt',{0}),", System.Drawing.Color.Lime.ToArgb()));
                s.Append(string.Format("('Ausgecheckt',{0})", System.Drawing.Color.Red.ToArgb()));
            }
            return s.ToString();
        }

        //Bundeslaender
        public static string getStdWerte_Bundeslaender(int dbversion, string sDbName)
        {
            // Inserts the states of three countries, keyed to LandId values from
            // getStdWerte_Laender: 45 is Deutschland, 167 Österreich and 196 Schweiz. Renumbering
            // those country rows would leave these rows pointing at other countries. Below version
            // 118 only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 118)
            {
                //Bundeslaender
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[bundeslaender]([id],[landid],[bezeichnung]) values ");
                // Placeholder {1} is written first, so each tuple is (id, landid, bezeichnung).
                // Here string.Format gives (1,45,'Schleswig-Holstein'). The ids restart at 1 for
                // each country (1 to 16 for landid 45, 1 to 9 for 167, 1 to 26 for 196), so an id
                // alone does not pick out one row; the pair of id and landid does.
                s.Append(string.Format("({1},{0},'{2}'),", 45, 1, "Schleswig-Holstein"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 2, "Hamburg"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 3, "Niedersachsen"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 4, "Bremen und Bremerhaven"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 5, "Nordrhein - Westfalen"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 6, "Hessen"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 7, "Rheinland - Pfalz"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 8, "Baden - Würtemberg"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 9, "Bayern"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 10, "Saarland"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 11, "Berlin"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 12, "Brandenburg"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 13, "Mecklenburg - Vorpommern"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 14, "Sachsen"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 15, "Sachsen - Anhalt"));
                s.Append(string.Format("({1},{0},'{2}'),", 45, 16, "Thüringen"));

                s.Append(string.Format("({1},{0},'{2}'),", 167, 1, "Burgenland"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 2, "Kärnten"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 3, "Niederösterreich"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 4, "Oberösterreich"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 5, "Salzburg"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 6, "Steiermark"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 7, "Tirol"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 8, "Vorarlberg"));
                s.Append(string.Format("({1},{0},'{2}'),", 167, 9, "Wien"));

                s.Append(string.Format("({1},{0},'{2}'),", 196, 1, "Zürich"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 2, "Bern"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 3, "Luzern"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 4, "Uri"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 5, "Schwyz"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 6, "Obwalden"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 7, "Nidwalden"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 8, "Glarus"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 9, "Zug"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 10, "Freiburg"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 11, "Solothurn"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 12, "Basel-Stadt"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 13, "Basel-Landschaft"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 14, "Schaffhausen"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 15, "Appenzell Ausserrhoden"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 16, "Apppenzell Innerrhoden"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 17, "St. Gallen"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 18, "Graubünden"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 19, "Aargau"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 20, "Thurgau"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 21, "Tessin"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 22, "Waadt"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 23, "Wallis"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 24, "Neuenburg"));
                s.Append(string.Format("({1},{0},'{2}'),", 196, 25, "Genf"));
                s.Append(string.Format("({1},{0},'{2}')", 196, 26, "Jura"));


            }

            return s.ToString();
        }

        //Parameterwerten2
        public static string getStdWerte_ParameterWerte2(int dbversion, string sDbName)
        {
            // Two keys with two choices each: 'Terminplan Anzeige Leistungseinheit' and
            // 'Terminplan Anzeige Buchungen'. No parameter row is inserted for them in this class.
            StringBuilder s = new StringBuilder();

            if (dbversion < 123)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Terminplan Anzeige Leistungseinheit','Standard','1'),");
                s.Append("('Terminplan Anzeige Leistungseinheit','Leistungseinheit klappbar','2'),");
                s.Append("('Terminplan Anzeige Buchungen','Standard','1'),");
                s.Append("('Terminplan Anzeige Buchungen','Komprimiert','2')");

            }

            return s.ToString();
        }

        //Variablen19
        public static string getStdWerte_Variablen19(int dbversion, string sDbName)
        {
            // Adds Leistung and its nummer to the 'ang' group, resolved through leistungen.id.
            StringBuilder s = new StringBuilder();

            if (dbversion < 127)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('ang','Leistung','Leistung','angebotpos','leistungid','leistungen','id','bezeichnung',NULL,NULL),");
                s.Append("('ang','LeistungNr','LeistungNr','angebotpos','leistungid','leistungen','id','nummer',NULL,NULL)");

            }

            return s.ToString();
        }

        //Variablen20
        public static string getStdWerte_Variablen20(int dbversion, string sDbName)
        {
            // Reads posart from rechpos; the text comes from funktion 'getPostextZN'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 129)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('rp','Pos.Text mit Nummer','Postext(ZN)','rechpos','posart',NULL,NULL,NULL,'getPostextZN',NULL)");
            }

            return s.ToString();
        }

        //Variablen21
        public static string getStdWerte_Variablen21(int dbversion, string sDbName)
        {
            // A 'bpd' variable whose dbtabelle is buchungpos, not buchungpos_preisdetails like the
            // other 'bpd' rows.
            StringBuilder s = new StringBuilder();

            if (dbversion < 130)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bpd','GBetrag Position','GBetrag','buchungpos',NULL,NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //Variablen22
        public static string getStdWerte_Variablen22(int dbversion, string sDbName)
        {
            // No dbfeld; the value comes from funktion 'getStorniert'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 131)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('re','Storniert','Storniert','rechkopf',NULL,NULL,NULL,NULL,'getStorniert',NULL)");
            }

            return s.ToString();
        }

        //Parameterwerten3
        public static string getStdWerte_ParameterWerte3(int dbversion, string sDbName)
        {
            // Two yes/no keys for invoice printing, with '1' for 'nein' and '2' for 'ja'. No
            // parameter row is inserted for them here.
            StringBuilder s = new StringBuilder();

            if (dbversion < 132)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Preisgruppe auf Rechnung drucken','nein','1'),");
                s.Append("('Preisgruppe auf Rechnung drucken','ja','2'),");
                s.Append("('Serviceanteil auf Rechnung drucken','nein','1'),");
                s.Append("('Serviceanteil auf Rechnung drucken','ja','2')");

            }

            return s.ToString();
        }

        //Variablen23
        public static string getStdWerte_Variablen23(int dbversion, string sDbName)
        {
            // Resolves serviceleistungid against serviceleistungen and shows bezeichnung.
            StringBuilder s = new StringBuilder();

            if (dbversion < 133)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bp','Serviceanteil','Serviceanteil','buchungpos','serviceleistungid','serviceleistungen','id','bezeichnung',NULL,NULL)");
            }

            return s.ToString();
        }

        //Variablen24
        public static string getStdWerte_Variablen24(int dbversion, string sDbName)
        {
            // Same shape as getStdWerte_Variablen21: only dbtabelle buchungpos, no field or
            // funktion.
            StringBuilder s = new StringBuilder();

            if (dbversion < 134)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bpd','GBetrag Position ohne FV-Abgabe','GBetragoFV','buchungpos',NULL,NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //statlandesamt
        public static string getStdWerte_StatLandesamt(int dbversion, string sDbName)
        {
            // Sets statlandnr on laender rows below version 139. getStdWerte_StatLaender fills the
            // list of those codes below version 140, so a database at exactly 139 gets the code
            // list but not these updates. Each update matches one LandId; a LandId that is missing
            // makes its UPDATE change zero rows and raises no error.
            StringBuilder s = new StringBuilder();

            if (dbversion < 139)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                //Korrekturen
                s.Append("update [dbo].[laender] set Deutsch = 'Jungferninseln (Britisch)' where landid = 98");
                s.Append("update [dbo].[laender] set Deutsch = 'Jungferninseln (US)' where landid = 99");

                //Länder-Codes setzen
                s.Append("update [dbo].[laender] set statlandnr = 13 where landid = 45");//Deutschland
                s.Append("update [dbo].[laender] set statlandnr = 21 where landid = 25");//Belgien
                s.Append("update [dbo].[laender] set statlandnr = 22 where landid = 44");//Dänemark
                s.Append("update [dbo].[laender] set statlandnr = 15 where landid = 53");//Estland
                s.Append("update [dbo].[laender] set statlandnr = 23 where landid = 57");//Finnland
                s.Append("update [dbo].[laender] set statlandnr = 24 where landid = 58");//Frankreich
                s.Append("update [dbo].[laender] set statlandnr = 24 where landid = 59");//Frankreich(metropol)
                s.Append("update [dbo].[laender] set statlandnr = 25 where landid = 69");//Griechenland
                s.Append("update [dbo].[laender] set statlandnr = 26 where landid = 71");//Großbritannien
                s.Append("update [dbo].[laender] set statlandnr = 27 where landid = 88");//Irland
                s.Append("update [dbo].[laender] set statlandnr = 28 where landid = 89");//Island
                s.Append("update [dbo].[laender] set statlandnr = 29 where landid = 91");//Italien
                s.Append("update [dbo].[laender] set statlandnr = 16 where landid = 122");//Lettland
                s.Append("update [dbo].[laender] set statlandnr = 17 where landid = 127");//Litauen
                s.Append("update [dbo].[laender] set statlandnr = 30 where landid = 128");//Luxemburg
                s.Append("update [dbo].[laender] set statlandnr = 20 where landid = 116");//Kroatien
                s.Append("update [dbo].[laender] set statlandnr = 18 where landid = 135");//Malta
                s.Append("update [dbo].[laender] set statlandnr = 31 where landid = 157");//Niederlande
                s.Append("update [dbo].[laender] set statlandnr = 32 where landid = 165");//Norwegen
                s.Append("update [dbo].[laender] set statlandnr = 33 where landid = 167");//Österreich
                s.Append("update [dbo].[laender] set statlandnr = 34 where landid = 178");//Polen
                s.Append("update [dbo].[laender] set statlandnr = 35 where landid = 179");//Portugal
                s.Append("update [dbo].[laender] set statlandnr = 36 where landid = 183");//Russland
                s.Append("update [dbo].[laender] set statlandnr = 37 where landid = 195");//Schweden
                s.Append("update [dbo].[laender] set statlandnr = 38 where landid = 196");//Schweiz
                s.Append("update [dbo].[laender] set statlandnr = 19 where landid = 202");//Slowakische Republik
                s.Append("update [dbo].[laender] set statlandnr = 46 where landid = 203");//Slowenien
                s.Append("update [dbo].[laender] set statlandnr = 39 where landid = 205");//Spanien
                s.Append("update [dbo].[laender] set statlandnr = 40 where landid = 223");//Tschechische Republik
                s.Append("update [dbo].[laender] set statlandnr = 41 where landid = 225");//Türkei
                s.Append("update [dbo].[laender] set statlandnr = 44 where landid = 230");//Ukraine
                s.Append("update [dbo].[laender] set statlandnr = 42 where landid = 231");//Ungarn
                s.Append("update [dbo].[laender] set statlandnr = 45 where landid = 246");//Zypern
                s.Append("update [dbo].[laender] set statlandnr = 47 where landid = 37");//Bulgarien
                s.Append("update [dbo].[laender] set statlandnr = 48 where landid = 182");//Rumänien
                s.Append("update [dbo].[laender] set statlandnr = 50 where landid = 208");//Republik Südafrika
                s.Append("update [dbo].[laender] set statlandnr = 70 where landid = 104");//Kanada
                s.Append("update [dbo].[laender] set statlandnr = 71 where landid = 233");//USA
                s.Append("update [dbo].[laender] set statlandnr = 71 where landid = 234");//USA Minor Outlying Islands
                s.Append("update [dbo].[laender] set statlandnr = 73 where landid = 34");//Brasilien
                s.Append("update [dbo].[laender] set statlandnr = 60 where landid = 239");//Arabische Golfstaaten
                s.Append("update [dbo].[laender] set statlandnr = 61 where landid = 41");//China Volksrepublik
                s.Append("update [dbo].[laender] set statlandnr = 61 where landid = 82");//China,Hong Kong
                s.Append("update [dbo].[laender] set statlandnr = 69 where landid = 83");//Indien
                s.Append("update [dbo].[laender] set statlandnr = 62 where landid = 90");//Israel
                s.Append("update [dbo].[laender] set statlandnr = 63 where landid = 94");//Japan
                s.Append("update [dbo].[laender] set statlandnr = 64 where landid = 209");//Sudkorea
                s.Append("update [dbo].[laender] set statlandnr = 65 where landid = 215");//Taiwan
                s.Append("update [dbo].[laender] set statlandnr = 79 where landid = 155");//Neuseeland
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 20");//Australien
                // Group 75 also covers LandIds other than 20. Going by getStdWerte_Laender, 18 is
                // Ashmore and Cartier Islands, 42 Cook Insel, 56 Fidschi, 80 Heard und McDonald
                // Inseln, 84 Indonesien, 111 Kokosinseln, 161 Niue, 163 Norfolk Insel, 219
                // Tokelau, 220 Tonga and 242 Weihnachtsinsel.
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 18");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 42");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 56");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 80");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 84");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 111");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 161");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 163");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 219");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 220");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 75 where landid = 242");//Australien
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 5");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 8");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 31");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 55");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 62");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 67");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 75");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 85");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 93");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 96");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 100");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 126");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 142");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 145");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 146");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 158");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 189");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 192");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 237");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 43 where landid = 243");//Sonstiges Europa
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 1");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 6");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 9");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 2");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 17");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 3");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 27");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 32");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 38");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 39");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 48");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 51");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 52");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 64");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 66");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 76");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 77");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 103");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 105");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 108");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 114");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 115");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 121");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 124");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 125");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 130");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 131");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 134");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 18 where landid = 135");//Malta
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 136");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 139");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 140");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 149");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 151");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 159");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 160");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 181");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 190");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 193");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 197");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 198");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 199");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 200");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 204");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 206");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 207");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 212");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 216");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 218");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 222");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 229");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 244");//Sonstiges Afrika
                s.Append("update [dbo].[laender] set statlandnr = 55 where landid = 245");//Sonstiges Afrika

                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 10");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 12");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 16");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 21");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 24");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 26");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 43");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 46");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 47");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 50");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 63");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 68");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 74");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 78");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 79");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 81");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 92");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 98");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 99");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 101");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 117");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 138");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 143");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 148");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 156");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 172");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 175");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 176");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 177");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 174");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 185");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 186");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 187");//Mittelamerika / Karibik
                s.Append("update [dbo].[laender] set statlandnr = 72 where landid = 188");//Mittelamerika / Karibik

                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 13");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 30");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 33");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 40");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 49");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 54");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 60");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 72");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 112");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 210");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 232");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 235");//Sonstiges Südamerika
                s.Append("update [dbo].[laender] set statlandnr = 74 where landid = 238");//Sonstiges Südamerika

                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 7");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 28");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 70");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 73");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 137");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 144");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 164");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 152");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 180");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 191");//Sonstige nordamerikanische Länder
                s.Append("update [dbo].[laender] set statlandnr = 76 where landid = 211");//Sonstige nordamerikanische Länder

                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 4");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 15");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 19");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 22");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 23");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 29");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 35");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 36");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 65");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 86");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 87");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 95");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 97");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 102");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 106");//Sonstiges Asien - KAZACHSTAN
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 107");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 109");//Sonstiges Asien - KIRGISIEN
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 113");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 118");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 119");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 120");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 123");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 129");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 132");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 133");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 141");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 147");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 150");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 153");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 162");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 166");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 168");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 170");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 173");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 194");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 201");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 213");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 214");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 217");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 224");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 226");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 240");//Sonstiges Asien
                s.Append("update [dbo].[laender] set statlandnr = 66 where landid = 169");//Sonstiges Asien

            }

            return s.ToString();
        }

        //StatLaender-Erweiterung
        public static string getStdWerte_StatLaender(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 140)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // nr is written as quoted text and not in numeric order. These are the codes
                // getStdWerte_StatLandesamt assigns to laender. '90' ('Ohne Angabe') is not
                // assigned to any LandId there, so only rows set elsewhere can carry it.
                s.Append("INSERT INTO [dbo].[statlaender]([nr],[bezeichnung]) values ");
                s.Append("('13','Deutschland'),");
                s.Append("('21','Belgien'),");
                s.Append("('22','Dänemark'),");
                s.Append("('15','Estland'),");
                s.Append("('23','Finnland'),");
                s.Append("('24','Frankreich'),");
                s.Append("('25','Griechenland'),");
                s.Append("('26','Großbritannien / Nordirland'),");
                s.Append("('27','Irland, Republik'),");
                s.Append("('28','Island'),");
                s.Append("('29','Italien'),");
                s.Append("('16','Lettland'),");
                s.Append("('17','Litauen'),");
                s.Append("('30','Luxemburg'),");
                s.Append("('20','Kroatien'),");
                s.Append("('18','Malta'),");
                s.Append("('31','Niederlande'),");
                s.Append("('32','Norwegen'),");
                s.Append("('33','Österreich'),");
                s.Append("('34','Polen'),");
                s.Append("('35','Portugal'),");
                s.Append("('36','Russland'),");
                s.Append("('37','Schweden'),");
                s.Append("('38','Schweiz'),");
                s.Append("('19','Slowakische Republik'),");
                s.Append("('46','Slowenien'),");
                s.Append("('39','Spanien'),");
                s.Append("('40','Tschechische Republik'),");                
                s.Append("('41','Türkei'),");
                s.Append("('44','Ukraine'),");
                s.Append("('42','Ungarn'),");
                s.Append("('45','Zypern'),");
                s.Append("('47','Bulgarien'),");
                s.Append("('48','Rumänien'),");
                s.Append("('43','Sonstiges Europa'),");
                s.Append("('50','Republik Südafrika'),");
                s.Append("('55','Sonstiges Afrika'),");
                s.Append("('70','Kanada'),");
                s.Append("('71','USA'),");
                s.Append("('72','Mittelamerika / Karibik'),");
                s.Append("('73','Brasilien'),");
                s.Append("('74','Sonstiges Südamerika'),");
                s.Append("('76','Sonstige nordamerikanische Länder'),");
                s.Append("('60','Arabische Golfstaaten'),");
                s.Append("('61','China, Volksrepublik / Hongkong'),");
                s.Append("('69','Indien'),");
                s.Append("('62','Israel'),");
                s.Append("('63','Japan'),");
                s.Append("('64','Südkorea'),");
                s.Append("('65','Taiwan'),");
                s.Append("('66','Sonstiges Asien'),");
                s.Append("('75','Australien'),");
                s.Append("('79','Neuseeland, Ozeanien'),");
                s.Append("('90','Ohne Angabe')");
            }

            return s.ToString();
        }

        //Feiertage
        public static string getStdWerte_Feiertage(int dbversion, string sDbName)
        {
            // tag holds day and month only, written as two-digit day, a dot, two-digit month and a
            // dot, with no year. tagbis is null on every row here, so each entry covers one day.
            // textfarbe is passed as a quoted string.
            StringBuilder s = new StringBuilder();

            if (dbversion < 151)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // One INSERT for all ten rows. Adding a row means adding a comma to the row before
                // it, because the last tuple must not end in a comma.
                s.Append("INSERT INTO [dbo].[feiertage]([tag],[tagbis],[textfarbe],[hintergrundfarbe],[bezeichnung]) values ");
                s.Append("('01.01.',null,'-32768',null,'Neujahr'),");
                s.Append("('06.01.',null,'-32768',null,'Hl. Drei Könige'),");
                s.Append("('01.05.',null,'-32768',null,'Maifeiertag (Tag der Arbeit)'),");
                s.Append("('15.08.',null,'-32768',null,'Mariä Himmelfahrt'),");
                s.Append("('03.10.',null,'-32768',null,'Tag der deutschen Einheit'),");
                s.Append("('01.11.',null,'-32768',null,'Allerheiligen'),");
                s.Append("('24.12.',null,'-32768',null,'Heiligabend'),");
                s.Append("('25.12.',null,'-32768',null,'Erster Weihnachtsfeiertag'),");
                s.Append("('26.12.',null,'-32768',null,'Zweiter Weihnachtsfeiertag'),");
                s.Append("('31.12.',null,'-32768',null,'Sylvester')");
            }
            return s.ToString();
        }

        //Feiertage-Parameter
        public static string getStdWerte_ParameterWerte4(int dbversion, string sDbName)
        {
            // Choice list for 'Feiertage anzeigen': '1' is 'nein', '2' is 'ja'. The value actually
            // set comes from getStdWerte_Parameter.
            StringBuilder s = new StringBuilder();

            if (dbversion < 152)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Feiertage anzeigen','nein','1'),");
                s.Append("('Feiertage anzeigen','ja','2')");

            }

            return s.ToString();
        }

        //Feiertage-Parameter
        public static string getStdWerte_Parameter(int dbversion, string sDbName)
        {
            // The parameter row holds one value per key, and it is one of the wert entries listed
            // under the same key in parameterWerte. Here '2' is the 'ja' entry inserted by
            // getStdWerte_ParameterWerte4. Both methods use the threshold 152.
            StringBuilder s = new StringBuilder();

            if (dbversion < 152)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Feiertage anzeigen','2')");
            }

            return s.ToString();
        }

        //Variablen25
        public static string getStdWerte_Variablen25(int dbversion, string sDbName)
        {
            // Both rows read angebotpos, fvabgabe for the stay and fvabgabetag per day.
            StringBuilder s = new StringBuilder();

            if (dbversion < 162)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('ang','Kurtaxe pro Aufenthalt','KpA','angebotpos','fvabgabe',NULL,NULL,NULL,NULL,NULL),");
                s.Append("('ang','Kurtaxe pro Tag','KpN','angebotpos','fvabgabetag',NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //Anreiseliste-Parameter
        public static string getStdWerte_ParameterWerte5(int dbversion, string sDbName)
        {
            // Adds 'Version 3' to 'Anreiseliste' below 164. getStdWerte_ParameterWerte6 continues
            // with '4' and '5' below 165.
            StringBuilder s = new StringBuilder();

            if (dbversion < 164)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");
                s.Append("('Anreiseliste','Version 3','3')");

            }

            return s.ToString();
        }

        //Anreiseliste-Parameter
        public static string getStdWerte_ParameterWerte6(int dbversion, string sDbName)
        {
            // Adds wert '4' and '5' to 'Anreiseliste'. A database at 164 already has '1' to '3'
            // and gets only these two.
            StringBuilder s = new StringBuilder();

            if (dbversion < 165)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Anreiseliste','Version 4','4'),");
                s.Append("('Anreiseliste','Version 5','5')");

            }

            return s.ToString();
        }


        //Abreiseliste-Parameter
        public static string getStdWerte_ParameterWerte7(int dbversion, string sDbName)
        {
            // Choice list for 'Abreiseliste': '1' 'Standard', '2' 'Version 2'.
            // getStdWerte_Parameter2 sets '1' under the same threshold 166.
            StringBuilder s = new StringBuilder();

            if (dbversion < 166)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Abreiseliste','Standard','1'),");
                s.Append("('Abreiseliste','Version 2','2')");

            }

            return s.ToString();
        }

        //Abreiseliste-Parameter
        public static string getStdWerte_Parameter2(int dbversion, string sDbName)
        {
            // Sets 'Abreiseliste' to '1', the 'Standard' entry.
            StringBuilder s = new StringBuilder();

            if (dbversion < 166)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Abreiseliste','1')");
            }

            return s.ToString();
        }

        //EvlerexOTAPreise-Parameter
        public static string getStdWerte_ParameterWerte8(int dbversion, string sDbName)
        {
            // Choice list for 'EvlerexOTAPreise': '1' 'Standard', '2' 'Deaktiviert'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 168)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('EvlerexOTAPreise','Standard','1'),");
                s.Append("('EvlerexOTAPreise','Deaktiviert','2')");

            }

            return s.ToString();
        }

        //EvlerexOTAPreise-Parameter
        public static string getStdWerte_Parameter3(int dbversion, string sDbName)
        {
            // Sets 'EvlerexOTAPreise' to '1', the 'Standard' entry. Same threshold 168 as its list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 168)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('EvlerexOTAPreise','1')");
            }

            return s.ToString();
        }

        //StdAnreiseListeIntervall-Parameter
        public static string getStdWerte_ParameterWerte9(int dbversion, string sDbName)
        {
            // First two choices for 'StdAnreiseListeIntervall'. getStdWerte_ParameterWerte9_2 adds
            // '3' to '8' below 177. The wert column holds the number, bezeichnung the text.
            StringBuilder s = new StringBuilder();

            if (dbversion < 170)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('StdAnreiseListeIntervall','Heute','1'),");
                s.Append("('StdAnreiseListeIntervall','Heute,Morgen','2')");

            }

            return s.ToString();
        }

        //StdAnreiseListeIntervall-Parameter
        public static string getStdWerte_Parameter4(int dbversion, string sDbName)
        {
            // Sets 'StdAnreiseListeIntervall' to '2', the 'Heute,Morgen' entry of
            // getStdWerte_ParameterWerte9. Same threshold 170.
            StringBuilder s = new StringBuilder();

            if (dbversion < 170)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('StdAnreiseListeIntervall','2')");
            }

            return s.ToString();
        }

        //Variablen26
        public static string getStdWerte_Variablen26(int dbversion, string sDbName)
        {
            // Only group, name and variable are set; every source column and funktion is NULL.
            StringBuilder s = new StringBuilder();

            if (dbversion < 172)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('ang','Gesamtpreis','Gesamt',NULL,NULL,NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //StdVerpflListeIntervall-Parameter
        public static string getStdWerte_ParameterWerte10(int dbversion, string sDbName)
        {
            // First two choices for 'StdVerpflListeIntervall', below 176. The rest, '3' to '8',
            // follow from getStdWerte_ParameterWerte10_2 below 177.
            StringBuilder s = new StringBuilder();

            if (dbversion < 176)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('StdVerpflListeIntervall','Heute','1'),");
                s.Append("('StdVerpflListeIntervall','Heute,Morgen','2')");

            }

            return s.ToString();
        }

        //StdVerpflListeIntervall-Parameter
        public static string getStdWerte_Parameter5(int dbversion, string sDbName)
        {
            // Sets 'StdVerpflListeIntervall' to '2', the 'Heute,Morgen' entry. Same threshold 176
            // as its choice list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 176)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('StdVerpflListeIntervall','2')");
            }

            return s.ToString();
        }

        //StdAbreiseListeIntervall-Parameter2
        public static string getStdWerte_ParameterWerte11(int dbversion, string sDbName)
        {
            // 'StdAbreiseListeIntervall' gets all eight choices at once below 177, unlike the
            // arrival and board lists, which got theirs in two steps.
            StringBuilder s = new StringBuilder();

            if (dbversion < 177)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('StdAbreiseListeIntervall','Heute','1'),");
                s.Append("('StdAbreiseListeIntervall','Heute,Morgen','2'),");
                s.Append("('StdAbreiseListeIntervall','3 Tage','3'),");
                s.Append("('StdAbreiseListeIntervall','4 Tage','4'),");
                s.Append("('StdAbreiseListeIntervall','5 Tage','5'),");
                s.Append("('StdAbreiseListeIntervall','6 Tage','6'),");
                s.Append("('StdAbreiseListeIntervall','7 Tage','7'),");
                s.Append("('StdAbreiseListeIntervall','8 Tage','8')");

            }

            return s.ToString();
        }

        //StdAbreiseListeIntervall-Parameter
        public static string getStdWerte_Parameter6(int dbversion, string sDbName)
        {
            // Sets 'StdAbreiseListeIntervall' to '1' ('Heute'), while the arrival and board lists
            // default to '2'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 177)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('StdAbreiseListeIntervall','1')");
            }

            return s.ToString();
        }

        //StdAnreiseListeIntervall-Parameter
        public static string getStdWerte_ParameterWerte9_2(int dbversion, string sDbName)
        {
            // Adds the choices '3' to '8' to 'StdAnreiseListeIntervall' below version 177.
            // getStdWerte_ParameterWerte9 inserted '1' and '2' below 170, so a database between
            // 170 and 176 offers only those two.
            StringBuilder s = new StringBuilder();

            if (dbversion < 177)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('StdAnreiseListeIntervall','3 Tage','3'),");
                s.Append("('StdAnreiseListeIntervall','4 Tage','4'),");
                s.Append("('StdAnreiseListeIntervall','5 Tage','5'),");
                s.Append("('StdAnreiseListeIntervall','6 Tage','6'),");
                s.Append("('StdAnreiseListeIntervall','7 Tage','7'),");
                s.Append("('StdAnreiseListeIntervall','8 Tage','8')");

            }

            return s.ToString();
        }

        //StdVerpflListeIntervall-Parameter
        public static string getStdWerte_ParameterWerte10_2(int dbversion, string sDbName)
        {
            // Adds '3' to '8' to 'StdVerpflListeIntervall', as getStdWerte_ParameterWerte9_2 does
            // for the arrival list. A database between 176 and 176 is not possible, but one at 176
            // holds only '1' and '2'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 177)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('StdVerpflListeIntervall','3 Tage','3'),");
                s.Append("('StdVerpflListeIntervall','4 Tage','4'),");
                s.Append("('StdVerpflListeIntervall','5 Tage','5'),");
                s.Append("('StdVerpflListeIntervall','6 Tage','6'),");
                s.Append("('StdVerpflListeIntervall','7 Tage','7'),");
                s.Append("('StdVerpflListeIntervall','8 Tage','8')");

            }

            return s.ToString();
        }

        //Variablen27
        public static string getStdWerte_Variablen27(int dbversion, string sDbName)
        {
            // The funktion is named 'Zusatztext', the same as the variable.
            StringBuilder s = new StringBuilder();

            if (dbversion < 183)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('ang','Zusatztext','Zusatztext',NULL,NULL,NULL,NULL,NULL,'Zusatztext',NULL)");
            }

            return s.ToString();
        }

        //OtaTransLog-Parameter
        public static string getStdWerte_Parameter7(int dbversion, string sDbName)
        {
            // Sets 'OtaTransLog' to 'aus', which matches the wert of the 'aus' entry in
            // getStdWerte_ParameterWerte12. Both methods use threshold 185.
            StringBuilder s = new StringBuilder();

            if (dbversion < 185)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('OtaTransLog','aus')");
            }

            return s.ToString();
        }

        //OtaTransLog-Parameter
        public static string getStdWerte_ParameterWerte12(int dbversion, string sDbName)
        {
            // From here several keys store the text itself as wert ('ein'/'aus'), not a number, so
            // the parameter value has to match that text exactly.
            StringBuilder s = new StringBuilder();

            if (dbversion < 185)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('OtaTransLog','ein','ein'),");
                s.Append("('OtaTransLog','aus','aus')");

            }

            return s.ToString();
        }

        //Geburtstagliste-Parameter
        public static string getStdWerte_Parameter8(int dbversion, string sDbName)
        {
            // Sets 'Geburtstagliste' to 'Version2', matching a wert in
            // getStdWerte_ParameterWerte13. Threshold 186 for both.
            StringBuilder s = new StringBuilder();

            if (dbversion < 186)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Geburtstagliste','Version2')");
            }

            return s.ToString();
        }

        //Geburtstagliste-Parameter
        public static string getStdWerte_ParameterWerte13(int dbversion, string sDbName)
        {
            // Choice list for 'Geburtstagliste'; wert and bezeichnung are the same text.
            StringBuilder s = new StringBuilder();

            if (dbversion < 186)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Geburtstagliste','Version1','Version1'),");
                s.Append("('Geburtstagliste','Version2','Version2')");

            }

            return s.ToString();
        }

        //Housekeeping-Parameter
        public static string getStdWerte_Parameter9(int dbversion, string sDbName)
        {
            // Inserts 'Housekeeping' with 'Nein'. getStdWerte_ParameterWerte16 renames this key to
            // 'APP-Anbindung' below version 196.
            StringBuilder s = new StringBuilder();

            if (dbversion < 191)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Housekeeping','Nein')");
            }

            return s.ToString();
        }

        //Housekeeping-Parameter
        public static string getStdWerte_ParameterWerte14(int dbversion, string sDbName)
        {
            // Choice list 'Ja'/'Nein' for 'Housekeeping'. Renamed together with the parameter row
            // by getStdWerte_ParameterWerte16.
            StringBuilder s = new StringBuilder();

            if (dbversion < 191)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Housekeeping','Ja','Ja'),");
                s.Append("('Housekeeping','Nein','Nein')");

            }

            return s.ToString();
        }

        //DRATATRA-Parameter
        public static string getStdWerte_Parameter10(int dbversion, string sDbName)
        {
            // Sets 'DRATATRA Buchung XML speichern' to 'Nein'; its list is in
            // getStdWerte_ParameterWerte15, same threshold 194.
            StringBuilder s = new StringBuilder();

            if (dbversion < 194)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('DRATATRA Buchung XML speichern','Nein')");
            }

            return s.ToString();
        }

        //DRATATRA-Parameter
        public static string getStdWerte_ParameterWerte15(int dbversion, string sDbName)
        {
            // Choice list 'Ja'/'Nein' for 'DRATATRA Buchung XML speichern'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 194)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('DRATATRA Buchung XML speichern','Ja','Ja'),");
                s.Append("('DRATATRA Buchung XML speichern','Nein','Nein')");

            }

            return s.ToString();
        }


        //APP-Parameter
        public static string getStdWerte_ParameterWerte16(int dbversion, string sDbName)
        {
            // Despite the name, this method inserts nothing; it only renames a key in
            // parameterWerte and parameter. Below version 196 only.
            StringBuilder s = new StringBuilder();

            if (dbversion < 196)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // Renames the key 'Housekeeping' in both tables. The rows come from
                // getStdWerte_Parameter9 and getStdWerte_ParameterWerte14, which run below version
                // 191. A database below 191 receives those rows and this rename in the same
                // upgrade, so the rename has to run after them. The match is exact on the whole
                // key; any other key is left as it is.
                s.Append("update [dbo].[parameterWerte] set schluessel='APP-Anbindung' where schluessel='Housekeeping'");
                s.Append("update [dbo].[parameter] set schluessel='APP-Anbindung' where schluessel='Housekeeping'");

            }

            return s.ToString();
        }

        //Historie-Events
        public static string getStdWerte_Historieevents_2(int dbversion, string sDbName)
        {
            // Continues the fixed eventids at 16 and 17 after the 15 of
            // getStdWerte_Historieevents; both rows have manuell 0.
            StringBuilder s = new StringBuilder();

            if (dbversion < 203)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[historieevents]([eventid],[bezeichnung],[manuell]) values ");
                s.Append("(16,'Gastinfonachricht per eMail',0),");
                s.Append("(17,'Gastinfonachricht per App',0)");

            }

            return s.ToString();
        }

        //Rechnungsdatum-Parameter
        public static string getStdWerte_ParameterWerte17(int dbversion, string sDbName)
        {
            // Choice list for 'Rechnungsdatum'; wert holds the text 'Tagesdatum' or
            // 'Abreisedatum'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 205)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Rechnungsdatum','Tagesdatum','Tagesdatum'),");
                s.Append("('Rechnungsdatum','Abreisedatum','Abreisedatum')");

            }

            return s.ToString();
        }

        //Rechnungsdatum-Parameter
        public static string getStdWerte_Parameter18(int dbversion, string sDbName)
        {
            // Sets 'Rechnungsdatum' to 'Abreisedatum', matching an entry of
            // getStdWerte_ParameterWerte17. Threshold 205 for both.
            StringBuilder s = new StringBuilder();

            if (dbversion < 205)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Rechnungsdatum','Abreisedatum')");
            }

            return s.ToString();
        }
                
        //SEQ-Hochsetzten
        public static string getStdWerte_seq(int dbversion, string sDbName)
        {
            StringBuilder s = new StringBuilder();

            if (dbversion < 206)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                // Updates only the seq row whose seqname is 'renr'. If that row does not exist,
                // the UPDATE affects zero rows and the batch still succeeds. Below version 206
                // only.
                s.Append("update [dbo].[seq] set jahr=2022 where seqname='renr'");

            }

            return s.ToString();
        }

        //EventArten
        public static string getStdWerte_Eventarten(int dbversion, string sDbName)
        {
            // Two event kinds with fixed ids '1' and '2', below version 212.
            StringBuilder s = new StringBuilder();

            if (dbversion < 212)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");
                s.Append("INSERT INTO [dbo].[eventarten]([id],[bezeichnung],[lastchange],[lastchangeuser],[status]) values ");
                // {0} appears twice in one format string, so both event kinds get the same
                // timestamp, read once. The ids are quoted, like the other fixed-id
                // tables in this class.
                s.Append(string.Format("('1','internes Event','{0}',0,0),('2','externes Event','{0}',0,0)", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
            }
            return s.ToString();
        }

        //Eventanzeige-Parameter
        public static string getStdWerte_ParameterWerte18(int dbversion, string sDbName)
        {
            // Choice list 'Ja'/'Nein' for 'Eventanzeige'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 216)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Eventanzeige','Ja','Ja'),");
                s.Append("('Eventanzeige','Nein','Nein')");

            }

            return s.ToString();
        }

        //Eventanzeige-Parameter
        public static string getStdWerte_Parameter19(int dbversion, string sDbName)
        {
            // Sets 'Eventanzeige' to 'Ja'. Same threshold 216 as its list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 216)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Eventanzeige','Ja')");
            }

            return s.ToString();
        }
                
        //Eventmanagement-Parameter
        public static string getStdWerte_ParameterWerte19(int dbversion, string sDbName)
        {
            // Choice list 'Ja'/'Nein' for 'Eventmanagement'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 217)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Eventmanagement','Ja','Ja'),");
                s.Append("('Eventmanagement','Nein','Nein')");

            }

            return s.ToString();
        }

        //Eventmanagement-Parameter
        public static string getStdWerte_Parameter20(int dbversion, string sDbName)
        {
            // Sets 'Eventmanagement' to 'Ja'. Same threshold 217 as its list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 217)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Eventmanagement','Ja')");
            }

            return s.ToString();
        }

        //APP-Gateway
        public static string getStdWerte_Parameter21(int dbversion, string sDbName)
        {
            // Inserts two keys in one statement and no parameterWerte list for either, so no fixed
            // set of choices is offered for them.
            StringBuilder s = new StringBuilder();

            if (dbversion < 221)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");
                s.Append("('APP-Gateway',''),");
                s.Append("('APP-Lizenzcode','')");
            }

            return s.ToString();
        }

        //DORDEREL-Parameter
        public static string getStdWerte_Parameter22(int dbversion, string sDbName)
        {
            // Sets 'Dorderel Buchung XML speichern' to 'Nein'; its list is in
            // getStdWerte_ParameterWerte20, same threshold 228.
            StringBuilder s = new StringBuilder();

            if (dbversion < 228)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('Dorderel Buchung XML speichern','Nein')");
            }

            return s.ToString();
        }

        //DORDEREL-Parameter
        public static string getStdWerte_ParameterWerte20(int dbversion, string sDbName)
        {
            // Choice list 'Ja'/'Nein' for 'Dorderel Buchung XML speichern'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 228)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('Dorderel Buchung XML speichern','Ja','Ja'),");
                s.Append("('Dorderel Buchung XML speichern','Nein','Nein')");

            }

            return s.ToString();
        }

        //Variablen28
        public static string getStdWerte_Variablen28(int dbversion, string sDbName)
        {
            // Reads reservierungBis from belegungen for the 'bp' group.
            StringBuilder s = new StringBuilder();

            if (dbversion < 232)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bp','ReservierungBis','reservierungBis','belegungen','reservierungBis',NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //DB-Sicherung Zeiten
        public static string getStdWerte_Parameter23(int dbversion, string sDbName)
        {
            // Inserts five keys, DBSicherungZeit1 to DBSicherungZeit5, in one statement below
            // version 240.
            StringBuilder s = new StringBuilder();

            if (dbversion < 240)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('DBSicherungZeit1',''),");
                s.Append("('DBSicherungZeit2',''),");
                s.Append("('DBSicherungZeit3',''),");
                s.Append("('DBSicherungZeit4',''),");
                s.Append("('DBSicherungZeit5','')");
            }

            return s.ToString();
        }

        //Terminplan-Parameter
        public static string getStdWerte_Parameter24(int dbversion, string sDbName)
        {
            // The value is a file name stored as text under 'TerminplanHintergrund'.
            StringBuilder s = new StringBuilder();

            if (dbversion < 242)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('TerminplanHintergrund','logo1024.png')");
            }

            return s.ToString();
        }

        //Variablen29
        public static string getStdWerte_Variablen29(int dbversion, string sDbName)
        {
            // Reads cnt from buchungpos for the 'bp' group.
            StringBuilder s = new StringBuilder();

            if (dbversion < 246)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[variablen]([rubrik],[bezeichner],[variable],[dbtabelle],[dbfeld],[dbtabelleref],[dbfeldrefid],[dbfeldrefbez],[funktion],[ablageid]) values ");

                s.Append("('bp','Anzahl Zimmer','cnt','buchungpos','cnt',NULL,NULL,NULL,NULL,NULL)");
            }

            return s.ToString();
        }

        //DatevSammelDeb-Parameter
        public static string getStdWerte_Parameter25(int dbversion, string sDbName)
        {
            // The key is inserted with an empty value and no choice list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 251)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('DatevSammelDeb','')");
            }

            return s.ToString();
        }

        //Konten5
        public static string getStdWerte_Konten5(int dbversion, string sDbName)
        {
            // Account 9100 with steuersatz 0; column order as in getStdWerte_Konten3, bezeichnung
            // before kontengruppe.
            StringBuilder s = new StringBuilder();

            if (dbversion < 253)
            {
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[konten]([kontoid],[bezeichnung],[kontengruppe],[steuersatz]) values ");
                s.Append("(9100,'Rabatt','Rabatte',0)");

            }

            return s.ToString();
        }

        //OTA Auto Gastanlage-Parameter
        public static string getStdWerte_Parameter26(int dbversion, string sDbName)
        {
            // The default value 'Nein' is gated below 269, while its choice list in
            // getStdWerte_ParameterWerte21 is gated below 270. A database at exactly 269 gets the
            // 'Ja'/'Nein' list but not this parameter row.
            StringBuilder s = new StringBuilder();

            if (dbversion < 269)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");
                s.Append("('OTAEvlerexAutoGastanlage','Nein')");
            }

            return s.ToString();
        }

        //OTA Auto Gastanlage-Parameter
        public static string getStdWerte_ParameterWerte21(int dbversion, string sDbName)
        {
            // Choice list for 'OTAEvlerexAutoGastanlage', here wert equals bezeichnung. Gated one
            // version later than getStdWerte_Parameter26.
            StringBuilder s = new StringBuilder();

            if (dbversion < 270)
            {
                //Parameterwerte
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameterWerte]([schluessel],[bezeichnung],[wert]) values ");

                s.Append("('OTAEvlerexAutoGastanlage','Ja','Ja'),");
                s.Append("('OTAEvlerexAutoGastanlage','Nein','Nein')");

            }

            return s.ToString();
        }

        //DatevÜFKürzel-Parameter
        public static string getStdWerte_Parameter27(int dbversion, string sDbName)
        {
            // Both key and value contain Ü and ü in literals without an N prefix, so they are
            // stored through the code page of the database collation.
            StringBuilder s = new StringBuilder();

            if (dbversion < 274)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('DatevÜFKürzel','ÜF')");
            }

            return s.ToString();
        }

        //DruckerMSFormular
        public static string getStdWerte_Parameter28(int dbversion, string sDbName)
        {
            // The key is inserted with an empty value and no choice list.
            StringBuilder s = new StringBuilder();

            if (dbversion < 275)
            {
                //Parameter
                s.Append("USE [").Append(escapeDbName(sDbName)).Append("] ");
                s.Append("SET ANSI_NULLS ON ");
                s.Append("SET QUOTED_IDENTIFIER ON ");

                s.Append("INSERT INTO [dbo].[parameter]([schluessel],[wert]) values ");

                s.Append("('DruckerMSFormular','')");
            }

            return s.ToString();
        }
    }
}
