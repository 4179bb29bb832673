/*
 * A tile with one date picker. On a click the base passes the picked date to the named action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// List tile with one date; the action is called with that date.
	/// </summary>
	public class HomeCalendarItem : HomeItem
	{
		private DateTimePicker dtpDatum;

		public HomeCalendarItem(DateTime dt, string sUeberschrift, string sUnterschrift, Image img, string sAktion, MainForm f)
			: base(sUeberschrift, sUnterschrift, img, sAktion, f)
		{
			InitializeComponent();

			// The picker exists only after InitializeComponent has run above.
			dtpDatum.Value = dt;
		}

		protected override object[] getArgumente()
		{
			// .Date sends midnight of the picked day, whatever time the picker holds.
			return new object[] { dtpDatum.Value.Date };
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.dtpDatum = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// dtpDatum
			// 
			this.dtpDatum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatum.Location = new System.Drawing.Point(0, 140);
			this.dtpDatum.Name = "dtpDatum";
			this.dtpDatum.Size = new System.Drawing.Size(200, 20);
			this.dtpDatum.TabIndex = 3;
			// 
			// HomeCalendarItem
			// 
			this.Controls.Add(this.dtpDatum);
			this.Name = "HomeCalendarItem";
			this.Size = new System.Drawing.Size(200, 160);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
