/*
 * Plain record of one service: an integer Id, a double Price, and Type and Title strings.
 */
using System;


namespace OTAHNS
{
    public class OtaDRATATRAServicesStruct
    {
        public OtaDRATATRAServicesStruct()
        {
        }
        public int Id { get; set; }
        public double Price { get; set; }
        public string Type { get; set; }

        public string Title { get; set; }
    }
}
