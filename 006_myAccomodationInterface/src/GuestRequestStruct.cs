namespace myAccomodationInterface
{
    /// <summary>
    /// Gast in der Gastauswahl (RequestStruct.Guests): AccountID ist die Id der Belegung.
    /// </summary>
    public class GuestRequestStruct
    {
        public string AccountID = "";
        public string Name = "";
    }
}
