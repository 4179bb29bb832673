/*
 * A WinForms user control listing rows with four text columns and two action columns, plus a
 * refresh button, an error label and a checkbox. Rows come in through clearAnzeige and
 * addAnzeigeItem, which store {sSystem, oId, idxNumber} in each item's Tag. A row click places the
 * two small buttons over that row's action cells and gives them the Tag. Button clicks, refresh
 * clicks and checkbox changes send a MyEventArgs with eventid to the Home object, which can read
 * the checkbox through getErledigteAnzeigen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation {
	public class HomeListItem3 : UserControl {
		private Home home;
		/// <summary>
		/// Sent with every event so the Home handler can tell which list raised it.
		/// </summary>
		private int eventid;
		/// <summary>
		/// When true, a row click neither moves nor shows the first action button; bHideButton2
		/// does the same for the second.
		/// </summary>
		public bool bHideButton1;
		public bool bHideButton2;
		public int aktionMode1;

		private System.ComponentModel.IContainer components;
		private ListView lvAnzeige;
		private ColumnHeader colNr;
		private ColumnHeader colBez;
		private ColumnHeader colWert;
		private ColumnHeader colAktion1;
		private ColumnHeader colAktion2;
		private Button btnAktualisieren;
		private Label labelUeberschrift;
		private ColumnHeader colBez2;
		private Button btnAktion2;
		private Button btnAktion1;
		private Label labelError;
		private Janus.Windows.Common.JanusSuperTip janusSuperTip1;
		private CheckBox cbErledigteAnzeigen;

		/// <summary>
		/// Starts at 1 and goes to MyEventArgs.mode for the second button; aktionMode1 starts at 0.
		/// </summary>
		public int aktionMode2 = 1;


		public HomeListItem3(Home h, int eid, int dWidth) {
			InitializeComponent();

			this.home = h;
			this.eventid = eid;
			this.Width = dWidth;
		}

		public string Ueberschrift {
			set {
				labelUeberschrift.Text = value;
			}
			get {
				return labelUeberschrift.Text;
			}
		}

		/// <summary>
		/// Exposes the checkbox state so a refill started by the checkbox or refresh can filter
		/// rows.
		/// </summary>
		public bool getErledigteAnzeigen() {
			return this.cbErledigteAnzeigen.Checked;
		}

		public ListView Anzeige {
			set {
				this.lvAnzeige = value;
			}
			get {
				return lvAnzeige;
			}
		}

		/// <summary>
		/// The buttons are hidden too, so neither stays over a removed row with that row's old Tag.
		/// </summary>
		public void clearAnzeige() {
			this.btnAktion1.Visible = false;
			this.btnAktion2.Visible = false;
			lvAnzeige.Items.Clear();
		}

		/// <summary>
		/// An imageidx of -1 leaves the item without an image. The two empty subitems fill the
		/// action columns, so SubItems[4] and [5] exist for lvAnzeige_MouseClick. idxNumber is the
		/// third Tag element and goes to Home with the rest as oValue.
		/// </summary>
		public void addAnzeigeItem(object oId, String sNr, String sBez, String sBez2, String sAnz, Color clr, int imageidx, String sSystem, int idxNumber) {
			ListViewItem lvi = new ListViewItem();
			lvi.ForeColor = clr;
			ListViewItem.ListViewSubItem lvsi = null;

			lvi.Text = sNr;
			lvi.Tag = new object[]{ sSystem, oId, idxNumber };
			if (imageidx > -1)
				lvi.ImageIndex = imageidx;

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = sBez;
			lvi.SubItems.Add(lvsi);

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = sBez2;
			lvi.SubItems.Add(lvsi);

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = sAnz;
			lvi.SubItems.Add(lvsi);

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = "";
			lvi.SubItems.Add(lvsi);

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = "";
			lvi.SubItems.Add(lvsi);

			lvAnzeige.Items.Add(lvi);
		}

		private void btnAktualisieren_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			home.fillEventFunction(sender, myea);
		}

		private void lvAnzeige_MouseClick(object sender, MouseEventArgs e) {
			// A click outside any row or cell returns early and leaves the buttons unchanged.
			ListViewHitTestInfo htInfo = lvAnzeige.HitTest(e.X, e.Y);
			if (htInfo.Item == null)
				return;
			if (htInfo.SubItem == null)
				return;

			int iWidth = 0;
			int left = 0;
			ListViewItem.ListViewSubItem lvsi = null;

			if (!bHideButton1) {
				iWidth = btnAktion1.Width;
				lvsi = htInfo.Item.SubItems[4];
				// The list's Left and Top turn list-relative bounds into control coordinates. With
				// no header row and unscrolled widths 90+150+150+90, the first action cell starts
				// at x 480, so the button lands at x 484.
				left = lvsi.Bounds.Left + 4;

				btnAktion1.SetBounds(left + lvAnzeige.Left,
					lvsi.Bounds.Top + lvAnzeige.Top,
					iWidth,
					lvsi.Bounds.Height + 2);
				// The button keeps the clicked row's Tag; its click passes it on as oValue.
				btnAktion1.Tag = htInfo.Item.Tag;
				btnAktion1.Show();
			}
			if (!bHideButton2) {
				iWidth = btnAktion2.Width;
				lvsi = htInfo.Item.SubItems[5];
				left = lvsi.Bounds.Left + 4;

				btnAktion2.SetBounds(left + lvAnzeige.Left,
					lvsi.Bounds.Top + lvAnzeige.Top,
					iWidth,
					lvsi.Bounds.Height + 2);
				btnAktion2.Tag = htInfo.Item.Tag;
				btnAktion2.Show();
			}
		}

		private void lvAnzeige_SelectedIndexChanged(object sender, EventArgs e) {
			this.btnAktion1.Visible = false;
			this.btnAktion2.Visible = false;
		}

		private void btnAktion1_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			myea.oValue = this.btnAktion1.Tag;
			myea.mode = this.aktionMode1;
			home.actionEventFunction(sender, myea);
		}

		private void btnAktion2_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			myea.oValue = this.btnAktion2.Tag;
			myea.mode = this.aktionMode2;
			home.actionEventFunction(sender, myea);
		}

		/// <summary>
		/// Off the UI thread this re-invokes itself and returns. sMeldung2 must not be null; an
		/// empty one keeps any earlier tip. An InvalidOperationException during the update is
		/// caught and ignored.
		/// </summary>
		public void showErrorLabel3(String sMeldung, String sMeldung2) {
			if (InvokeRequired) {
				showErrorLabel3 delegateErrorLabel = new showErrorLabel3(showErrorLabel3);
				this.Invoke(delegateErrorLabel, new Object[] { sMeldung, sMeldung2 });
				return;
			}
			try {
				this.labelError.Text = sMeldung;

				if (sMeldung2.Length > 0) {
					Janus.Windows.Common.SuperTipSettings st = new Janus.Windows.Common.SuperTipSettings();
					st.Text = sMeldung2;
					janusSuperTip1.SetSuperTip(labelError, st);
				}
				labelError.Show();
			}
			catch (System.InvalidOperationException) {
			}
		}

		public void hideErrorLabel3() {
			if (InvokeRequired) {
				hideErrorLabel3 delegateErrorLabel = new hideErrorLabel3(hideErrorLabel3);
				this.Invoke(delegateErrorLabel);
				return;
			}
			try {
				labelError.Hide();
			}
			catch (System.InvalidOperationException) {
			}
		}

		/// <summary>
		/// Any toggle asks Home to refill, sending only eventid; Home can then read
		/// getErledigteAnzeigen.
		/// </summary>
		private void cbErledigteAnzeigen_CheckedChanged(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			home.fillEventFunction(sender, myea);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// The list has HeaderStyle None, so no header row is shown. The checkbox sits at the
		/// top-left over the heading, and the action buttons start hidden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeListItem3));
			this.lvAnzeige = new System.Windows.Forms.ListView();
			this.colNr = new System.Windows.Forms.ColumnHeader();
			this.colBez = new System.Windows.Forms.ColumnHeader();
			this.colBez2 = new System.Windows.Forms.ColumnHeader();
			this.colWert = new System.Windows.Forms.ColumnHeader();
			this.colAktion1 = new System.Windows.Forms.ColumnHeader();
			this.colAktion2 = new System.Windows.Forms.ColumnHeader();
			this.btnAktualisieren = new System.Windows.Forms.Button();
			this.labelUeberschrift = new System.Windows.Forms.Label();
			this.btnAktion2 = new System.Windows.Forms.Button();
			this.btnAktion1 = new System.Windows.Forms.Button();
			this.labelError = new System.Windows.Forms.Label();
			this.janusSuperTip1 = new Janus.Windows.Common.JanusSuperTip(this.components);
			this.cbErledigteAnzeigen = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lvAnzeige
			// 
			this.lvAnzeige.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNr,
            this.colBez,
			this.colBez2,
            this.colWert,
            this.colAktion1,
            this.colAktion2});
			this.lvAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAnzeige.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lvAnzeige.FullRowSelect = true;
			this.lvAnzeige.GridLines = true;
			this.lvAnzeige.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvAnzeige.HideSelection = false;
			this.lvAnzeige.Location = new System.Drawing.Point(0, 32);
			this.lvAnzeige.Name = "lvAnzeige";
			this.lvAnzeige.Size = new System.Drawing.Size(564, 134);
			this.lvAnzeige.TabIndex = 11;
			this.lvAnzeige.UseCompatibleStateImageBehavior = false;
			this.lvAnzeige.View = System.Windows.Forms.View.Details;
			this.lvAnzeige.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvAnzeige_MouseClick);
			// 
			// colNr
			// 
			this.colNr.Width = 90;
			// 
			// colBez
			// 
			this.colBez.Width = 150;
			// 
			// colBez2
			// 
			this.colBez2.Width = 150;
			// 
			// colWert
			//
			this.colWert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colWert.Width = 90;
			// 
			// colAktion1
			// 
			this.colAktion1.Width = 30;
			// 
			// colAktion2
			// 
			this.colAktion2.Width = 30;
			// 
			// btnAktualisieren
			// 
			this.btnAktualisieren.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnAktualisieren.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAktualisieren.Location = new System.Drawing.Point(0, 166);
			this.btnAktualisieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnAktualisieren.Name = "btnAktualisieren";
			this.btnAktualisieren.Size = new System.Drawing.Size(564, 29);
			this.btnAktualisieren.TabIndex = 10;
			this.btnAktualisieren.Text = "Aktualisieren";
			this.btnAktualisieren.UseVisualStyleBackColor = true;
			this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
			// 
			// labelUeberschrift
			// 
			this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUeberschrift.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold);
			this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(59)))), ((int)(((byte)(114)))));
			this.labelUeberschrift.Location = new System.Drawing.Point(0, 0);
			this.labelUeberschrift.Name = "labelUeberschrift";
			this.labelUeberschrift.Size = new System.Drawing.Size(564, 32);
			this.labelUeberschrift.TabIndex = 9;
			this.labelUeberschrift.Text = "...";
			this.labelUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAktion2
			// 
			this.btnAktion2.Image = ((System.Drawing.Image)(resources.GetObject("btnAktion2.Image")));
			this.btnAktion2.Location = new System.Drawing.Point(514, 33);
			this.btnAktion2.Name = "btnAktion2";
			this.btnAktion2.Size = new System.Drawing.Size(27, 22);
			this.btnAktion2.TabIndex = 13;
			this.btnAktion2.UseVisualStyleBackColor = true;
			this.btnAktion2.Visible = false;
			this.btnAktion2.Click += new System.EventHandler(this.btnAktion2_Click);
			// 
			// btnAktion1
			// 
			this.btnAktion1.Image = ((System.Drawing.Image)(resources.GetObject("btnAktion1.Image")));
			this.btnAktion1.Location = new System.Drawing.Point(484, 33);
			this.btnAktion1.Name = "btnAktion1";
			this.btnAktion1.Size = new System.Drawing.Size(27, 22);
			this.btnAktion1.TabIndex = 12;
			this.btnAktion1.UseVisualStyleBackColor = true;
			this.btnAktion1.Visible = false;
			this.btnAktion1.Click += new System.EventHandler(this.btnAktion1_Click);
			// 
			// labelError
			// 
			this.labelError.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelError.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.labelError.ForeColor = System.Drawing.Color.Red;
			this.labelError.Location = new System.Drawing.Point(0, 125);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(564, 41);
			this.labelError.TabIndex = 14;
			this.labelError.Text = "...";
			this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelError.Visible = false;
			// 
			// janusSuperTip1
			// 
			this.janusSuperTip1.AutoPopDelay = 2000;
			this.janusSuperTip1.ImageList = null;
			this.janusSuperTip1.ShowAlways = true;
			// 
			// cbErledigteAnzeigen
			// 
			this.cbErledigteAnzeigen.AutoSize = true;
			this.cbErledigteAnzeigen.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.cbErledigteAnzeigen.Location = new System.Drawing.Point(2, 9);
			this.cbErledigteAnzeigen.Name = "cbErledigteAnzeigen";
			this.cbErledigteAnzeigen.Size = new System.Drawing.Size(135, 21);
			this.cbErledigteAnzeigen.TabIndex = 15;
			this.cbErledigteAnzeigen.Text = "erledigte anzeigen";
			this.cbErledigteAnzeigen.UseVisualStyleBackColor = true;
			this.cbErledigteAnzeigen.CheckedChanged += new System.EventHandler(this.cbErledigteAnzeigen_CheckedChanged);
			// 
			// HomeListItem3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbErledigteAnzeigen);
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.btnAktion2);
			this.Controls.Add(this.btnAktion1);
			this.Controls.Add(this.lvAnzeige);
			this.Controls.Add(this.btnAktualisieren);
			this.Controls.Add(this.labelUeberschrift);
			this.Name = "HomeListItem3";
			this.Size = new System.Drawing.Size(564, 195);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
