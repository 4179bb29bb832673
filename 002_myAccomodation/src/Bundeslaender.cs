namespace myAccomodation
{
    /// <summary>
    /// Ids der deutschen Bundesländer (landid 45) wie in den Standardwerten der Tabelle bundeslaender.
    /// </summary>
    public enum Bundesland
    {
        SchleswigHolstein = 1,
        Hamburg = 2,
        Niedersachsen = 3,
        Bremen = 4,
        NordrheinWestfalen = 5,
        Hessen = 6,
        RheinlandPfalz = 7,
        BadenWuerttemberg = 8,
        Bayern = 9,
        Saarland = 10,
        Berlin = 11,
        Brandenburg = 12,
        MecklenburgVorpommern = 13,
        Sachsen = 14,
        SachsenAnhalt = 15,
        Thueringen = 16
    }

    public static class Globals
    {
        /// <summary>
        /// Dieselben Ids wie Bundesland, in der Schreibweise mit Unterstrich.
        /// </summary>
        public enum region
        {
            Schleswig_Holstein = 1,
            Hamburg = 2,
            Niedersachsen = 3,
            Bremen = 4,
            Nordrhein_Westfalen = 5,
            Hessen = 6,
            Rheinland_Pfalz = 7,
            Baden_Wuerttemberg = 8,
            Bayern = 9,
            Saarland = 10,
            Berlin = 11,
            Brandenburg = 12,
            Mecklenburg_Vorpommern = 13,
            Sachsen = 14,
            Sachsen_Anhalt = 15,
            Thueringen = 16
        }
    }
}
