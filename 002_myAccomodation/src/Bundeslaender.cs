namespace myAccomodation
{
    /// <summary>
    /// Ids der deutschen Bundesländer (landid 45) wie in den Standardwerten der Tabelle bundeslaender.
    /// </summary>
    public enum Bundesland
    {
        BadenWuerttemberg = 8,
        Bayern = 9
    }

    public static class Globals
    {
        /// <summary>
        /// Dieselben Ids wie Bundesland, in der Schreibweise mit Unterstrich.
        /// </summary>
        public enum region
        {
            Niedersachsen = 3,
            Nordrhein_Westfalen = 5,
            Sachsen_Anhalt = 15
        }
    }
}
