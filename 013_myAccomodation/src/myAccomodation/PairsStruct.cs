/*
 * Holds a field name and its alias as two strings set by the constructor.
 */
namespace myAccomodation
{
    public class PairsStruct
    {
        public string field { get; set; }
        public string alias { get; set; }

        public PairsStruct(string f, string a)
        {
            field = f;
            alias = a;
        }
    }

}
