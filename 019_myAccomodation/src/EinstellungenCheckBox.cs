using System;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Checkbox of a home settings panel: shows whether the tile with the given item id is visible for
	/// the user and, when changed, hands the new state (1 shown, 0 hidden) to home as
	/// ACTION_MODE_HOME_EINSTELLUNG_AENDERN.
	/// </summary>
	public class EinstellungenCheckBox : CheckBox
	{
		private Home home;
		private int itemId;

		public EinstellungenCheckBox(Home h, string sText, bool bVisible, int iItemId)
		{
			home = h;
			itemId = iItemId;
			Text = sText;
			AutoSize = true;
			Checked = bVisible;
			CheckedChanged += new EventHandler(EinstellungenCheckBox_CheckedChanged);
		}

		private void EinstellungenCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = itemId;
			myea.mode = Constants.ACTION_MODE_HOME_EINSTELLUNG_AENDERN;
			myea.value = Checked ? 1 : 0;
			home.actionEventFunction(this, myea);
		}
	}
}
