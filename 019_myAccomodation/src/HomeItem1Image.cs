using System;
using System.Drawing;

namespace myAccomodation
{
	/// <summary>
	/// Start tile of the front-office, back-office, manager, export and event pages: one image that
	/// opens the window the action names.
	/// </summary>
	public class HomeItem1Image : HomeItem
	{
		public HomeItem1Image(string sUeberschrift, string sUnterschrift, Image img, string sAktion, MainForm f)
			: base(sUeberschrift, sUnterschrift, img, sAktion, f)
		{
		}
	}
}
