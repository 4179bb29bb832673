/*
 * A tile with two date pickers under the base tile's heading and button. On a click the base
 * passes both picked dates to the named action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// List tile with a date range (von, bis); the action is called with both dates.
	/// </summary>
	public class Home2CalendarItem : HomeItem
	{
		private DateTimePicker dtpVon;
		private DateTimePicker dtpBis;

		public Home2CalendarItem(DateTime dtVon, DateTime dtBis, string sUeberschrift, string sUnterschrift, Image img, string sAktion, MainForm f)
			: base(sUeberschrift, sUnterschrift, img, sAktion, f)
		{
			// This must run before the Value assignments, because it creates the pickers.
			InitializeComponent();

			dtpVon.Value = dtVon;
			dtpBis.Value = dtBis;
		}

		protected override object[] getArgumente()
		{
			// .Date drops the time of day, so 14:30 on a day reaches the action as midnight.
			return new object[] { dtpVon.Value.Date, dtpBis.Value.Date };
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.dtpVon = new System.Windows.Forms.DateTimePicker();
			this.dtpBis = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// dtpVon
			// 
			this.dtpVon.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpVon.Location = new System.Drawing.Point(0, 140);
			this.dtpVon.Name = "dtpVon";
			this.dtpVon.Size = new System.Drawing.Size(200, 20);
			this.dtpVon.TabIndex = 3;
			// 
			// dtpBis
			// 
			this.dtpBis.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBis.Location = new System.Drawing.Point(0, 160);
			this.dtpBis.Name = "dtpBis";
			this.dtpBis.Size = new System.Drawing.Size(200, 20);
			this.dtpBis.TabIndex = 4;
			// 
			// Home2CalendarItem
			// 
			this.Controls.Add(this.dtpVon);
			this.Controls.Add(this.dtpBis);
			this.Name = "Home2CalendarItem";
			this.Size = new System.Drawing.Size(200, 180);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
