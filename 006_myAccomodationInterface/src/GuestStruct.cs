namespace myAccomodationInterface
{
    /// <summary>
    /// Gast in der Gastsuche: die Kasse schickt Name und/oder RoomNo ("GuestSearch"), die Antwort
    /// liefert je gefundenem Gast AccountID, Name und RoomNo.
    /// </summary>
    public class GuestStruct
    {
        public string AccountID = "";
        public string Name = "";
        public string RoomNo = "";
    }

    /// <summary>
    /// Antwort auf die Gastsuche. ErrorCode "0" mit der Gästeliste, sonst ein Fehlercode.
    /// </summary>
    public class GuestStructReply
    {
        public string ClassName = "GuestSearch";
        public string ErrorCode = "";
        public string ErrorText = "";
        public GuestStruct[] Guests;
    }
}
