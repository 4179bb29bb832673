/*
 * Shows in a window how one occupancy record changed over time. The constructor builds the
 * controls, keeps the database handle and fills the list at once. The fill reads the current
 * record and then the history snapshots, newest first. Each neighbouring pair of states is
 * compared field by field, and each differing field adds one list row with the snapshot time, a
 * field label, both values and the user name stored with that snapshot. A panel saying that no
 * changes were recorded covers the list until at least one history row is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.TimeLine;
namespace myAccomodation
{
	/// <summary>
	/// Read-only dialog: nothing is written back to the database, and the list is filled only once,
	/// from the constructor.
	/// </summary>
	public class BelegungHistorie : Form
	{
		/// <summary>
		/// Database handle passed to every bean and query used while filling the list.
		/// </summary>
		private database m_db;
		/// <summary>
		/// Container disposed in Dispose when it is not null.
		/// </summary>
		private IContainer components;
		private ListView lvHistorie;
		private ColumnHeader colDatumZeit;
		private ColumnHeader colFeld;
		/// <summary>
		/// The list's columns are added in the order date, field, colInhaltNachher,
		/// colInhaltVorher, user, so the fourth sub-item goes under "vorheriger Inhalt" even though
		/// this field is declared first.
		/// </summary>
		private ColumnHeader colInhaltVorher;
		private ColumnHeader colInhaltNachher;
		private ColumnHeader coluser;
		/// <summary>
		/// Starts visible and is hidden only when the history query returns rows, so an empty
		/// history keeps the message in view.
		/// </summary>
		private Panel panelKeineAenderungen;
		private Label label1;
		/// <summary>
		/// InitializeComponent must run first, because fillHistorie writes into lvHistorie,
		/// panelKeineAenderungen and the form title, which are created there.
		/// </summary>
		public BelegungHistorie(database db, int belegungid)
		{
			InitializeComponent();
			m_db = db;
			fillHistorie( belegungid);

		}
		/// <summary>
		/// Walks from newest to oldest. For example, with snapshots at 10:00 and 09:00, pass one
		/// compares the current record with the 10:00 snapshot and stamps its rows 10:00. Pass two
		/// compares the 10:00 snapshot with the 09:00 one and stamps its rows 09:00.
		/// </summary>
		private void fillHistorie(int belegungid)
		{
			// Reused for every row and cell built below. Each row gets new instances before it is
			// added.
			ListViewItem lvItem = null;
			ListViewItem.ListViewSubItem lvitemSubItem = null;

			BelegungenBean bbBean = new BelegungenBean( m_db);
			BuchungenBean buBean = new BuchungenBean( m_db);
			BuchungposBean bpBean = new BuchungposBean( m_db);
			MandantenBean mBean = new MandantenBean( m_db, null);
			LeistungBean lBean = new LeistungBean( m_db);
			LeistungseinheitBean lesBean = new LeistungseinheitBean( m_db);
			ChannelsBean channelsBean = new ChannelsBean( m_db);

			BelegungenStruct bs1 = null;
			// bs2 is a single object refilled on every pass. At the end of each pass bs1 becomes a
			// clone of it, so bs1 keeps the previous state while bs2 is overwritten by the next
			// row.
			BelegungenStruct bs2  = new BelegungenStruct ();
			// Used only to find the booking for the title. If this yields null or an empty list,
			// the title keeps its default, no history is read and the panel stays visible.
			List<BuchungposStruct> positions  = bpBean.getBuchungposFromBelegungid( belegungid);
			if (positions!=null && positions.Count>0)
			{
				// Only the first position's Buchungid is used, so all positions are treated as
				// belonging to the same booking.
				BuchungenStruct buchung  = buBean.getBuchung( positions[0].Buchungid);
				Text  = string.Format( "Bisherige Belegungsplan-Änderungen der Buchung {0} / {1}", buchung.Id, buchung.getGastname( m_db));
				bool first = true;
				// Snapshots are sorted by histat descending, so each later row is an older state
				// than the one before it.
				FormDataHandler fdh  = new FormDataHandler( m_db.dtrSelectSQL( string.Format( @"select histat,histuser,mandantid,leistungid,leistungseinheitid,von,bis,info,buchungskanal,status,reservierung,externalid,gruppeid,reservierungbis from belegungenHistorie where id={0} order by histat desc", belegungid )));
				// When check() returns false, the method ends without touching the list or the
				// panel.
				if (fdh.check())
				{
					this.panelKeineAenderungen.Visible = false;
					// The body runs once before next() is first called, so the row that check()
					// accepted is processed too.
					do
					{
						// The stored current record is loaded only on the first pass and serves as
						// the newest state for comparison with the newest snapshot.
						if (first)
						{
							bs1  = bbBean.getBelegung( belegungid);
							first = false;
						}
						// Every compared field of bs2 is assigned on each pass, so no value is
						// left over from the previous snapshot.
						bs2.Mandantid = (int)fdh.get("mandantid");
						bs2.Leistungid = (int)fdh.get("leistungid");
						bs2.Leistungseinheitid = (int)fdh.get("leistungseinheitid");
						bs2.Von = (DateTime)fdh.get("von");
						bs2.Bis = (DateTime)fdh.get("bis");
						bs2.Info = (string)fdh.get("info");
						bs2.Buchungskanal = (int)fdh.get("buchungskanal");
						bs2.Status = (int)fdh.get("status");
						bs2.Reservierung = (int)fdh.get("reservierung");
						bs2.Externalid = (string)fdh.get("externalid");
						bs2.GruppeId = (int)fdh.get("gruppeid");
						bs2.ReservierungBis = (DateTime)fdh.get("reservierungbis");
						// wann
						DateTime histat = (DateTime)fdh.get("histat");
						int user = (int)fdh.get("histuser");
						// Looked up once per snapshot and shared by all rows produced from it.
						string username =  UserInfo.getUsername( m_db, user);
						// Every block below builds the same five cells in column order: timestamp,
						// field label, the bs1 value (the newer state), the bs2 value (the
						// snapshot), and the user name.
						if (bs1.Mandantid != bs2.Mandantid)
						{
							lvItem = new ListViewItem();
							// Short date plus long time, so several changes on the same day can
							// still be told apart by time.
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Mandant";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							// Both sides are shown by name, resolved from their ids through mBean,
							// not as raw ids.
							lvitemSubItem.Text  = mBean.getMandant(bs1.Mandantid).Name;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = mBean.getMandant(bs2.Mandantid).Name;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						if (bs1.Leistungid != bs2.Leistungid)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Leistung";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = lBean.getLeistung(bs1.Leistungid).Bezeichnung;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = lBean.getLeistung(bs2.Leistungid).Bezeichnung;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						if (bs1.Leistungseinheitid != bs2.Leistungseinheitid)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Zimmer Nummer";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							// The room unit's Nummer is shown for both ids, not the ids
							// themselves.
							lvitemSubItem.Text  = lesBean.getEinheit(bs1.Leistungseinheitid).Nummer;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = lesBean.getEinheit(bs2.Leistungseinheitid).Nummer;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// DateTime.Equals compares the full value including time, but only the
						// date is displayed. A time-only difference therefore gives a row whose
						// two dates look the same.
						if (bs1.Von.Equals( bs2.Von)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Anreisedatum";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Von.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Von.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						if (bs1.Bis.Equals( bs2.Bis)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Abreisedatum";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Bis.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Bis.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// string.Equals compares ordinally, so a change only in letter case also
						// produces a row.
						if (bs1.Info.Equals( bs2.Info)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Gast bzw. Infotext";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Info);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Info);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// Channel ids are shown through their Bezeichnung from channelsBean.
						if (bs1.Buchungskanal.Equals( bs2.Buchungskanal)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Buchungskanal";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = channelsBean.get (bs1.Buchungskanal).Bezeichnung;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = channelsBean.get (bs2.Buchungskanal).Bezeichnung;
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						};
						// Status is shown as its raw number on both sides.
						if (bs1.Status.Equals( bs2.Status)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Status der Belegung";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Status);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Status);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						};
						// Only the value 1 is shown as "Reserviert". Every other value, for
						// example 0, is shown as "Fest gebucht".
						if (bs1.Reservierung.Equals( bs2.Reservierung)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Reservierung/Fest-Buchung";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Reservierung == 1 ? "Reserviert" : "Fest gebucht");
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Reservierung == 1? "Reserviert" : "Fest gebucht");
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// As with the arrival and departure dates, the comparison includes the
						// time while only the date is displayed.
						if (bs1.ReservierungBis.Equals( bs2.ReservierungBis)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Reservierung bis Datum";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.ReservierungBis.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.ReservierungBis.ToShortDateString());
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// Both external ids are shown as stored strings.
						if (bs1.Externalid.Equals( bs2.Externalid)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text  = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Externe Buchungsid";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.Externalid);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.Externalid);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// Group ids are shown as raw numbers.
						if (bs1.GruppeId.Equals( bs2.GruppeId)==false)
						{
							lvItem = new ListViewItem();
							lvItem.Text = String.Format("{0} {1}", histat.ToShortDateString(), histat.ToLongTimeString());
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text = "Gruppe-Id";
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs1.GruppeId);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = String.Format("{0}", bs2.GruppeId);
							lvItem.SubItems.Add(lvitemSubItem);
							lvitemSubItem = new ListViewItem.ListViewSubItem();
							lvitemSubItem.Text  = username;
							lvItem.SubItems.Add(lvitemSubItem);

							this.lvHistorie.Items.Add(lvItem);
						}
						// copy record
						bs1 = bs2.clone();
					}
					while (fdh.next());
				}

			}
		}
		/// <summary>
		/// Releases the components container, if one was created, before the base form disposes its
		/// own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing);
		}
		/// <summary>
		/// The panel is added to Controls before the list. Earlier-added controls sit on top in the
		/// z-order, so the message covers the docked list until fillHistorie hides it.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvHistorie = new System.Windows.Forms.ListView();
			this.colDatumZeit = new System.Windows.Forms.ColumnHeader();
			this.colFeld = new System.Windows.Forms.ColumnHeader();
			this.colInhaltNachher = new System.Windows.Forms.ColumnHeader();
			this.colInhaltVorher = new System.Windows.Forms.ColumnHeader();
			this.coluser = new System.Windows.Forms.ColumnHeader();
			this.panelKeineAenderungen = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelKeineAenderungen.SuspendLayout();
			this.SuspendLayout();
			this.lvHistorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{this.colDatumZeit, this.colFeld, this.colInhaltNachher, this.colInhaltVorher, this.coluser});
			this.lvHistorie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvHistorie.Font = new System.Drawing.Font("Segoe UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lvHistorie.FullRowSelect = true;
			this.lvHistorie.GridLines = true;
			this.lvHistorie.HideSelection = false;
			this.lvHistorie.Location = new System.Drawing.Point(0, 0);
			this.lvHistorie.Name = "lvHistorie";
			this.lvHistorie.Size = new System.Drawing.Size(1004, 547);
			this.lvHistorie.TabIndex = 0;
			this.lvHistorie.UseCompatibleStateImageBehavior = false;
			this.lvHistorie.View = System.Windows.Forms.View.Details;
			this.colDatumZeit.Text = "Datum/Zeit";
			this.colDatumZeit.Width = 150;
			this.colFeld.Text = "was wurde geändert";
			this.colFeld.Width = 200;
			this.colInhaltNachher.Text = "geändert in";
			this.colInhaltNachher.Width = 250;
			this.colInhaltVorher.Text = "vorheriger Inhalt";
			this.colInhaltVorher.Width = 250;
			this.coluser.Text = "geändert von";
			this.coluser.Width = 120;
			this.panelKeineAenderungen.Controls.Add(this.label1);
			this.panelKeineAenderungen.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.panelKeineAenderungen.Location = new System.Drawing.Point(136, 87);
			this.panelKeineAenderungen.Name = "panelKeineAenderungen";
			this.panelKeineAenderungen.Size = new System.Drawing.Size(698, 99);
			this.panelKeineAenderungen.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(16, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(652, 37);
			this.label1.TabIndex = 0;
			this.label1.Text = "Bisher wurden noch keine Änderungen aufgezeichnet!";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 17.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1004, 547);
			this.Controls.Add(this.panelKeineAenderungen);
			this.Controls.Add(this.lvHistorie);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "BelegungHistorie";
			this.Text = "Belegungsverlauf der Buchung";
			this.panelKeineAenderungen.ResumeLayout(false);
			this.panelKeineAenderungen.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
