using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// List tile with a date range and a choice of payment account; the action is called with both
	/// dates and the account id, 0 for the first entry (all accounts, named by sAlle).
	/// </summary>
	public class HomeItem2CISB : Home2CalendarItem
	{
		private ComboBox cbAuswahl;

		public HomeItem2CISB(DateTime dtVon, DateTime dtBis, string sUeberschrift, string sUnterschrift, Image img, string sAktion, MainForm f, string sAlle, database db)
			: base(dtVon, dtBis, sUeberschrift, sUnterschrift, img, sAktion, f)
		{
			InitializeComponent();

			cbAuswahl.Items.Add(new ComboValue(sAlle, 0));
			foreach (KontenStruct ks in new KontenBean(db).getZahlungsKonten())
			{
				cbAuswahl.Items.Add(new ComboValue(ks.Bezeichnung, ks.KontoId));
			}
			cbAuswahl.SelectedIndex = 0;
		}

		protected override object[] getArgumente()
		{
			object[] args = base.getArgumente();
			return new object[] { args[0], args[1], ((ComboValue)cbAuswahl.SelectedItem).Value };
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.cbAuswahl = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cbAuswahl
			// 
			this.cbAuswahl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cbAuswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAuswahl.Location = new System.Drawing.Point(0, 180);
			this.cbAuswahl.Name = "cbAuswahl";
			this.cbAuswahl.Size = new System.Drawing.Size(200, 21);
			this.cbAuswahl.TabIndex = 5;
			// 
			// HomeItem2CISB
			// 
			this.Controls.Add(this.cbAuswahl);
			this.Name = "HomeItem2CISB";
			this.Size = new System.Drawing.Size(200, 201);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
