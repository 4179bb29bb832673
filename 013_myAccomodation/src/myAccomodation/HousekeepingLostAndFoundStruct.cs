/*
 * Carries one housekeeping lost-and-found record: Fundort and FoundAt, the tag, buchungid,
 * belegungid and leid it belongs to, FounderUserId, a note, Verwahrung, Rueckgabe, a status and a
 * change stamp. Numbers start at 0, strings empty and dates at Util.getMinDate().
 */
using System;

namespace myAccomodation
{
    public class HousekeepingLostAndFoundStruct
    {
        public int Id { get; set; } = 0;
        public DateTime Tag { get; set; } = Util.getMinDate();
        public int BuchungId { get; set; } = 0;
        public int BelegungId { get; set; } = 0;
        public int LeId { get; set; } = 0;
        public string Gastinfo { get; set; } = "";
        public string Fundort { get; set; } = "";
        public DateTime FoundAt { get; set; } = Util.getMinDate();
        public int MobilErfasst { get; set; } = 0;
        public int FounderUserId { get; set; } = 0;
        public string Notiz { get; set; } = "";
        public string Verwahrung { get; set; } = "";
        public int Status { get; set; } = 0;
        public DateTime LastChange { get; set; } = Util.getMinDate();
        public int LastChangeUserId { get; set; } = 0;
        public DateTime Rueckgabe { get; set; } = Util.getMinDate();
    }
}
