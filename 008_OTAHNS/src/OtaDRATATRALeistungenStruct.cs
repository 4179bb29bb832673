/*
 * Plain data holder of three strings, RoomID, TypCode and Bezeichnung, each null until set.
 */
namespace OTAHNS
{
    public class OtaDRATATRALeistungenStruct
    {
        public OtaDRATATRALeistungenStruct()
        {
        }
        public string RoomID { get; set; }
        public string TypCode { get; set; }

        public string Bezeichnung { get; set; }
    }
}
