/*
 * Data containers for received bookings: a result holds the bookings and error texts, and each
 * booking holds its customer, reservation ID, comment, persons and services.
 */
using DatabaseHandling;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace OTAHNS
{
	public class OtaDRATATRABuchungenStruct
	{
		//Übersicht über alle Buchungen
		public List<OtaDRATATRABuchungStruct> listBuchungen = new List<OtaDRATATRABuchungStruct>();
	  
		/// <summary>
		/// Error texts sit beside the bookings, so one result can carry both.
		/// </summary>
		public List<string> errors = new List<string>();
	}
  
	public class OtaDRATATRABuchungStruct
	{
		/// <summary>
		/// String fields start as "", so unset values read as empty, not null.
		/// </summary>
		public string hotelcode = "";
		public string brandcode = "";
		public string brandname = "";
		public string description  = "";
		public string start = "";
		public string ende = "";
		public string invcode = "";
		public string waehrung = "";
		public string rate = "";
		public string rateCat = "";
    /// <summary>
    /// These fields have no initializers: DateTime fields default to DateTime.MinValue, resStatus
    /// to null, and numbers to 0.
    /// </summary>
    public DateTime lastmodeTime;
    public string resStatus;
    public int anzahl;
    public decimal betrag;
    
    //Kundendaten	
    public string firma = "";
    public string anrede = "";
    public string vorname = "";
    public string nachname = "";
    public string email = "";
    public string strasse = "";
    public string ort = "";
    public string plz = "";
    public string land = "";
    public string telefon = "";

    //ID
    public string resID_value = "";
    public string resID_Source = "";
    public string resID_SourceContext = "";
    public DateTime resID_Date;

    //Bemerkungen
    public string kommentar = "";

    /// <summary>
    /// Both lists are created with the booking, so they start empty, never null.
    /// </summary>
    public List<OtaDRATATRABuchungenPersonStruct> listPersonenInBuchung = new List<OtaDRATATRABuchungenPersonStruct>();
    
    public List<OtaDRATATRABuchungenLeistungStruct> listLeistungen = new List<OtaDRATATRABuchungenLeistungStruct>();
	}

  public class OtaDRATATRABuchungenLeistungStruct
  {
    public string start = "";
    public string ende = "";

    /// <summary>
    /// Unlike start and ende, these strings start as null.
    /// </summary>
    public string rph_id;
    public string leistung;
    public string berechnung;
    public decimal betrag;
    public int anzahl;
    public bool inclusive;
  }
  public class OtaDRATATRABuchungenPersonStruct
  {
    public int anzahl;
    /// <summary>
    /// -1 marks an unset age, distinct from a real age of 0.
    /// </summary>
    public int alter = -1;

  }
}
