using System;

namespace myAccomodation
{
    /// <summary>
    /// One row of nachrichten: a message of a booking, sent by the guest ("Gast") or the
    /// landlord ("Vermieter").
    /// </summary>
    public class NachrichtenStruct
    {
        public int Id { get; set; }
        public int MandantId { get; set; }
        public int BuchungId { get; set; }
        public string Sender { get; set; } = "";
        public int SenderUserId { get; set; }
        public string Betreff { get; set; } = "";
        public string Nachricht { get; set; } = "";
        public int Gelesen { get; set; }
        public int Status { get; set; }
        public DateTime Lastchange { get; set; } = DateTime.MinValue;
        public int LastchangeUserId { get; set; }
    }
}
