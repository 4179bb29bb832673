/*
 * Plain data record for one event booking, carrying ids such as EventId, GastId, BuchungId and
 * BelegungId plus prices, head count and check-in and check-out flags; it has no logic of its own.
 */
using System;

namespace myAccomodation
{
    public class EventBelegungenStruct
    {
        public Int32 Id { get; set; }
        /// <summary>
        /// Mandantid entfällt ersetzt durch belegungsid
        /// </summary>
        public Int32 MandantId { get; set; }
        public Int32 EventId { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public Int32 Eventart { get; set; }
        public Int32 LastchangeUser { get; set; }
        public Int32 Reservierung { get; set; }
        public Int32 CheckedIn { get; set; }
        public Int32 CheckedOut { get; set; }
        public Int32 Abgerechnet { get; set; }
        public Int32 EventKatId { get; set; }
        public Int32 AnzPers { get; set; }
        public Int32 GastId { get; set; }
        public Int32 EventGruppe { get; set; }
        public double EPreis { get; set; }
        public double GPreis { get; set; }
        public Int32 BuchungId { get; set; }
        public Int32 BelegungId { get; set; }
        /// <summary>
        /// A new record starts valid, with Info and Preisinfo as empty strings rather than null and
        /// Lastchange at Util.getMinDate.
        /// </summary>
        public DateTime Lastchange { get; set; } = Util.getMinDate();
        /// <summary>
        /// Status (1)= gültig, (0) gelöscht
        /// </summary>
        public Int32 Status { get; set; } = Constants.STATUS_GUELTIG;
        public string Info { get; set; } = "";
        public string Preisinfo { get; set; } = "";

        public Int32 ZlBuchPosId { get; set; }

    }
}
