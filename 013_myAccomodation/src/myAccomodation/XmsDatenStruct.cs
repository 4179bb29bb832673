/*
 * Holds one flat record that gathers booking and guest data: ids for mandant, booking, booking
 * position, place and house, the Anreise and Abreise dates, an H-prefixed group with address,
 * contact and passport fields, and seven numbered groups B1 to B7 with salutation, names and birth
 * date. clone makes an independent copy, and the two updateStruct overloads take the dates and the
 * H gast id from booking structs and return true when any of them changed. The struct itself does
 * no database access.
 */
using System;
using System.Collections;

namespace myAccomodation
{
	public class XmsDatenStruct
	{
		int id = 0;
		int mandantid = 0;
		int buchungid = 0;
		int buchposid = 0;
		/// <summary>
		/// Travel dates and all birth dates start at Util.getMinDate(), while lastchange below
		/// starts at DateTime.MinValue, so an unset date must be compared against the default of
		/// its own kind.
		/// </summary>
		DateTime anreise = Util.getMinDate();
		DateTime abreise = Util.getMinDate();
		/// <summary>
		/// The H group alone carries address, email, email permission and country fields, and its
		/// gast id is the one updateStruct keeps in step with the booking's GastId.
		/// </summary>
		int hgastid = 0;
		string firma = "";
		string reisegruppe = "";
		/// <summary>
		/// Each group keeps both a salutation id and its text; setting one through its property
		/// does not change the other.
		/// </summary>
		int hanredeid = 0;
		string hanrede = "";
		string hvorname = "";
		string hnachname = "";
		string hstrasse = "";
		string hplz = "";
		string hort = "";
		int hlandid = 0;
		int hstaatsangehid = 0;
		string hpassnummer = "";
		string hemail = "";
		bool hemailErlaubt = false;
		DateTime hgebdatum = Util.getMinDate();
		/// <summary>
		/// B1 adds nationality and passport number to the six fields that B2 to B7 share.
		/// </summary>
		int b1gastid = 0;
		int b1anredeid = 0;
		string b1anrede = "";
		string b1vorname = "";
		string b1nachname = "";
		int b1staatsangehid = 0;
		string b1passnummer = "";
		DateTime b1gebdatum = Util.getMinDate();
		/// <summary>
		/// B2 to B7 each repeat the same six fields: gast id, salutation id and text, Vorname,
		/// Nachname and birth date.
		/// </summary>
		int b2gastid = 0;
		int b2anredeid = 0;
		string b2anrede = "";
		string b2vorname = "";
		string b2nachname = "";
		DateTime b2gebdatum = Util.getMinDate();
		int b3gastid = 0;
		int b3anredeid = 0;
		string b3anrede = "";
		string b3vorname = "";
		string b3nachname = "";
		DateTime b3gebdatum = Util.getMinDate();
		int b4gastid = 0;
		int b4anredeid = 0;
		string b4anrede = "";
		string b4vorname = "";
		string b4nachname = "";
		DateTime b4gebdatum = Util.getMinDate();
		int b5gastid = 0;
		int b5anredeid = 0;
		string b5anrede = "";
		string b5vorname = "";
		string b5nachname = "";
		DateTime b5gebdatum = Util.getMinDate();
		int b6gastid = 0;
		int b6anredeid = 0;
		string b6anrede = "";
		string b6vorname = "";
		string b6nachname = "";
		DateTime b6gebdatum = Util.getMinDate();
		int b7gastid = 0;
		int b7anredeid = 0;
		string b7anrede = "";
		string b7vorname = "";
		string b7nachname = "";
		DateTime b7gebdatum = Util.getMinDate();
		int ortid = 0;
		int hausid = 0;
		int status = 0;
		/// <summary>
		/// lastchange and lastchangeuserid start at DateTime.MinValue and 0, and nothing in this
		/// struct updates them when other properties change.
		/// </summary>
		DateTime lastchange = DateTime.MinValue;
		int lastchangeuserid = 0;
		int refid = 0;

