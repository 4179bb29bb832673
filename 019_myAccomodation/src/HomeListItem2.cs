/*
 * A WinForms user control that shows a headed list with three text columns and two narrow action
 * columns, plus a refresh button and a hidden error label. Callers fill it with clearAnzeige and
 * addAnzeigeItem, which store a row key in each item's Tag. Clicking a row moves the two small
 * buttons over that row's action cells and copies the Tag onto them. Their clicks, like the
 * refresh click, build a MyEventArgs carrying eventid and pass it to the Home object given to the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace myAccomodation {
	public class HomeListItem2 : UserControl {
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
		/// <summary>
		/// Copied into MyEventArgs.mode by the first action button; it starts at 0, while
		/// aktionMode2 starts at 1.
		/// </summary>
		public int aktionMode1;

		private System.ComponentModel.IContainer components;
		private Button btnAktualisieren;
		private Label labelUeberschrift;
		private Button btnAktion1;
		private Button btnAktion2;
		private ListView lvAnzeige;
		private ColumnHeader colNr;
		private ColumnHeader colBez;
		private ColumnHeader colWert;
		private ColumnHeader colAktion1;
		private ColumnHeader colAktion2;
		private Label labelError;
		private Janus.Windows.Common.JanusSuperTip janusSuperTip1;

		public int aktionMode2 = 1;


		public HomeListItem2(Home h, int eid, int dWidth) {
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
		/// Sets only the first three header captions, so the list needs at least three columns; the
		/// action columns keep empty text.
		/// </summary>
		public void setHeader(String s1, String s2, String s3) {
			this.lvAnzeige.Columns[0].Text = s1;
			this.lvAnzeige.Columns[1].Text = s2;
			this.lvAnzeige.Columns[2].Text = s3;
		}

		/// <summary>
		/// Off the UI thread this re-invokes itself through Invoke and returns. sMeldung2 must not
		/// be null; an empty one leaves any tip set earlier in place. An InvalidOperationException
		/// during the update is caught and ignored.
		/// </summary>
		public void showErrorLabel(String sMeldung, String sMeldung2) {
			if (InvokeRequired) {
				showErrorLabel delegateErrorLabel = new showErrorLabel(showErrorLabel);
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

		public void hideErrorLabel() {
			if (InvokeRequired) {
				hideErrorLabel delegateErrorLabel = new hideErrorLabel(hideErrorLabel);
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
		/// An image index of -1 leaves the item without an image.
		/// </summary>
		public void addAnzeigeItem(object oId, String sNr, String sBez, String sAnz, Color clr, String sSystem) {
			addAnzeigeItem(oId, sNr, sBez, sAnz, clr, -1, sSystem);
		}

		/// <summary>
		/// The Tag holds {sSystem, oId} and later reaches Home as MyEventArgs.oValue. The two empty
		/// subitems fill the action columns, so SubItems[3] and [4] exist when lvAnzeige_MouseClick
		/// places the buttons.
		/// </summary>
		public void addAnzeigeItem(object oId, String sNr, String sBez, String sAnz, Color clr, int imageidx, String sSystem) {
			ListViewItem lvi = new ListViewItem();
			lvi.ForeColor = clr;
			ListViewItem.ListViewSubItem lvsi = null;

			lvi.Text = sNr;
			lvi.Tag = new object[]{ sSystem, oId };
			if (imageidx > -1)
				lvi.ImageIndex = imageidx;

			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Text = sBez;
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

			addAnzeigeItem(lvi);
		}

		public void addAnzeigeItem(ListViewItem lvi) {
			lvAnzeige.Items.Add(lvi);
		}

		private void btnAktualisieren_Click(object sender, EventArgs e) {
			MyEventArgs myea = new MyEventArgs();
			myea.eventid = this.eventid;
			home.fillEventFunction(sender, myea);
		}

		private void lvAnzeige_MouseClick(object sender, MouseEventArgs e) {
			// A click outside any row or cell returns early and leaves the buttons where they
			// were.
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
				lvsi = htInfo.Item.SubItems[3];
				// Subitem bounds are relative to the list, so the list's Left and Top are added.
				// With the list at 0,32 and unscrolled widths 80+275+85, the first action cell
				// starts at x 440, so the button goes to x 444 and 32 pixels lower.
				left = lvsi.Bounds.Left + 4;

				btnAktion1.SetBounds(left + lvAnzeige.Left,
					lvsi.Bounds.Top + lvAnzeige.Top,
					iWidth,
					lvsi.Bounds.Height + 2);
				btnAktion1.Tag = htInfo.Item.Tag;
				btnAktion1.Show();
			}
			if (!bHideButton2) {
				iWidth = btnAktion2.Width;
				lvsi = htInfo.Item.SubItems[4];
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
		/// The heading docks to the top, refresh and error label to the bottom, and the list fills
		/// the rest; the action buttons start hidden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeListItem2));
			this.btnAktualisieren = new System.Windows.Forms.Button();
			this.labelUeberschrift = new System.Windows.Forms.Label();
			this.btnAktion1 = new System.Windows.Forms.Button();
			this.btnAktion2 = new System.Windows.Forms.Button();
			this.lvAnzeige = new System.Windows.Forms.ListView();
			this.colNr = new System.Windows.Forms.ColumnHeader();
			this.colBez = new System.Windows.Forms.ColumnHeader();
			this.colWert = new System.Windows.Forms.ColumnHeader();
			this.colAktion1 = new System.Windows.Forms.ColumnHeader();
			this.colAktion2 = new System.Windows.Forms.ColumnHeader();
			this.labelError = new System.Windows.Forms.Label();
			this.janusSuperTip1 = new Janus.Windows.Common.JanusSuperTip(this.components);
			this.SuspendLayout();
			// 
			// btnAktualisieren
			// 
			this.btnAktualisieren.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnAktualisieren.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAktualisieren.Location = new System.Drawing.Point(0, 166);
			this.btnAktualisieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnAktualisieren.Name = "btnAktualisieren";
			this.btnAktualisieren.Size = new System.Drawing.Size(536, 29);
			this.btnAktualisieren.TabIndex = 4;
			this.btnAktualisieren.Text = "Aktualisieren";
			this.btnAktualisieren.UseVisualStyleBackColor = true;
			this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
			// 
			// labelUeberschrift
			// 
			this.labelUeberschrift.BackColor = System.Drawing.Color.Transparent;
			this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUeberschrift.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold);
			this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(59)))), ((int)(((byte)(114)))));
			this.labelUeberschrift.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelUeberschrift.Location = new System.Drawing.Point(0, 0);
			this.labelUeberschrift.Name = "labelUeberschrift";
			this.labelUeberschrift.Size = new System.Drawing.Size(536, 32);
			this.labelUeberschrift.TabIndex = 3;
			this.labelUeberschrift.Text = "...";
			this.labelUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAktion1
			// 
			this.btnAktion1.Image = ((System.Drawing.Image)(resources.GetObject("btnAktion1.Image")));
			this.btnAktion1.Location = new System.Drawing.Point(441, 33);
			this.btnAktion1.Name = "btnAktion1";
			this.btnAktion1.Size = new System.Drawing.Size(27, 22);
			this.btnAktion1.TabIndex = 6;
			this.btnAktion1.UseVisualStyleBackColor = true;
			this.btnAktion1.Visible = false;
			this.btnAktion1.Click += new System.EventHandler(this.btnAktion1_Click);
			// 
			// btnAktion2
			// 
			this.btnAktion2.Image = ((System.Drawing.Image)(resources.GetObject("btnAktion2.Image")));
			this.btnAktion2.Location = new System.Drawing.Point(471, 33);
			this.btnAktion2.Name = "btnAktion2";
			this.btnAktion2.Size = new System.Drawing.Size(27, 22);
			this.btnAktion2.TabIndex = 7;
			this.btnAktion2.UseVisualStyleBackColor = true;
			this.btnAktion2.Visible = false;
			this.btnAktion2.Click += new System.EventHandler(this.btnAktion2_Click);
			// 
			// lvAnzeige
			// 
			this.lvAnzeige.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNr,
            this.colBez,
            this.colWert,
            this.colAktion1,
            this.colAktion2});
			this.lvAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAnzeige.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.lvAnzeige.FullRowSelect = true;
			this.lvAnzeige.GridLines = true;
			this.lvAnzeige.HideSelection = false;
			this.lvAnzeige.Location = new System.Drawing.Point(0, 32);
			this.lvAnzeige.Name = "lvAnzeige";
			this.lvAnzeige.Size = new System.Drawing.Size(536, 134);
			this.lvAnzeige.TabIndex = 8;
			this.lvAnzeige.UseCompatibleStateImageBehavior = false;
			this.lvAnzeige.View = System.Windows.Forms.View.Details;
			this.lvAnzeige.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvAnzeige_MouseClick);
			// 
			// colNr
			// 
			this.colNr.Text = "";
			this.colNr.Width = 80;
			// 
			// colBez
			// 
			this.colBez.Text = "";
			this.colBez.Width = 275;
			// 
			// colWert
			// 
			this.colWert.Text = "";
			this.colWert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colWert.Width = 85;
			// 
			// colAktion1
			// 
			this.colAktion1.Text = "";
			this.colAktion1.Width = 30;
			// 
			// colAktion2
			// 
			this.colAktion2.Text = "";
			this.colAktion2.Width = 30;
			// 
			// labelError
			// 
			this.labelError.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelError.Font = new System.Drawing.Font("Arial", 9.75F);
			this.labelError.ForeColor = System.Drawing.Color.Red;
			this.labelError.Location = new System.Drawing.Point(0, 125);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(536, 41);
			this.labelError.TabIndex = 9;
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
			// HomeListItem2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.btnAktion2);
			this.Controls.Add(this.btnAktion1);
			this.Controls.Add(this.lvAnzeige);
			this.Controls.Add(this.btnAktualisieren);
			this.Controls.Add(this.labelUeberschrift);
			this.Name = "HomeListItem2";
			this.Size = new System.Drawing.Size(536, 195);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
