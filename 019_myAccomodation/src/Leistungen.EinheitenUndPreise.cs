/*
 * Event handlers of the Leistungen form that edit the units of the selected service, open price
 * dialogs and place edit controls over the season list. The service chosen in tscbLeistungAuswahl
 * drives everything: changing it reloads the mask, the unit list, the price and condition controls
 * and the list of stay lengths. fillEinheiten reads units with a raw select into lvEinheiten and
 * keeps each row id in the item's Tag. Selecting an item loads the unit through m_leb into the
 * mask and stores its id in tbEinheitNummer.Tag, which btnSpeichern_Click then uses as the update
 * key. Price handlers pass the service id, a clicked cell's tag and the stay length to the modal
 * PreisDetails dialog, and reload prices once it closes.
 */
using System;
using Janus.Windows.GridEX;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class Leistungen : Form
    {
		/// <summary>
		/// The cast assumes the combo holds ComboValue items and has a selection; each fill call
		/// below reads the current combo state again, so all views end up showing the same service.
		/// </summary>
		private void tscbLeistungAuswahl_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboValue cv = (ComboValue)tscbLeistungAuswahl.ComboBox.SelectedItem;
			LeistungStruct ls = m_lb.getLeistung(cv.Value);

			fillMask(ls);
			fillEinheiten();
			fillPreiseControls();
			fillKonditionControls();

			if(Util.isUebLeistungOnId(m_db,ls.Id))
				fillAufenthaltsdauer(); // fill all possible aufenthaltsdauern
			else
				fillAufenthaltsdauerLeistung(); // fill the aufenthaltsdauern specified in the leistung tab
		}

		/// <summary>
		/// fillStruct builds the struct from the mask, and the change time and user are set here.
		/// On success the service combo is refilled so that edited names appear; on failure the
		/// bean's last error is shown and the combo is left as it was.
		/// </summary>
		private void btnBasisSpeichern_Click(object sender, EventArgs e)
		{
			LeistungStruct ls = fillStruct();

			ls.Lastchange = DateTime.Now;
			ls.Lastchangeuserid = m_f.m_userinfo.Id;

			if (m_lb.save(ls))
			{
				fillLeistungAuswahl();
			}
			else
			{
				MessageBox.Show(m_lb.getLastError());
			}
		}

		/// <summary>
		/// Writes the unit mask into table leistungseinheit. When no service is selected only a
		/// message is shown; when m_lb.getLeistung returns null nothing happens.
		/// </summary>
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			if (tscbLeistungAuswahl.ComboBox.SelectedItem != null)
			{
				ComboValue cv = (ComboValue)tscbLeistungAuswahl.ComboBox.SelectedItem;
				LeistungStruct ls = m_lb.getLeistung(cv.Value);

				if (ls != null)
				{
					dbfield[] arrField; keytype[] arrKey;

					// A meter number already in use only triggers a warning and the save goes on.
					// lenr is compared with the unit number in the mask: meter "A7" already on
					// unit "12" while editing unit "12" gives no warning, while on unit "15" it
					// does.
					if(tbZaehlerNr.Text.Length>0)
					{
						string lenr = m_leb.existsZaehlerNr(tbZaehlerNr.Text);
						// check if Zaehlernr already exists in another Leistungseinheit, ask the user for reuse
						if (lenr.Length>0 && !lenr.Equals(tbEinheitNummer.Text))
                        {
                            MessageBox.Show(string.Format("Achtung, die Zählernummer {0} wurde auch bereits bei Leistungseinheit {1} vergeben!", tbZaehlerNr.Text, lenr),
                                "Doppelete ZählerNr Vergabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}

					// The 14 fields pair column names with values by index, so a new column needs
					// a larger array and both its name and its value set at the same index.
					arrField = new dbfield[14];
					arrField[0] = new dbfield();
					arrField[1] = new dbfield();
					arrField[2] = new dbfield();
					arrField[3] = new dbfield();
					arrField[4] = new dbfield();
					arrField[5] = new dbfield();
					arrField[6] = new dbfield();
					arrField[7] = new dbfield();
					arrField[8] = new dbfield();
                    arrField[9] = new dbfield();
                    arrField[10] = new dbfield();
                    arrField[11] = new dbfield();
                    arrField[12] = new dbfield();
                    arrField[13] = new dbfield();

					arrField[0].setFieldname("leistungid");
					arrField[1].setFieldname("nummer");
					arrField[2].setFieldname("bezeichnung");
					arrField[3].setFieldname("beschreibung");
					arrField[4].setFieldname("etage");
					arrField[5].setFieldname("lastchange");
					arrField[6].setFieldname("lastchangeuserid");
					arrField[7].setFieldname("status");
					arrField[8].setFieldname("zaehlernr");
                    arrField[9].setFieldname("xcoord");
                    arrField[10].setFieldname("ycoord");
                    arrField[11].setFieldname("laenge");
                    arrField[12].setFieldname("breite");
                    arrField[13].setFieldname("tporder");

					arrField[0].setValue(ls.Id);
					arrField[1].setValue(tbEinheitNummer.Text);
					arrField[2].setValue(tbEinheitBezeichnung.Text);
					arrField[3].setValue(tbEinheitBeschreibung.Text);
					arrField[4].setValue(tbEinheitEtage.Text);
					arrField[5].setValue(DateTime.Now);
					arrField[6].setValue(m_f.m_userinfo.Id);
					// Status is written as valid on every save, whatever it was before.
					arrField[7].setValue(Constants.STATUS_GUELTIG);
					arrField[8].setValue(tbZaehlerNr.Text);
					// An empty coordinate or size box is stored as 0. Non-empty text goes through
					// int.Parse or double.Parse in the current culture's number format, which
					// throws FormatException for text such as "12a".
					if(tbKarteKoordX.Text.Length>0)
						arrField[9].setValue(int.Parse(tbKarteKoordX.Text));
					else
						arrField[9].setValue(0);
					if(tbKarteKoordY.Text.Length>0)
						arrField[10].setValue(int.Parse(tbKarteKoordY.Text));
					else
						arrField[10].setValue(0);
					if(tbLaenge.Text.Length>0)
						arrField[11].setValue(double.Parse(tbLaenge.Text));
					else
						arrField[11].setValue(0);
					if(tbBreite.Text.Length>0)
						arrField[12].setValue(double.Parse(tbBreite.Text));
					else
						arrField[12].setValue(0);
					// tporder is stored as the raw text of tbSortierung, with no parsing.
					arrField[13].setValue(tbSortierung.Text);

                    // Two key slots: matching by id uses slot 0 only, while matching by number
                    // uses slot 0 for the number and slot 1 for the service id.
                    arrKey = new keytype[2];
					arrKey[0] = new keytype();

					// A unit loaded from the list carries its id in the Tag, and the row is
					// matched by id. If the Tag is null or not positive, the row is matched by
					// unit number within the selected service, so a unit of another service is
					// never taken over.
					if (tbEinheitNummer.Tag != null && (int)tbEinheitNummer.Tag>0)
					{
						arrKey[0].setKeyField("id");
                        arrKey[0].setKeyValue(string.Format("{0}",(int)tbEinheitNummer.Tag));
					}
					else
					{
						arrKey[0].setKeyField("nummer");
						arrKey[0].setKeyValue(tbEinheitNummer.Text);
						arrKey[1] = new keytype("leistungid", string.Format("{0}", ls.Id));
					}

					// On failure the database error is shown; the unit list is reloaded either
					// way.
					if (!m_db.update("leistungseinheit", arrField, arrKey))
						MessageBox.Show(m_db.getLastError());

					fillEinheiten();
				}
			}
			else
			{
				MessageBox.Show("Bitte eine Leistung selektieren!");
			}
		}

		/// <summary>
		/// Rebuilds lvEinheiten for the selected service, listing only rows whose status equals
		/// Constants.STATUS_GUELTIG. In the format call {0} is the service id and {1} the status,
		/// even though the status comes first in the SQL text. A service must be selected, because
		/// the selected item is cast without a check.
		/// </summary>
		private void fillEinheiten()
		{
            lvEinheiten.Items.Clear();
			string st = string.Format("select * from leistungseinheit where status={1} and leistungid = {0}",
				((ComboValue)tscbLeistungAuswahl.ComboBox.SelectedItem).Value,Constants.STATUS_GUELTIG);

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(st));

			// The loop body runs before fdh.next(), so the row that is current after check() is
			// listed first; if check() fails, the list stays empty.
			if (fdh.check())
			{
				ListViewItem lvi = null;
				ListViewItem.ListViewSubItem ls = null;

				do
				{
					lvi = new ListViewItem();
					lvi.Text = string.Format("{0}", fdh.get("nummer"));
					// The row id goes into the Tag; lvEinheiten_SelectedIndexChanged and
					// tsbtnDeleteEinheit_Click cast it back to int.
					lvi.Tag = (int)fdh.get("id");

					// Subitems are added in column order: tporder, DCOstatus, etage, bezeichnung,
					// beschreibung, laenge, breite, zaehlernr. They must match the columns of
					// lvEinheiten, after the number in the item text.
					ls = new ListViewItem.ListViewSubItem();
					ls.Text = (string)fdh.get("tporder");
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					ls.Text = (string)fdh.get("DCOstatus");
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					ls.Text = string.Format("{0}", fdh.get("etage"));
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					ls.Text = string.Format("{0}", fdh.get("bezeichnung"));
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					ls.Text = string.Format("{0}", fdh.get("beschreibung"));
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					// A length or width of 0 or less leaves the cell empty, and a positive value
					// shows two decimals, e.g. 12.5 becomes "12.50". The unboxing cast needs the
					// column to come back as a double.
					if ((double)fdh.get("laenge") > 0)
						ls.Text = string.Format("{0:0.00}", fdh.get("laenge"));
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					if ((double)fdh.get("breite") > 0)
						ls.Text = string.Format("{0:0.00}", fdh.get("breite"));
					lvi.SubItems.Add(ls);

					ls = new ListViewItem.ListViewSubItem();
					ls.Text = string.Format("{0:0.00}", fdh.get("zaehlernr"));
					lvi.SubItems.Add(ls);

					lvEinheiten.Items.Add(lvi);
				} while (fdh.next());
			}
		}

		/// <summary>
		/// Loads the first selected unit into the mask. When nothing is selected the mask is not
		/// touched and keeps the last unit shown.
		/// </summary>
		private void lvEinheiten_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvEinheiten.SelectedIndices.Count > 0 &&
				lvEinheiten.SelectedIndices[0] != -1)
			{
				LeistungseinheitStruct le = m_leb.getEinheit((int)lvEinheiten.Items[lvEinheiten.SelectedIndices[0]].Tag);

				fillEinheitMask(le);
			}
		}

		/// <summary>
		/// Copies a unit into the edit controls. tbEinheitNummer.Tag receives les.Id, and
		/// btnSpeichern_Click uses it to choose between matching by id and matching by number.
		/// </summary>
		private void fillEinheitMask(LeistungseinheitStruct les)
		{
			tbEinheitEtage.Text = les.Etage;
			tbEinheitBezeichnung.Text = les.Bezeichnung;
			tbEinheitNummer.Text = les.Nummer;
			tbEinheitNummer.Tag = les.Id;
			tbEinheitBeschreibung.Text = les.Beschreibung;
			tbZaehlerNr.Text = les.ZaehlerNr;
			tbKarteKoordX.Text = string.Format("{0}", les.XCoord);
			tbKarteKoordY.Text = string.Format("{0}", les.YCoord);
			// Same rule as the list: a length or width of 0 or less shows an empty box, and saving
			// turns an empty box back into 0.
			if(les.Laenge>0)
				tbLaenge.Text = string.Format("{0:0.00}", les.Laenge);
			else
				tbLaenge.Text = "";
			if(les.Breite>0)
				tbBreite.Text = string.Format("{0:0.00}", les.Breite);
			else
				tbBreite.Text = "";

			// The map marker moves only when map use is on and the map window bu exists and has
			// not been disposed.
			if (bUseKarte)
			{
				if (bu != null && !bu.IsDisposed)
				{
					bu.setPosition(les.XCoord, les.YCoord);
				}
			}

			tbSortierung.Text = les.TPOrder;
			// A DCO date before Util.getMinDate() counts as unset: the picker shows the minimum
			// date and all three status radios are cleared. Otherwise the status code selects one
			// radio: "C" checks rbSauber, "D" checks rbSchmutzig and "O" checks rbOutOfOrder; an
			// empty or other code clears all three.
			if(les.DCOAt>=Util.getMinDate())
			{
				dtpDCOat.Value = les.DCOAt;
				if (les.DCOStatus.Length > 0)
				{
					switch (les.DCOStatus)
					{
						case "C":
							rbSauber.Checked = true ;
							rbSchmutzig.Checked = false ;
							rbOutOfOrder.Checked = false;
							break;

						case "D":
							rbSauber.Checked = false ;
							rbSchmutzig.Checked = true;
							rbOutOfOrder.Checked = false;
							break;

						case "O":
							rbSauber.Checked = false ;
							rbSchmutzig.Checked = false;
							rbOutOfOrder.Checked = true;
							break;

						default:
							rbSauber.Checked = false ;
							rbSchmutzig.Checked = false;
							rbOutOfOrder.Checked = false;
							break;
					}
				}
				else
				{
					rbSauber.Checked = false ;
					rbSchmutzig.Checked = false;
					rbOutOfOrder.Checked = false;
				}
			}
			else
			{
				dtpDCOat.Value = Util.getMinDate();
				rbSauber.Checked = false ;
				rbSchmutzig.Checked = false;
				rbOutOfOrder.Checked = false;
			}
		}

		/// <summary>
		/// Loads a fresh LeistungseinheitStruct into the mask, so that struct's Id becomes the Tag
		/// that btnSpeichern_Click later inspects.
		/// </summary>
		private void tsbtnNeuEinheit_Click(object sender, EventArgs e)
		{
			fillEinheitMask(new LeistungseinheitStruct());
		}

		/// <summary>
		/// Opens PreisDetails to add a price. When the combos are empty the service defaults to 0
		/// and the stay length to 1, and 0 is passed where the double-click handlers pass a cell
		/// tag. ShowDialog blocks, so the prices reload only after the dialog closes.
		/// </summary>
		private void btnPreisAnlegen_Click(object sender, EventArgs e)
		{
			int lv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
                lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,0,du);
			pd.setPreisProNacht();
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// This and the next two combo handlers reload prices only while bLoading is false, so
		/// filling the combos in code doesn't reload the prices once for each change.
		/// </summary>
		private void cbJahrAuswahl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!bLoading)
				fillPreiseControls();
		}

		private void cbPreisgruppe_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!bLoading)
				fillPreiseControls();
		}

		private void cbAufenthaltsdauer_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!bLoading)
				fillPreiseControls();
		}
		
		/// <summary>
		/// Passes the Tag of the subitem under the mouse, or 0 if it has none; a cell with Tag 17
		/// opens PreisDetails(m_f, m_db, lv, 17, du). The other eleven month handlers differ only
		/// in the list view they test.
		/// </summary>
		private void lvJanuar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvJanuar.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvJanuar.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// Same steps as the January handler, applied to lvFebruar.
		/// </summary>
		private void lvFebruar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvFebruar.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvFebruar.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvMaerz_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvMaerz.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvMaerz.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvApril_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvApril.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvApril.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// Same steps as the January handler, applied to lvMai; the prices reload after the dialog
		/// closes.
		/// </summary>
		private void lvMai_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvMai.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvMai.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvJuni_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvJuni.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvJuni.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvJuli_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvJuli.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvJuli.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvAugust_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvAugust.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvAugust.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// Same steps as the January handler, applied to lvSeptember.
		/// </summary>
		private void lvSeptember_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvSeptember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvSeptember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvOktober_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvOktober.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvOktober.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		private void lvNovember_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvNovember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvNovember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// Same steps as the January handler, applied to lvDezember.
		/// </summary>
		private void lvDezember_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int lv=0;
			int dv=0;
			int du=1;

			if(tscbLeistungAuswahl.SelectedItem!=null)
				lv = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
			if(lvDezember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag!=null)
				dv = (int)lvDezember.HitTest(e.Location).Item.GetSubItemAt(e.X,e.Y).Tag;
			if(cbAufenthaltsdauer.SelectedItem!=null)
				du = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;

			PreisDetails pd = new PreisDetails(m_f,m_db,lv,dv,du);
			pd.ShowDialog();

			fillPreiseControls();
		}

		/// <summary>
		/// Deletes every price for the selected stay length, price group, service and client. Only
		/// the service combo is checked here, yet the SQL below casts all four selections.
		/// </summary>
		private void btnPreiseLoeschen_Click(object sender, EventArgs e)
		{
			if(tscbLeistungAuswahl.SelectedItem==null)
				return;
			// Button2 (No) is the default, so pressing Enter cancels the deletion.
			if(MessageBox.Show("Achtung, dieser Vorgang löscht alle Preise für die selektierte Aufenthaltsdauer und Preisgruppe in der selektierten Leistung! Der Vorgang kann nicht rückgängig gemacht werden! Wirklich fortfahren?",
				"Frage",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
			{
				// Details are deleted first. Their subquery finds the price ids through preise, so
				// the parent rows must still exist at this point. The other three combos, including the
				// client selection on the main form, need a selection too.
				string st = string.Format("delete from preisdetails where preisid in (select id from preise where anznaechte = {0} and preisgruppeid = {1} and leistungid = {2} and mandantid = {3})",
					((ComboValue)cbAufenthaltsdauer.SelectedItem).Value,((ComboValue)cbPreisgruppe.SelectedItem).Value,
					((ComboValue)tscbLeistungAuswahl.SelectedItem).Value,((ComboValue)m_f.tscbMandanten.SelectedItem).Value);

				// The result of execute is not checked; the second delete and the reload run
				// anyway.
				m_db.execute(st);

				st = string.Format("delete from preise where anznaechte = {0} and preisgruppeid = {1} and leistungid = {2} and mandantid = {3}",
					((ComboValue)cbAufenthaltsdauer.SelectedItem).Value,((ComboValue)cbPreisgruppe.SelectedItem).Value,
					((ComboValue)tscbLeistungAuswahl.SelectedItem).Value,((ComboValue)m_f.tscbMandanten.SelectedItem).Value);

				m_db.execute(st);

				fillPreiseControls();
			}
		}

		/// <summary>
		/// Deletes the single selected unit only when BelegungenBean returns no future bookings for
		/// its id; a non-empty result blocks the delete with a message. Here Yes is the default
		/// button.
		/// </summary>
		private void tsbtnDeleteEinheit_Click(object sender, EventArgs e)
		{
			if(lvEinheiten.SelectedItems.Count==1 && (MessageBox.Show("Leistungseinheit wirklich löschen?",
				"Frage",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes))
			{
				BelegungenBean bb = new BelegungenBean(m_db);

				if (bb.checkExistingLeistungeinheitenInFuture((int)lvEinheiten.SelectedItems[0].Tag).Count>0)
				{
					MessageBox.Show("Leistungseinheit kann nicht gelöscht werden, da noch Belegungen vorhanden sind!", 
						"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
				else
				{
					if(m_leb.delete((int)lvEinheiten.SelectedItems[0].Tag))
					{
						// if deletion went ok, remove the item in the listview
						lvEinheiten.Items.RemoveAt(lvEinheiten.SelectedItems[0].Index);
					}
				}
			}
		}

		/// <summary>
		/// Puts a "&lt;Neu&gt;" placeholder at the top with Tag 0 and three empty, named subitems.
		/// If the top row is already "&lt;Neu&gt;", another click adds nothing, so at most one
		/// placeholder sits at the top.
		/// </summary>
		private void tsbtnNeuSaison_Click(object sender, EventArgs e)
		{
			if(lvSaisonen.Items.Count<=0 || !lvSaisonen.Items[0].Text.Equals("<Neu>"))
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Name = "0";
				lvi.Tag = 0;
				lvi.Text = "<Neu>";

				ListViewItem.ListViewSubItem lvs = new ListViewItem.ListViewSubItem();
				lvs.Name = "1";
				lvs.Text = "";
				lvi.SubItems.Add(lvs);

				lvs = new ListViewItem.ListViewSubItem();
				lvs.Name = "2";
				lvs.Text = "";
				lvi.SubItems.Add(lvs);

				lvs = new ListViewItem.ListViewSubItem();
				lvs.Name = "3";
				lvs.Text = "";
				lvi.SubItems.Add(lvs);

				lvSaisonen.Items.Insert(0,lvi);
			}
		}

		/// <summary>
		/// Works like the season placeholder, but only while lvZeitraeume is enabled, and it adds
		/// four empty subitems to match that list's columns.
		/// </summary>
		private void tsbtnZeitraumNeu_Click(object sender, EventArgs e)
		{
			if(lvZeitraeume.Enabled)
			{
				if(lvZeitraeume.Items.Count<=0 || !lvZeitraeume.Items[0].Text.Equals("<Neu>"))
				{
					ListViewItem lvi = new ListViewItem();
					lvi.Name = "0";
					lvi.Tag = 0;
					lvi.Text = "<Neu>";

					ListViewItem.ListViewSubItem lvs = new ListViewItem.ListViewSubItem();
					lvs.Name = "1";
					lvs.Text = "";
					lvi.SubItems.Add(lvs);

					lvs = new ListViewItem.ListViewSubItem();
					lvs.Name = "2";
					lvs.Text = "";
					lvi.SubItems.Add(lvs);

					lvs = new ListViewItem.ListViewSubItem();
					lvs.Name = "3";
					lvs.Text = "";
					lvi.SubItems.Add(lvs);

					lvs = new ListViewItem.ListViewSubItem();
					lvs.Name = "4";
					lvs.Text = "";
					lvi.SubItems.Add(lvs);

					lvZeitraeume.Items.Insert(0,lvi);
				}
			}
		}

		/// <summary>
		/// Hides the editor controls that lvSaisonen_MouseDoubleClick places over the season list.
		/// </summary>
		private void hideSaisonFields()
		{
			tbSaisonBezeichnung.Visible = false;
			btnSaveSaison.Visible = false;
			btnDeleteSaison.Visible = false;
		}

		private void hideSaisonzeitraumFields()
		{
			dtpVonZeitraum.Visible = false;
			dtpBisZeitraum.Visible = false;
			btnSaveZeitraum.Visible = false;
			btnDeleteZeitraum.Visible = false;
		}

		/// <summary>
		/// Places the edit controls over the double-clicked row: the text box over column 0, the
		/// save button over column 1, and the delete button over column 2 only if the row's Tag is
		/// not null. Subitem bounds are relative to the list, so the list's Left and Top are added;
		/// with the list at Left 10 and the subitem at 0, the box lands at x = 0 + 2 + 10 = 12.
		/// </summary>
		private void lvSaisonen_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo info = lvSaisonen.HitTest(e.X,e.Y);

			if(info.Item==null)
				return;

			if(info.SubItem==null)
				return;

			int x=0;
			int w=0;
			ListViewItem.ListViewSubItem lvs;

			// Keeps the row being edited so it is still known after this handler returns.
			lviCurrentSaisonItem = info.Item;

			w = tbSaisonBezeichnung.Width;

			lvs = info.Item.SubItems[0];

			x = lvs.Bounds.Left+2;
			tbSaisonBezeichnung.SetBounds(x+lvSaisonen.Left,lvs.Bounds.Top+lvSaisonen.Top,w,lvs.Bounds.Height);
			tbSaisonBezeichnung.Text = lvs.Text;

			// The box's Tag comes from the first subitem's Tag, not from the item's Tag, and falls
			// back to 0.
			if(lvs.Tag!=null)
				tbSaisonBezeichnung.Tag = (int)lvs.Tag;
			else
				tbSaisonBezeichnung.Tag = 0;

			tbSaisonBezeichnung.Show();
			tbSaisonBezeichnung.Focus();

			// The save button keeps its own width but takes the row height plus 2, offset 4 pixels
			// into column 1.
			w = btnSaveSaison.Width;
			lvs = info.Item.SubItems[1];

			x = lvs.Bounds.Left+4;
			btnSaveSaison.SetBounds(x+lvSaisonen.Left,lvs.Bounds.Top+lvSaisonen.Top,w,lvs.Bounds.Height+2);
			btnSaveSaison.Show();

			if(info.Item.Tag!=null)
			{
				w = btnDeleteSaison.Width;
				lvs = info.Item.SubItems[2];

				x = lvs.Bounds.Left+4;
				btnDeleteSaison.SetBounds(x+lvSaisonen.Left,lvs.Bounds.Top+lvSaisonen.Top,w,lvs.Bounds.Height+2);
				btnDeleteSaison.Show();
			}
		}
    }
}
