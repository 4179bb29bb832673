/*
 * Plain holder for one field's name, value, length and nks.
 */
namespace myAccomodation
{
	public class DatevFieldStruct
	{
		public string name;
		public string value;
		public int length;
		public int nks;

		public DatevFieldStruct()
		{
		}
	}
}
