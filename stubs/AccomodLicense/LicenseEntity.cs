// Stand-in for the licence library AccomodLicense (not the real product): licence data classes.
// No licence is ever made or accepted by this stand-in; the classes only carry what a parsed licence would hold.
using System;

namespace AccomodLicense
{
    /// <summary>Status of a licence check.</summary>
    public enum LicenseStatus
    {
        Undefined = 0,
        ValidLicense = 1,
        InvalidLicense = 2,
        NotActivated = 3
    }

    /// <summary>Common data of a licence.</summary>
    public abstract class LicenseEntity
    {
        /// <summary>Kind of licence: "Single" (one workstation) or "Volume" (several).</summary>
        public string Type { get; set; }
    }

    /// <summary>Licence of the hotel program with the features and limits the program reads.</summary>
    public class myAccomodLicense : LicenseEntity
    {
        public DateTime LizenzGueltigkeit { get; set; }
        public int AnzahlArbeitsplaetze { get; set; }
        public int AnzahlMandanten { get; set; }
        public bool BelegungUebersicht { get; set; }
        public bool AnbindungMeldeschein { get; set; }
        public bool MeldescheinExport { get; set; }
        public bool AnbindungTSE { get; set; }
        public bool StromAPI { get; set; }
        public bool DatevSchnittstelle { get; set; }
        public bool AnbindungEStatistik { get; set; }
        public bool AnbindungCleverReach { get; set; }
        public bool AnbindungBelvoRio { get; set; }
        public bool AnbindungDRATATRA { get; set; }
        public bool AnbindungEvleRex { get; set; }
        public bool AnbindungDorderel { get; set; }
        public bool AnbindungDirs21 { get; set; }
    }
}