		public XmsDatenStruct() { }

		/// <summary>
		/// Copies every property, Id included, into a new instance through an object initializer.
		/// All properties are int, bool, DateTime or string, so this member-by-member copy shares
		/// no mutable state with the source; a property added later must also be listed here or the
		/// clone will carry its default.
		/// </summary>
		public XmsDatenStruct clone()
		{
			XmsDatenStruct xds = new XmsDatenStruct()
			{
				Abreise = this.Abreise,
				Anreise = this.Anreise,
				Firma = this.Firma,
				Reisegruppe = this.Reisegruppe,
				B1Anrede = this.B1Anrede,
				B1AnredeId = this.B1AnredeId,
				B1GastId = this.B1GastId,
				B1GebDatum = this.B1GebDatum,
				B1Nachname = this.B1Nachname,
				B1Passnummer = this.B1Passnummer,
				B1Staatsangehid = this.B1Staatsangehid,
				B1Vorname = this.B1Vorname,
				B2GastId = this.B2GastId,
				B2Anrede = this.B2Anrede,
				B2AnredeId = this.B2AnredeId,
				B2GebDatum = this.B2GebDatum,
				B2Vorname = this.B2Vorname,
				B2Nachname = this.B2Nachname,
				B3GastId = this.B3GastId,
				B3Anrede = this.B3Anrede,
				B3AnredeId = this.B3AnredeId,
				B3GebDatum = this.B3GebDatum,
				B3Vorname = this.B3Vorname,
				B3Nachname = this.B3Nachname,
				B4GastId = this.B4GastId,
				B4Anrede = this.B4Anrede,
				B4AnredeId = this.B4AnredeId,
				B4GebDatum = this.B4GebDatum,
				B4Vorname = this.B4Vorname,
				B4Nachname = this.B4Nachname,
				B5GastId = this.B5GastId,
				B5Anrede = this.B5Anrede,
				B5AnredeId = this.B5AnredeId,
				B5GebDatum = this.B5GebDatum,
				B5Vorname = this.B5Vorname,
				B5Nachname = this.B5Nachname,
				B6GastId = this.B6GastId,
				B6Anrede = this.B6Anrede,
				B6AnredeId = this.B6AnredeId,
				B6GebDatum = this.B6GebDatum,
				B6Vorname = this.B6Vorname,
				B6Nachname = this.B6Nachname,
				B7GastId = this.B7GastId,
				B7Anrede = this.B7Anrede,
				B7AnredeId = this.B7AnredeId,
				B7GebDatum = this.B7GebDatum,
				B7Vorname = this.B7Vorname,
				B7Nachname = this.B7Nachname,
				BuchposId = this.BuchposId,
				BuchungId = this.BuchungId,
				HAnrede = this.HAnrede,
				HAnredeId = this.HAnredeId,
				HausId = this.HausId,
				HEmail = this.HEmail,
				HEmailErlaubt = this.HEmailErlaubt,
				HGastId = this.HGastId,
				HGebDatum = this.HGebDatum,
				HLandid = this.HLandid,
				HNachname = this.HNachname,
				HOrt = this.HOrt,
				HPassnummer = this.HPassnummer,
				HPlz = this.HPlz,
				HStaatsangehid = this.HStaatsangehid,
				HStrasse = this.HStrasse,
				HVorname = this.HVorname,
				Id = this.Id,
				Lastchange = this.Lastchange,
				LastchangeUserId = this.LastchangeUserId,
				MandantId = this.MandantId,
				OrtId = this.OrtId,
				RefId = this.RefId,
				Status = this.Status
			};

			return xds;
		}

