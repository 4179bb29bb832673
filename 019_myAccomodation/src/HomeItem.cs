/*
 * Builds a tile with a heading, a sub-heading and an image button, and turns a click into a call
 * on the MainForm. The click handler gets the arguments from the overridable getArgumente and
 * passes them, with the stored action name, to the static aufrufen. Subclasses change only the
 * arguments, while the constructor's action name and form are read on every click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Home tile with heading, sub-heading and image button. A click calls the MainForm method the
	/// tile names by its action, with the arguments the tile supplies (none here).
	/// </summary>
	public class HomeItem : UserControl
	{
		protected MainForm m_f;
		protected string m_sAktion;

		private System.ComponentModel.IContainer components = null;
		private Label labelUeberschrift;
		private Label labelUnterschrift;
		private Button btnAktion;

		public HomeItem(string sUeberschrift, string sUnterschrift, Image img, string sAktion, MainForm f)
		{
			InitializeComponent();

			labelUeberschrift.Text = sUeberschrift;
			labelUnterschrift.Text = sUnterschrift;
			btnAktion.Image = img;
			m_sAktion = sAktion;
			m_f = f;
		}

		/// <summary>
		/// Arguments of the MainForm method; the calendar tiles add their dates and account.
		/// </summary>
		protected virtual object[] getArgumente()
		{
			return new object[0];
		}

		private void btnAktion_Click(object sender, EventArgs e)
		{
			aufrufen(m_f, m_sAktion, getArgumente());
		}

		/// <summary>
		/// Calls the MainForm method named sAktion with args. The names the tiles spell otherwise than
		/// MainForm, or whose method takes fixed arguments, are mapped here; the rest are found by name
		/// and argument types.
		/// </summary>
		public static void aufrufen(MainForm f, string sAktion, params object[] args)
		{
			switch (sAktion)
			{
				case "startBelegungsplan": f.starteBelegungsplan(); return;
				case "rechnungErfassen": f.RechnungErfassen(0, 0, DateTime.MinValue); return;
				case "zahlungBuchen": f.ZahlungErfassen(0, 0); return;
				case "startAngebot": f.startAngebot(0); return;
				case "startEventplan": f.startEventplan(-1); return;
				case "startMSExport": f.startMsExport(); return;
				case "druckenAnzahlungslisteOffene": f.druckenAnzahlungslisteOffen(); return;
				// The cases above ignore args, but this one needs two DateTime values, as
				// Home2CalendarItem supplies; fewer values throw an IndexOutOfRangeException.
				case "druckenAngebotslisteNachErstellung": f.druckenAngebotlisteNachErstellung((DateTime)args[0], (DateTime)args[1]); return;
			}
			// The lookup matches a public method whose parameter types equal the arguments'
			// runtime types, so one DateTime finds a single-DateTime overload. With no match,
			// GetMethod returns null and the Invoke call throws.
			typeof(MainForm).GetMethod(sAktion, Type.GetTypeArray(args)).Invoke(f, args);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.labelUeberschrift = new System.Windows.Forms.Label();
			this.labelUnterschrift = new System.Windows.Forms.Label();
			this.btnAktion = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUeberschrift
			// 
			this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUeberschrift.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
			this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(59)))), ((int)(((byte)(114)))));
			this.labelUeberschrift.Location = new System.Drawing.Point(0, 0);
			this.labelUeberschrift.Name = "labelUeberschrift";
			this.labelUeberschrift.Size = new System.Drawing.Size(200, 24);
			this.labelUeberschrift.TabIndex = 0;
			this.labelUeberschrift.Text = "...";
			this.labelUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelUnterschrift
			// 
			this.labelUnterschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUnterschrift.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.labelUnterschrift.Location = new System.Drawing.Point(0, 24);
			this.labelUnterschrift.Name = "labelUnterschrift";
			this.labelUnterschrift.Size = new System.Drawing.Size(200, 20);
			this.labelUnterschrift.TabIndex = 1;
			this.labelUnterschrift.Text = "...";
			this.labelUnterschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAktion
			// 
			this.btnAktion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAktion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAktion.Location = new System.Drawing.Point(0, 44);
			this.btnAktion.Name = "btnAktion";
			this.btnAktion.Size = new System.Drawing.Size(200, 96);
			this.btnAktion.TabIndex = 2;
			this.btnAktion.UseVisualStyleBackColor = true;
			this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
			// 
			// HomeItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.btnAktion);
			this.Controls.Add(this.labelUnterschrift);
			this.Controls.Add(this.labelUeberschrift);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "HomeItem";
			this.Size = new System.Drawing.Size(200, 140);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
