/*
 * Shows a heading over a three-column table whose rows are a list name, an Anzeigen button and a
 * Drucken button. The owner calls clearAnzeige and then addAnzeigeItem once per list. Each button
 * keeps its key in Tag, and a click passes that key, the stored event id and
 * ACTION_MODE_LISTEN_HEUTE to home.actionEventFunction.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation {
	/// <summary>
	/// Dashboard panel listing today's lists, each with a button to show and one to print it. A
	/// button hands its key to home as ACTION_MODE_LISTEN_HEUTE.
	/// </summary>
	public partial class HomeListItem4 : UserControl {
		private Home home;
		private int eventid;

		private System.ComponentModel.IContainer components = null;
		private Label labelUeberschrift;
		private TableLayoutPanel tlpAnzeige;

		public HomeListItem4(Home h, int eid) {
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
			tlpAnzeige.Controls.Clear();
		}

		/// <summary>
		/// One row: the list's name, "Anzeigen" sending sAnzeigen and "Drucken" sending sDrucken.
		/// </summary>
		public void addAnzeigeItem(String sBez, String sAnzeigen, String sDrucken) {
			// The table has three columns and places controls in the order they are added. Adding
			// the label, then Anzeigen, then Drucken therefore fills exactly one row per call, and
			// an extra control here would shift every later row.
			Label l = new Label();
			l.Text = sBez;
			l.AutoSize = true;
			l.Anchor = AnchorStyles.Left;
			tlpAnzeige.Controls.Add(l);

			Button b = new Button();
			b.Text = "Anzeigen";
			b.Tag = sAnzeigen;
			b.Click += new EventHandler(btnListe_Click);
			tlpAnzeige.Controls.Add(b);

			b = new Button();
			b.Text = "Drucken";
			b.Tag = sDrucken;
			b.Click += new EventHandler(btnListe_Click);
			tlpAnzeige.Controls.Add(b);
		}

		/// <summary>
		/// Both buttons of every row share this handler, and only their Tag tells showing from
		/// printing.
		/// </summary>
		private void btnListe_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			myea.mode = Constants.ACTION_MODE_LISTEN_HEUTE;
			myea.oValue = ((Button)sender).Tag;
			home.actionEventFunction(sender, myea);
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
			this.tlpAnzeige = new System.Windows.Forms.TableLayoutPanel();
			this.SuspendLayout();
			// 
			// labelUeberschrift
			// 
			this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUeberschrift.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold);
			this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(59)))), ((int)(((byte)(114)))));
			this.labelUeberschrift.Location = new System.Drawing.Point(0, 0);
			this.labelUeberschrift.Name = "labelUeberschrift";
			this.labelUeberschrift.Size = new System.Drawing.Size(300, 32);
			this.labelUeberschrift.TabIndex = 0;
			this.labelUeberschrift.Text = "...";
			this.labelUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tlpAnzeige
			// 
			this.tlpAnzeige.AutoSize = true;
			this.tlpAnzeige.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpAnzeige.ColumnCount = 3;
			this.tlpAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpAnzeige.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpAnzeige.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.tlpAnzeige.Location = new System.Drawing.Point(0, 32);
			this.tlpAnzeige.Name = "tlpAnzeige";
			this.tlpAnzeige.Size = new System.Drawing.Size(300, 163);
			this.tlpAnzeige.TabIndex = 1;
			// 
			// HomeListItem4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpAnzeige);
			this.Controls.Add(this.labelUeberschrift);
			this.Name = "HomeListItem4";
			this.Size = new System.Drawing.Size(300, 195);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