		/// <summary>
		/// Compares Anreise with bs.Von and Abreise with bs.Bis through Util.isDateEqual, and
		/// HGastId with b.GastId, overwriting each value that differs and returning true if at
		/// least one was overwritten. E.g. Anreise equal to bs.Von, Abreise different and gast id
		/// equal: only Abreise is replaced and the result is true; with all three equal nothing
		/// changes and false is returned.
		/// </summary>
		public bool updateStruct(BuchungposStruct bps, BelegungenStruct bs, BuchungenStruct b)
		{
			bool bret = false;

			if (!Util.isDateEqual(Anreise, bs.Von))
			{
				this.Anreise = bs.Von;
				bret = true;
			}

			if (!Util.isDateEqual(Abreise, bs.Bis))
			{
				this.Abreise = bs.Bis;
				bret = true;
			}

			// Only the H group's gast id follows the booking; the B1 to B7 ids and every name
			// field stay as they were.
			if (b.GastId != HGastId)
			{
				HGastId = b.GastId;
				bret = true;
			}

			return bret;
		}
		/// <summary>
		/// Applies the same three comparisons and updates as the first overload, in the same order,
		/// and returns true under the same conditions.
		/// </summary>
		public bool updateStruct(BelegungenStruct bs, BuchungenStruct b, Hashtable ht)
		{
			bool bret = false;

			if (!Util.isDateEqual(Anreise, bs.Von))
			{
				this.Anreise = bs.Von;
				bret = true;
			}

			if (!Util.isDateEqual(Abreise, bs.Bis))
			{
				this.Abreise = bs.Bis;
				bret = true;
			}

			if (b.GastId != HGastId)
			{
				HGastId = b.GastId;
				bret = true;
			}

			return bret;
		}

