namespace myAccomodationInterface
{
    /// <summary>
    /// Bezahlter Artikel eines Vorgangs: Price als Text mit Dezimalpunkt (z.B. "12.50"), Taxrate die
    /// Steuersätze in Prozent (19, 16, 7, 5 oder 0).
    /// </summary>
    public class PLUStruct
    {
        public string Price = "";
        public int[] Taxrate = new int[0];
    }

    /// <summary>
    /// Department-Umsätze des Vorgangs; werden nicht ausgewertet.
    /// </summary>
    public class DepartmentStruct
    {
    }

    /// <summary>
    /// Zahlungsmittel des Vorgangs; werden nicht ausgewertet.
    /// </summary>
    public class MediaStruct
    {
    }
}
