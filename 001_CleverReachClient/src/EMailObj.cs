namespace CleverReachClient
{
    /// <summary>
    /// Serializes to a body holding only the email key.
    /// </summary>
    public class EMailObj
    {
        public string email { get; set; }  //string	max 255 characters	Emailadress of the receiver
    }
}
