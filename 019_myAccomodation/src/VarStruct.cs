/*
 * Holds two public strings, sRubrik and sVariable, both set by the constructor.
 */
namespace myAccomodation
{
	public class VarStruct
	{
		public string sVariable;
		public string sRubrik;
		/// <summary>
		/// Arguments come in the order sRubrik, then sVariable, unlike the field order.
		/// </summary>
		public VarStruct(string r, string v)
		{
			this.sRubrik = r;
			this.sVariable = v;
		}
	}
}