		/// <summary>
		/// The properties are plain get/set wrappers with no checks, so any value, null strings
		/// included, can be stored.
		/// </summary>
		public int Id { get { return id; } set { id = value; } }
		public int MandantId { get { return mandantid; } set { mandantid = value; } }
		public int BuchungId { get { return buchungid; } set { buchungid = value; } }
		public int BuchposId { get { return buchposid; } set { buchposid = value; } }
		/// <summary>
		/// Anreise and Abreise are, besides HGastId, the only properties that updateStruct changes.
		/// </summary>
		public DateTime Anreise { get { return anreise; } set { anreise = value; } }
		public DateTime Abreise { get { return abreise; } set { abreise = value; } }
		public int HGastId { get { return hgastid; } set { hgastid = value; } }
		public string Firma { get { return firma; } set { firma = value; } }
		public string Reisegruppe { get { return reisegruppe; } set { reisegruppe = value; } }
		public int HAnredeId { get { return hanredeid; } set { hanredeid = value; } }
		public string HAnrede { get { return hanrede; } set { hanrede = value; } }
		public string HVorname { get { return hvorname; } set { hvorname = value; } }
		public string HNachname { get { return hnachname; } set { hnachname = value; } }
		public string HStrasse { get { return hstrasse; } set { hstrasse = value; } }
		public string HPlz { get { return hplz; } set { hplz = value; } }
		public string HOrt { get { return hort; } set { hort = value; } }
		public int HLandid { get { return hlandid; } set { hlandid = value; } }
		public int HStaatsangehid { get { return hstaatsangehid; } set { hstaatsangehid = value; } }
		public string HPassnummer { get { return hpassnummer; } set { hpassnummer = value; } }
		public string HEmail { get { return hemail; } set { hemail = value; } }
		/// <summary>
		/// HEmailErlaubt is the struct's only bool and defaults to false.
		/// </summary>
		public bool HEmailErlaubt { get { return hemailErlaubt; } set { hemailErlaubt = value; } }
		public DateTime HGebDatum { get { return hgebdatum; } set { hgebdatum = value; } }
		public int B1GastId { get { return b1gastid; } set { b1gastid = value; } }
		public int B1AnredeId { get { return b1anredeid; } set { b1anredeid = value; } }
		public string B1Anrede { get { return b1anrede; } set { b1anrede = value; } }
		public string B1Vorname { get { return b1vorname; } set { b1vorname = value; } }
		public string B1Nachname { get { return b1nachname; } set { b1nachname = value; } }
		public int B1Staatsangehid { get { return b1staatsangehid; } set { b1staatsangehid = value; } }
		public string B1Passnummer { get { return b1passnummer; } set { b1passnummer = value; } }
		public DateTime B1GebDatum { get { return b1gebdatum; } set { b1gebdatum = value; } }
		public int B2GastId { get { return b2gastid; } set { b2gastid = value; } }
		public int B2AnredeId { get { return b2anredeid; } set { b2anredeid = value; } }
		public string B2Anrede { get { return b2anrede; } set { b2anrede = value; } }
		public string B2Vorname { get { return b2vorname; } set { b2vorname = value; } }
		public string B2Nachname { get { return b2nachname; } set { b2nachname = value; } }
		public DateTime B2GebDatum { get { return b2gebdatum; } set { b2gebdatum = value; } }
		public int B3GastId { get { return b3gastid; } set { b3gastid = value; } }
		public int B3AnredeId { get { return b3anredeid; } set { b3anredeid = value; } }
		public string B3Anrede { get { return b3anrede; } set { b3anrede = value; } }
		public string B3Vorname { get { return b3vorname; } set { b3vorname = value; } }
		public string B3Nachname { get { return b3nachname; } set { b3nachname = value; } }
		public DateTime B3GebDatum { get { return b3gebdatum; } set { b3gebdatum = value; } }
		public int B4GastId { get { return b4gastid; } set { b4gastid = value; } }
		public int B4AnredeId { get { return b4anredeid; } set { b4anredeid = value; } }
		public string B4Anrede { get { return b4anrede; } set { b4anrede = value; } }
		public string B4Vorname { get { return b4vorname; } set { b4vorname = value; } }
		public string B4Nachname { get { return b4nachname; } set { b4nachname = value; } }
		public DateTime B4GebDatum { get { return b4gebdatum; } set { b4gebdatum = value; } }
		public int B5GastId { get { return b5gastid; } set { b5gastid = value; } }
		public int B5AnredeId { get { return b5anredeid; } set { b5anredeid = value; } }
		public string B5Anrede { get { return b5anrede; } set { b5anrede = value; } }
		public string B5Vorname { get { return b5vorname; } set { b5vorname = value; } }
		public string B5Nachname { get { return b5nachname; } set { b5nachname = value; } }
		public DateTime B5GebDatum { get { return b5gebdatum; } set { b5gebdatum = value; } }
		public int B6GastId { get { return b6gastid; } set { b6gastid = value; } }
		public int B6AnredeId { get { return b6anredeid; } set { b6anredeid = value; } }
		public string B6Anrede { get { return b6anrede; } set { b6anrede = value; } }
		public string B6Vorname { get { return b6vorname; } set { b6vorname = value; } }
		public string B6Nachname { get { return b6nachname; } set { b6nachname = value; } }
		public DateTime B6GebDatum { get { return b6gebdatum; } set { b6gebdatum = value; } }
		public int B7GastId { get { return b7gastid; } set { b7gastid = value; } }
		public int B7AnredeId { get { return b7anredeid; } set { b7anredeid = value; } }
		public string B7Anrede { get { return b7anrede; } set { b7anrede = value; } }
		public string B7Vorname { get { return b7vorname; } set { b7vorname = value; } }
		public string B7Nachname { get { return b7nachname; } set { b7nachname = value; } }
		public DateTime B7GebDatum { get { return b7gebdatum; } set { b7gebdatum = value; } }
		public int OrtId { get { return ortid; } set { ortid = value; } }
		public int HausId { get { return hausid; } set { hausid = value; } }
		public int Status { get { return status; } set { status = value; } }
		public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }
		public int LastchangeUserId { get { return lastchangeuserid; } set { lastchangeuserid = value; } }
		public int RefId { get { return refid; } set { refid = value; } }
	}
}
