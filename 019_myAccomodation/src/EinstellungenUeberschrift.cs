/*
 * Builds an auto-sized heading label for a settings panel, with a bold 11.25 pt Segoe UI Semibold
 * font, dark blue text and vertical margins of six.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Heading of a home settings panel.
	/// </summary>
	public class EinstellungenUeberschrift : Label
	{
		public EinstellungenUeberschrift(string sText)
		{
			Text = sText;
			AutoSize = true;
			Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
			ForeColor = Color.FromArgb(18, 59, 114);
			Margin = new Padding(3, 6, 3, 6);
		}
	}
}
