/*
 * Shows a heading over a two-column list of label and value rows, with a refresh button at the
 * bottom. The owner fills it by calling clearAnzeige and then addAnzeigeItem once per row. The
 * button does not reload anything itself; it asks home to refill the panel by calling
 * fillEventFunction with the stored event id.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation {
	/// <summary>
	/// Dashboard panel showing a titled list of label and value rows (e.g. guests or meals of today).
	/// </summary>
	public partial class HomeListItem : UserControl {
		private Home home;
		/// <summary>
		/// Sent back in MyEventArgs so home can tell which panel asked for the refresh.
		/// </summary>
		private int eventid;

		private System.ComponentModel.IContainer components = null;
		private Label labelUeberschrift;
		private ListView lvAnzeige;
		private ColumnHeader colBez;
		private ColumnHeader colWert;
		private Button btnAktualisieren;

		public HomeListItem(Home h, int eid) {
			InitializeComponent();

			this.home = h;
			this.eventid = eid;
		}

		public string Ueberschrift {
			set {
				labelUeberschrift.Text = value;
			}
			get {
				return labelUeberschrift.Text;
			}
		}

		public void clearAnzeige() {
			lvAnzeige.Items.Clear();
		}

		public void addAnzeigeItem(String sBez, String sWert) {
			ListViewItem lvi = new ListViewItem(sBez);
			lvi.SubItems.Add(sWert);
			lvAnzeige.Items.Add(lvi);
		}

		private void btnAktualisieren_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			home.fillEventFunction(sender, myea);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent() {
			this.labelUeberschrift = new System.Windows.Forms.Label();
			this.lvAnzeige = new System.Windows.Forms.ListView();
			this.colBez = new System.Windows.Forms.ColumnHeader();
			this.colWert = new System.Windows.Forms.ColumnHeader();
			this.btnAktualisieren = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUeberschrift
			// 
			this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUeberschrift.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold);
			this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(59)))), ((int)(((byte)(114)))));
			this.labelUeberschrift.Location = new System.Drawing.Point(0, 0);
			this.labelUeberschrift.Name = "labelUeberschrift";
			this.labelUeberschrift.Size = new System.Drawing.Size(220, 32);
			this.labelUeberschrift.TabIndex = 0;
			this.labelUeberschrift.Text = "...";
			this.labelUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lvAnzeige
			// 
			this.lvAnzeige.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBez,
            this.colWert});
			this.lvAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAnzeige.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lvAnzeige.FullRowSelect = true;
			this.lvAnzeige.GridLines = true;
			this.lvAnzeige.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvAnzeige.Location = new System.Drawing.Point(0, 32);
			this.lvAnzeige.Name = "lvAnzeige";
			this.lvAnzeige.Size = new System.Drawing.Size(220, 134);
			this.lvAnzeige.TabIndex = 1;
			this.lvAnzeige.UseCompatibleStateImageBehavior = false;
			this.lvAnzeige.View = System.Windows.Forms.View.Details;
			// 
			// colBez
			// 
			this.colBez.Text = "";
			this.colBez.Width = 140;
			// 
			// colWert
			// 
			this.colWert.Text = "";
			this.colWert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colWert.Width = 70;
			// 
			// btnAktualisieren
			// 
			this.btnAktualisieren.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnAktualisieren.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAktualisieren.Location = new System.Drawing.Point(0, 166);
			this.btnAktualisieren.Name = "btnAktualisieren";
			this.btnAktualisieren.Size = new System.Drawing.Size(220, 29);
			this.btnAktualisieren.TabIndex = 2;
			this.btnAktualisieren.Text = "Aktualisieren";
			this.btnAktualisieren.UseVisualStyleBackColor = true;
			this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
			// 
			// HomeListItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvAnzeige);
			this.Controls.Add(this.btnAktualisieren);
			this.Controls.Add(this.labelUeberschrift);
			this.Name = "HomeListItem";
			this.Size = new System.Drawing.Size(220, 195);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
