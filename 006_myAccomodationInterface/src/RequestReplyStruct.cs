/*
 * Plain reply record whose string fields carry the "RequestReply" class tag, an error code and
 * text, an account ID and a protocol version, all empty by default.
 */
using System;

namespace myAccomodationInterface
{
    public class RequestReplyStruct
    {
        public string ClassName = "RequestReply";
        public string ErrorCode = "";
        public string ErrorText = "";
        public string AccountID = "";
        public string ProtVersion = "";  // Die Version der Schnittstellendefinition
    }
}
