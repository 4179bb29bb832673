/*
 * Plain request record tagged "Request", with empty error fields and a guest array left null.
 */
namespace myAccomodationInterface
{
    public class RequestStruct
    {
        public string ClassName = "Request";
        public string ErrorCode = "";
        public string ErrorText = "";
        public GuestRequestStruct[] Guests;
    }
}
