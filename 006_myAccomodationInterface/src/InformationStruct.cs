namespace myAccomodationInterface
{
    /// <summary>
    /// Anfrage "Information" der Kasse zu einem Vorgang (TransNo). InfoType "1" fragt die Gäste des
    /// Zimmers InfoData ab.
    /// </summary>
    public class InformationStruct
    {
        public UIDStruct UID;
        public string ClassName = "Information";
        public string TransNo = "";
        public string GcNo = "";
        public string InfoType = "";
        public string InfoData = "";
        public string Total = "";
    }
}
