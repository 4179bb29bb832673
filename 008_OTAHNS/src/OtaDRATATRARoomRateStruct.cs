/*
 * Plain pair of strings, a rate plan ID and name, null until set.
 */
namespace OTAHNS
{
    public class OtaDRATATRARoomRateStruct
    {
        public OtaDRATATRARoomRateStruct()
        {
        }
        public string RatePlanID { get; set; }

        public string RatePlanName { get; set; }
    }
}
