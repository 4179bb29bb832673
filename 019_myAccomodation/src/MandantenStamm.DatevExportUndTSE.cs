/*
 * Drives three editing areas of the client master form and one external login. In the group list
 * and the konten4export list, a double click lays edit controls over the clicked row. Their Tag
 * carries the row id, and 0 means a new row. The save, delete and clear handlers read that Tag
 * back, act on it and then hide the controls again. The TSE handlers look up a TSEHandler in
 * listTTD, keyed by the serial number shown in labelUSBSerNr. After each device call, workOnStatus
 * works out again which TSE controls are enabled. Saving the DRATATRA login deletes all its
 * mappings and reloads the mapping lists.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using CleverReachClient;
using Janus.Windows.GridEX;

namespace myAccomodation
{
	public partial class MandantenStamm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Puts tbCRGruppeBez over subitem 1 and btnCRAktionSave over subitem 3 of the clicked row.
		/// Subitem bounds are relative to the list, so the list's Left and Top are added to place
		/// the control in the shared parent. Example: a subitem at Left 120 in a list at Left 10
		/// puts the control at 134 (120 + 4 + 10).
		/// </summary>
		private void lvCleverReachGruppen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo info = lvCleverReachGruppen.HitTest(e.X, e.Y);
			// Clicks on empty space or outside a subitem do nothing.
			if (info.Item == null)
				return;
			if (info.SubItem == null)
				return;
			int width  = 0;
			int left   = 0;
			ListViewItem.ListViewSubItem item = null;
			width  = tbCRGruppeBez.Width;
			item   = info.Item.SubItems[1];
			left   = item.Bounds.Left + 4;
			tbCRGruppeBez.SetBounds(left + lvCleverReachGruppen.Left, item.Bounds.Top + lvCleverReachGruppen.Top, width, item.Bounds.Height + 2);
			tbCRGruppeBez.Text = item.Text;
			// A row without a Tag gets 0 here. Save later reads 0 as "create" rather than
			// "change".
			tbCRGruppeBez.Tag = info.Item.Tag != null ? (int) info.Item.Tag : 0;
			tbCRGruppeBez.Show();
			width  = btnCRAktionSave.Width;
			item   = info.Item.SubItems[3];
			left   = item.Bounds.Left + 4;
			btnCRAktionSave.SetBounds( left + lvCleverReachGruppen.Left, item.Bounds.Top + lvCleverReachGruppen.Top, width, item.Bounds.Height + 2);
			btnCRAktionSave.Show();
			// Delete and clear are offered only for rows whose Tag is set, that is, groups that
			// already have an id.
			if (info.Item.Tag != null)
			{
				width  = btnCRAktionDelete.Width;
				item   = info.Item.SubItems[4];
				left   = item.Bounds.Left + 4;
				btnCRAktionDelete.SetBounds( left + lvCleverReachGruppen.Left, item.Bounds.Top + lvCleverReachGruppen.Top, width, item.Bounds.Height + 2);
				btnCRAktionDelete.Show();
				width  = btnCRAktionLeeren.Width;
				item   = info.Item.SubItems[5];
				left   = item.Bounds.Left + 4;
				btnCRAktionLeeren.SetBounds( left + lvCleverReachGruppen.Left, item.Bounds.Top + lvCleverReachGruppen.Top, width, item.Bounds.Height + 2);
				btnCRAktionLeeren.Show();
			}
		}

		/// <summary>
		/// Sends the group name only when tbCRKdNr holds an integer and neither user nor password
		/// is blank. A non-numeric customer number throws FormatException, which is swallowed, so
		/// nothing is sent.
		/// </summary>
		private void btnCRAktionSave_Click(object sender, System.EventArgs e)
		{
			int id = 0;
			try
			{
				id = int.Parse( tbCRKdNr.Text);
				if ( tbCRUser.Text.Trim().Length > 0
					&& tbCRPwd.Text.Trim().Length > 0)
				{
					// A positive id changes the existing group. Otherwise a new group is created
					// under the typed name.
					if ((int) tbCRGruppeBez.Tag > 0)
                        ApiHandler.GruppeAendern( id, tbCRUser.Text, tbCRPwd.Text, (int) tbCRGruppeBez.Tag, tbCRGruppeBez.Text, lvCleverReachGruppen, tsCRStatus );
					else
                        ApiHandler.GruppeAnlegen( id, tbCRUser.Text, tbCRPwd.Text, tbCRGruppeBez.Text, lvCleverReachGruppen, tsCRStatus);
				}
			}
			catch (FormatException)
			{
			}
			// Runs whether or not the API was called, so the overlay closes even when input was
			// incomplete.
			hideCRFields();
		}

		private void hideCRFields()
		{
			tbCRGruppeBez.Visible = false;
			btnCRAktionSave.Visible = false;
			btnCRAktionDelete.Visible = false;
			btnCRAktionLeeren.Visible = false;
		}

		/// <summary>
		/// The confirmation defaults to No (Button2). When the user answers No, or the Tag is not a
		/// positive id, the overlay stays visible.
		/// </summary>
		private void btnCRAktionDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Soll die Gruppe wirklich gelöscht werden?",
				"Frage", 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if ( tbCRGruppeBez.Tag != null && (int) tbCRGruppeBez.Tag > 0)
				{
					int id = 0;
					try
					{
						// Same customer-number and credential checks as saving. A bad number skips
						// the API call silently.
						id = int.Parse( tbCRKdNr.Text);
						if ( tbCRUser.Text.Trim().Length > 0
							&& tbCRPwd.Text.Trim().Length > 0)
						{
                            ApiHandler.GruppeLoeschen( id, tbCRUser.Text, tbCRPwd.Text, (int) tbCRGruppeBez.Tag, lvCleverReachGruppen, tsCRStatus );
						}
					}
					catch (FormatException)
					{
					}
					hideCRFields();
				}
			}
		}

		/// <summary>
		/// Empties the group rather than removing it. It uses the same confirmation, id check and
		/// credential check as the delete handler.
		/// </summary>
		private void btnGruppeAusleeren_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Sollen wirklich alle Einträge in dieser Gruppe gelöscht werden?",
				"Frage", 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if ( tbCRGruppeBez.Tag != null && (int) tbCRGruppeBez.Tag > 0)
				{
					int id = 0;
					try
					{
						id = int.Parse( tbCRKdNr.Text);
						if ( tbCRUser.Text.Trim().Length > 0
							&& tbCRPwd.Text.Trim().Length > 0)
						{
                            ApiHandler.GruppeLeeren( id, tbCRUser.Text, tbCRPwd.Text, (int) tbCRGruppeBez.Tag, lvCleverReachGruppen, tsCRStatus );
						}
					}
					catch (FormatException)
					{
					}
					hideCRFields();
				}
			}
		}

		/// <summary>
		/// Builds a placeholder row, with "&lt;Id&gt;" as the text, Tag 0 and nine empty subitems
		/// named "1" to "9". It inserts the row at the top and opens it for editing. The Tag of 0
		/// travels through tbDEBezeichnung.Tag into the Id that the save handler stores.
		/// </summary>
		private void tsbtnDatevExportNeu_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = new ListViewItem();
			item.Name = "0";
			item.Tag = (int) 0;
			item.Text = "<Id>";
			ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "1";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "2";
			subitem.Text = "";
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "3";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "4";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "5";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "6";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "7";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "8";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			subitem = new ListViewItem.ListViewSubItem();
			subitem.Name = "9";
			subitem.Text = "";
			subitem.Tag = (int) 0;
			item.SubItems.Add(subitem);
			// Items.Insert returns the inserted item. Its subitems now have real bounds, which
			// editKonten4export needs to place the controls.
			editKonten4export(lvKonten4export.Items.Insert(0, item));
		}

		/// <summary>
		/// Checks in order: a client is loaded, an internal account is chosen, the tax rate is a
		/// number, and the external account is an integer. The first failure shows a message and
		/// returns, leaving the overlay open with its input intact.
		/// </summary>
		private void btnDESave_Click(object sender, System.EventArgs e)
		{
			if (m_dCurrentMandantId == 0)
			{
				MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			if (cbDEKontoIntern.SelectedItem == null)
			{
				MessageBox.Show("Bitte ein Konto (intern) auswählen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			Konten4ExportBean tBean = new Konten4ExportBean(m_db);
			Konten4ExportStruct tStruct = new Konten4ExportStruct();
			// The id comes from the row opened in editKonten4export: 0 for a new row, the database
			// id for a stored one.
			tStruct.Id = (int) tbDEBezeichnung.Tag;
			tStruct.MandantId = m_dCurrentMandantId;
			tStruct.Bezeichnung = tbDEBezeichnung.Text;
			try
			{
				// Double.Parse uses the current culture. Under a German culture, "19,5" gives
				// 19.5.
				tStruct.Steuersatz = Double.Parse(tbDESteuersatz.Text);
			}
			catch (FormatException)
			{
				MessageBox.Show("Es wurde ein fehlerhafter Steuersatz angegeben!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			tStruct.KontoIntern = ((ComboValue) cbDEKontoIntern.SelectedItem).Value;
			try
			{
				tStruct.KontoExtern = int.Parse(tbDEKontoExtern.Text);
			}
			catch (FormatException)
			{
				MessageBox.Show("Es wurde ein fehlerhaftes Konto (extern) angegeben!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// The id is passed again as the second argument. After saving, the fields are cleared,
			// the overlay hidden and the list reloaded, so a new row shows its stored id.
			tBean.save(tStruct, (int) tbDEBezeichnung.Tag);
			tbDEBezeichnung.Text = "";
			tbDESteuersatz.Text = "";
			tbDEKontoExtern.Text = "";
			cbDEKontoIntern.SelectedIndex = -1;
			setInvisibleDatevExport();
			FillDatevExport();
		}

		/// <summary>
		/// Deletes only rows with a positive id. The confirmation here defaults to Yes (Button1),
		/// unlike the group dialogs. The list is refreshed only when execute reports success.
		/// </summary>
		private void btnDEDelete_Click(object sender, System.EventArgs e)
		{
			if (m_dCurrentMandantId == 0)
			{
				MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			int id = (int) tbDEBezeichnung.Tag;
			if (id > 0)
			{
				if (MessageBox.Show("Wirklich löschen?", "Frage", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					string tstr = String.Format("delete from konten4export where id = {0}",
						id);
					if (m_db.execute(tstr))
					{
						setInvisibleDatevExport();
						FillDatevExport();
					}
				}
			}
		}

		/// <summary>
		/// Places the name, tax rate, internal account, external account, save and delete controls
		/// over subitems 1 to 6 of the row. Input fields are shifted 2 pixels and buttons 4 pixels,
		/// with 2 pixels of extra height. The row's Tag is copied into tbDEBezeichnung.Tag, which
		/// the save and delete handlers read as the id.
		/// </summary>
		private void editKonten4export(ListViewItem item)
		{
			int				width = 0;
			int				left  = 0;
			ListViewItem.ListViewSubItem	i = null;
			width         = tbDEBezeichnung.Width;
			i             = item.SubItems[1];
			left          = i.Bounds.Left + 2;
			tbDEBezeichnung.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height);
			tbDEBezeichnung.Text = i.Text;
			tbDEBezeichnung.Tag = (int) item.Tag;
			tbDEBezeichnung.Show();
			tbDEBezeichnung.Focus();
			width         = tbDESteuersatz.Width;
			i             = item.SubItems[2];
			left          = i.Bounds.Left + 2;
			tbDESteuersatz.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height);
			tbDESteuersatz.Text = item.SubItems[2].Text;
			tbDESteuersatz.Show();
			width         = cbDEKontoIntern.Width;
			i             = item.SubItems[3];
			left          = i.Bounds.Left + 2;
			cbDEKontoIntern.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height);
			// The internal-account column holds the account number as text, and it selects the
			// matching combo entry. For an empty or non-numeric column the combo keeps its current
			// selection.
			if (item.SubItems[3].Text.Length > 0)
			{
				try
				{
					Util.selectComboBoxValue(cbDEKontoIntern, int.Parse(item.SubItems[3].Text));
				}
				catch (FormatException)
				{
				}
			}
			cbDEKontoIntern.Show();
			width         = tbDEKontoExtern.Width;
			i             = item.SubItems[4];
			left          = i.Bounds.Left + 2;
			tbDEKontoExtern.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height);
			tbDEKontoExtern.Text = item.SubItems[4].Text;
			tbDEKontoExtern.Show();
			width         = btnDESave.Width;
			i             = item.SubItems[5];
			left          = i.Bounds.Left + 4;
			btnDESave.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height + 2);
			btnDESave.Show();
			// Rows from FillDatevExport and from the new-row button always carry an int Tag, so
			// the delete button is placed for every row. For a new row, the delete handler does
			// nothing because its id is 0.
			if (item.Tag != null)
			{
				width         = btnDEDelete.Width;
				i             = item.SubItems[6];
				left          = i.Bounds.Left + 4;
				btnDEDelete.SetBounds(left + lvKonten4export.Left, i.Bounds.Top + lvKonten4export.Top, width, i.Bounds.Height + 2);
				btnDEDelete.Show();
			}
		}

		/// <summary>
		/// Hides every konten4export edit control. The save and delete handlers call this before
		/// reloading the list.
		/// </summary>
		private void setInvisibleDatevExport()
		{
			btnDEDelete.Visible   = false;
			btnDESave.Visible     = false;
			tbDEBezeichnung.Visible   = false;
			tbDEKontoExtern.Visible   = false;
			tbDESteuersatz.Visible   = false;
			cbDEKontoIntern.Visible   = false;
		}

		/// <summary>
		/// Rebuilds the list from the konten4export rows of the current client, ordered by id.
		/// Column 0 is the id, then name, tax rate, internal account and external account. Two
		/// empty subitems follow as slots for the save and delete buttons. The do-while reads the
		/// current row before calling next(), so check() alone decides whether any row is shown.
		/// </summary>
		private void FillDatevExport()
		{
			lvKonten4export.Items.Clear();
			ListViewItem item       = null;
			ListViewItem.ListViewSubItem	subitem = null;
			string sql = String.Format("select * from konten4export where mandantid = {0} order by id asc", m_dCurrentMandantId);
			FormDataHandler	fdh;
			fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
			if (fdh.check() == true)
			{
				do {
					item    = new ListViewItem();
					item.Text = String.Format("{0}", (int) fdh.get("id"));
					item.Tag  = (int) fdh.get("id");
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = (string) fdh.get("bezeichnung");
					item.Tag  = (int) fdh.get("id");
					item.SubItems.Add(subitem);
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = String.Format("{0}", (double) fdh.get("steuersatz"));
					item.SubItems.Add(subitem);
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = String.Format("{0}", (int) fdh.get("kontointern"));
					item.SubItems.Add(subitem);
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = String.Format("{0}", (int) fdh.get("kontoextern"));
					item.SubItems.Add(subitem);
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = "";
					item.SubItems.Add(subitem);
					subitem = new ListViewItem.ListViewSubItem();
					subitem.Text = "";
					item.SubItems.Add(subitem);
					lvKonten4export.Items.Add(item);
				} while(fdh.next() == true);
			}
		}

		/// <summary>
		/// Only a hit on a subitem of an existing row opens the editor.
		/// </summary>
		private void lvKonten4export_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo info = lvKonten4export.HitTest(e.X, e.Y);
			if (info.Item == null)
				return;
			if (info.SubItem == null)
				return;
			editKonten4export(info.Item);
		}


		/// <summary>
		/// Does nothing unless m_f.m_bTSEServer is set or when the selected client key is "Neu".
		/// Otherwise the key is parsed as the client id.
		/// </summary>
		private void FillTSE()
		{
			if (!m_f.m_bTSEServer)
				return;
			groupBoxTSEUebernahme.Visible = false;
			if (bbMandanten.SelectedItem.Key.Equals("Neu") == true)
				return;
			TSESettingsStruct tss = m_tseSettBean.getOnMandantId(Int32.Parse(bbMandanten.SelectedItem.Key));
			if (tss != null)
			{
				// A stored drive of "0" counts as "no device set up". Any other value is read as a
				// drive letter.
				tbLaufwerkbuchstabe.Text = String.Format("{0}", tss.Laufwerk);
				if (tbLaufwerkbuchstabe.Text.Equals("0") == false)
				{
					// Reads the serial number of the drive, such as "E:", and compares it with the
					// stored one. Stored PINs and credentials are loaded only when the two match.
					labelUSBSerNr.Text = Util.getUSBSerialNr(tbLaufwerkbuchstabe.Text + ":");
					if (labelUSBSerNr.Text.Equals(tss.USBSerNr) == true)
					{
						// here we go
						tbClient.Text = tss.ClientId;
						tbTimePIN.Text = tss.TimePIN;
						tbAdminPIN.Text = tss.AdminPIN;
						tbAdminPUK.Text = tss.AdminPUK;
						tbCredential.Text = tss.Credential;
						tbLaufwerkbuchstabe.Text = tss.Laufwerk;
						tbIPPort.Text = String.Format("{0}", tss.IPPort);
						labelEingerichtet.Text = "TSE-Stick eingerichtet am: " + tss.AbDatum.ToShortDateString() + " " + tss.AbDatum.ToLongTimeString();
						labelEingerichtet.ForeColor = System.Drawing.Color.Green;
					}
					else
					{
						// On a mismatch, only a message is shown and the TSE fields keep their
						// previous content.
						MessageBox.Show(String.Format("Laufwerksbuchstabe stimmt mit Seriennummer nicht überein, SN {0} muss Laufwerk {1} sein!", tss.USBSerNr, tss.Laufwerk),
							"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					labelEingerichtet.Text = "Zum TSE-Stick existiert noch keine Setup-Einstellung!";
					labelEingerichtet.ForeColor = System.Drawing.Color.Red;
					// Unless "no TSE" is checked, every stored TSE setting is listed by ClientId,
					// with its Id as the value, so btnOK can copy one to this client.
					if (cbKeinTSEVerwenden.Checked == false)
					{
						cbTSEKonfigUebernahme.Items.Clear();
						groupBoxTSEUebernahme.Visible = true;
						foreach (TSESettingsStruct toTss in m_tseSettBean.getAll())
						{
							cbTSEKonfigUebernahme.Items.Add(new ComboValue(String.Format("{0}",
								toTss.ClientId), toTss.Id));
						}
					}
				}
			}
			else
			{
				labelEingerichtet.Text = "Zum TSE-Stick existiert noch keine Setup-Einstellung!";
				labelEingerichtet.ForeColor = System.Drawing.Color.Red;
				if (cbKeinTSEVerwenden.Checked == false)
				{
					cbTSEKonfigUebernahme.Items.Clear();
					groupBoxTSEUebernahme.Visible = true;
					foreach (TSESettingsStruct toTss in m_tseSettBean.getAll())
					{
						cbTSEKonfigUebernahme.Items.Add(new ComboValue(String.Format("{0}",
							toTss.ClientId), toTss.Id));
					}
				}
			}
		}

		/// <summary>
		/// Needs a handler for the shown serial number and all five fields filled in. Order:
		/// initialise, pass the PINs, PUK and credential, set the time, then run doSetup. Only
		/// after a successful setup are the values stored and FillTSE called to reload them. Any
		/// exception ends in a single error message.
		/// </summary>
		private void btnSetupStarten_Click(object sender, System.EventArgs e)
		{
			try
			{
				TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
				if (t != null)
				{
					if (tbClient.Text.Length > 0
						&& tbTimePIN.Text.Length > 0
						&& tbAdminPIN.Text.Length > 0
						&& tbAdminPUK.Text.Length > 0
						&& tbCredential.Text.Length > 0)
					{
						doInit();
						this.labelMeldung.Text = "Setup wird durchgeführt, bitte warten...";
						this.labelMeldung.Refresh();
						t.setAdminPIN(this.tbAdminPIN.Text);
						t.setAdminPUK(this.tbAdminPUK.Text);
						t.setCredential(this.tbCredential.Text);
						t.setTimePIN(this.tbTimePIN.Text);
						t.setTime();
						if (t.doSetup())
						{
							this.labelMeldung.Text = t.getLastError();
							doInit();
							// find returns 0 when no settings exist for this client and serial
							// number. In that case a new record with Id 0 is built; otherwise the
							// stored record is updated.
							int id = m_tseSettBean.find(Int32.Parse(bbMandanten.SelectedItem.Key), labelUSBSerNr.Text);
							TSESettingsStruct tss = null;
							if (id == 0)
							{
								tss = new TSESettingsStruct();
								tss.Id = 0;
								tss.USBSerNr = labelUSBSerNr.Text;
								tss.MandantId = Int32.Parse(bbMandanten.SelectedItem.Key);
							}
							else
							{
								tss = m_tseSettBean.get(id);
							}
							tss.Credential = tbCredential.Text;
							tss.AbDatum = DateTime.Now;
							tss.AdminPIN = tbAdminPIN.Text;
							tss.AdminPUK = tbAdminPUK.Text;
							tss.ClientId = tbClient.Text;
							tss.TimePIN = tbTimePIN.Text;
							tss.Laufwerk = tbLaufwerkbuchstabe.Text;
							try
							{
								tss.IPPort = Int32.Parse(tbIPPort.Text);
							}
							catch (FormatException)
							{
								// A non-numeric port falls back to 2011.
								tss.IPPort = 2011;
							}
							m_tseSettBean.save(tss);
							FillTSE();
							MessageBox.Show("Setup wurde durchgeführt!", "Erfolg", 
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}
						else
						{
							this.labelMeldung.Text = t.getLastError();
							MessageBox.Show("Fehler beim Setup: " + labelMeldung.Text, "Fehler",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
					else
					{
						MessageBox.Show("Es wurden nicht alle erforderlichen Daten eingegeben!", "Fehler", 
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Fehler bei der Objekterstellung!", "Fehler", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			catch (Exception t)
			{
				MessageBox.Show("Fehler: " + t.Message, "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnInit_Click(object sender, System.EventArgs e)
		{
			doInit();
		}

		/// <summary>
		/// Skipped when no handlers are registered. On a successful doInit, workOnStatus runs both
		/// before and after setting the time, so the controls that depend on a valid time reflect
		/// the outcome of setTime.
		/// </summary>
		private void doInit()
		{
			try
			{
				if (listTTD.Count > 0)
				{
					TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
					if (t != null)
					{
						if (t.doInit(tbClient.Text) == true)
						{
							workOnStatus();
							if (t.setTime())
							{
								labelMeldung.Text = t.getLastError() + " - OK - Zeit gesetzt";
							}
							else
							{
								labelMeldung.Text = t.getLastError() + " - OK - Fehler bei Zeit setzen";
							}
							workOnStatus( );
						}
						else
						{
							// The last error is shown twice: in a message box and, prefixed with
							// "FEHLER: ", in labelMeldung.
							MessageBox.Show(t.getLastError());
							labelMeldung.Text = "FEHLER: " + t.getLastError();
						}
					}
				}
			}
			catch (Exception t)
			{
				MessageBox.Show("Fehler: " + t.Message, "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// First locks the PIN, PUK and credential fields and the after-init panel. It then unlocks
		/// controls by device state: not inited, only setup and those fields; inited, writable and
		/// not initialized, the same. Otherwise the self test is enabled only while the device is
		/// inactive, and time setting only while it is writable and active. Transactions need
		/// writable, active and a valid time.
		/// </summary>
		private void workOnStatus()
		{
			tbAdminPIN.Enabled = false;
			tbAdminPUK.Enabled = false;
			tbCredential.Enabled = false;
			pnAfterInit.Enabled = false;
			pnManagement.Enabled = true;
			if (listTTD.Count > 0)
			{
				TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
				if (t.bInited == true)
				{
					btnZeitSetzen.Enabled = true;
					btnSetupStarten.Enabled = false;
				}
				else
				{
					btnZeitSetzen.Enabled = false;
					btnSetupStarten.Enabled = true;
					tbAdminPIN.Enabled = true;
					tbAdminPUK.Enabled = true;
					tbCredential.Enabled = true;
					return;
				}
				// A read-only device skips the initialization check and goes straight to the final
				// enable rules. Setting the time stays disabled for it.
				if (t.isReadOnly == true)
				{
					btnZeitSetzen.Enabled = false;
				}
				else
				{
					if (t.isInitialized() == false)
					{
						btnSetupStarten.Enabled = true;
						tbAdminPIN.Enabled = true;
						tbAdminPUK.Enabled = true;
						tbCredential.Enabled = true;
						return;
					}
				}
				btnSelfTest.Enabled = !t.isActive();
				btnZeitSetzen.Enabled = !t.isReadOnly && t.isActive();
				bool allowTransactions = !t.isReadOnly && t.isActive() && t.hasValidTime();
				pnTransactions.Enabled = allowTransactions;
				pnAfterInit.Enabled = true;
			}
		}

		/// <summary>
		/// Each device button below runs a single operation and then calls workOnStatus, because
		/// that operation can change the state the controls depend on.
		/// </summary>
		private void btnSelfTest_Click(object sender, System.EventArgs e)
		{
			TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
			if (t != null)
			{
				t.doSelfTest();
				workOnStatus();
			}
		}

		private void btnZeitSetzen_Click(object sender, System.EventArgs e)
		{
			TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
			if (t != null)
			{
				t.setTime();
				labelMeldung.Text = t.getLastError();
				workOnStatus();
			}
		}

		/// <summary>
		/// The time is set before the transaction starts. The label then shows the last error and
		/// the duration reported by getTransactionTime in milliseconds.
		/// </summary>
		private void btnStartTransaktion_Click(object sender, System.EventArgs e)
		{
			TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
			if (t != null)
			{
				t.setTime();
				t.startTransaction("Test");
				labelMeldung.Text = t.getLastError() + " Transaktionszeit: " 
					+ String.Format("{0} ms", t.getTransactionTime());
				workOnStatus();
			}
		}

		private void btnTransaktionBeenden_Click(object sender, System.EventArgs e)
		{
			TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
			if (t != null)
			{
				t.finishTransaction("Test");
				labelMeldung.Text = t.getLastError() + " Transaktionszeit: " 
					+ String.Format("{0} ms", t.getTransactionTime());
				workOnStatus();
			}
		}

		private void btnFactoryDefault_Click(object sender, System.EventArgs e)
		{
			TSEHandler t = (TSEHandler) listTTD[labelUSBSerNr.Text];
			if (t != null)
			{
				t.doFactoryReset();
				labelMeldung.Text = t.getLastError();
				workOnStatus();
			}
			else
			{
				MessageBox.Show("TSE nicht zugreifbar!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The whole TSE panel follows the checkbox: checked disables it, unchecked enables it.
		/// </summary>
		private void cbKeinTSEVerwenden_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbKeinTSEVerwenden.Checked == true)
			{
				this.panelTSE.Enabled = false;
			}
			else
			{
				this.panelTSE.Enabled = true;
			}
		}

		/// <summary>
		/// Stores NoTSE as 1 when panelTSE is disabled and 0 otherwise, reading the panel state
		/// that CheckedChanged sets. Nothing is stored while no client is loaded.
		/// </summary>
		private void cbKeinTSEVerwenden_Click(object sender, System.EventArgs e)
		{
			if (m_dCurrentMandantId > 0)
			{
				MandantenStruct tOld = m_bean.getMandant(m_dCurrentMandantId);
				tOld.NoTSE = (this.panelTSE.Enabled == false ? 1 : 0);
				m_bean.save(tOld);
			}
		}

		/// <summary>
		/// Copies the chosen stored settings to the current client. It sets Id to 0, as the setup
		/// handler does for a record not yet stored, and sets MandantId to the current client.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.cbTSEKonfigUebernahme.SelectedItem != null)
			{
				TSESettingsStruct tOld = m_tseSettBean.get(((ComboValue) this.cbTSEKonfigUebernahme.SelectedItem).Value);
				if (tOld != null)
				{
					tOld.Id = 0;
					tOld.MandantId = m_dCurrentMandantId;
					m_tseSettBean.save(tOld);
				}
			}
		}

		/// <summary>
		/// Reads the serial number again whenever the drive letter changes, appending ":" to form
		/// the drive name. An empty box leaves the label unchanged.
		/// </summary>
		private void tbLaufwerkbuchstabe_TextChanged(object sender, System.EventArgs e)
		{
			if (tbLaufwerkbuchstabe.Text.Length > 0)
			{
				this.labelUSBSerNr.Text = Util.getUSBSerialNr(tbLaufwerkbuchstabe.Text+":");
			}
		}

		/// <summary>
		/// The button is disabled while saving and enabled again in finally, even after an error. A
		/// non-numeric client key throws FormatException, which is swallowed without a message. Any
		/// other exception is shown in full.
		/// </summary>
		private void btnDRATATRASaveZugangsdaten_Click(object sender, System.EventArgs e)
		{
			btnDRATATRASaveZugangsdaten.Enabled = false;
			try
			{
				// Updates the existing login of the client, or starts a new one with Id 0 when
				// none is stored.
				OtaLoginDRATATRAStruct tOld = m_otaLoginDRATATRA.getOtaLoginOnMandantid(Int32.Parse(bbMandanten.SelectedItem.Key));
				if (tOld == null)
				{
					tOld = new OtaLoginDRATATRAStruct();
					tOld.Id = 0;
				}
				tOld.AgentDutyCode = tbDRATATRAAgentDutyCode.Text;
				tOld.AgentSine = tbDRATATRAAgentSine.Text;
				tOld.HotelCode = tbDRATATRAHotelcode.Text;
				tOld.MandantId = Int32.Parse(bbMandanten.SelectedItem.Key);
				tOld.RequestorID = tbDRATATRARequestorId.Text;
				tOld.RequestorName = tbDRATATRARequestorName.Text;
				tOld.RequestorPassword = tbDRATATRARequestorPwd.Text;
				tOld.Lastchange = DateTime.Now;
				tOld.Lastchangeuserid = m_f.m_userinfo.Id;
				tOld.Status = 0;
				// Every stored DRATATRA mapping is deleted after each login save, so the mappings must
				// be entered again.
				m_otaLoginDRATATRA.save(tOld);
				// Zuordnungen löschen
				foreach (OtaMappingStruct toms in m_otaMapping.getList("DRATATRA"))
				{
					m_otaMapping.delete(toms.Id);
				}
				// Reset der DRATATRA-Zuordnung
				loadDRATATRAMappingEntries();
				// The loaders rebuild their lists from the service, using the credentials now in
				// the text boxes.
				loadDRATATRAMappingServiceEntries();
				loadDRATATRAMappingLogiesEntries();
			}
			catch (FormatException)
			{
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				btnDRATATRASaveZugangsdaten.Enabled = true;
			}
		}

		/// <summary>
		/// Queries the service with the credentials in the text boxes, not the stored ones, passing
		/// 10000 as the second argument. It adds one row per category, with text such as
		/// "Doppelzimmer (DZ)" from Bezeichnung and RoomID, and the category struct as Tag. Every
		/// row gets four subitems: the linked service name, the maximum count and two empty slots.
		/// </summary>
		private void loadDRATATRAMappingEntries()
		{
			lvDRATATRAMapping.Items.Clear();
			OTAHNS.OtaDRATATRAInterface tDRATATRA = new OTAHNS.OtaDRATATRAInterface(new OTAHNS.OtaDRATATRALoginStruct()
			{
				AgentDutyCode = tbDRATATRAAgentDutyCode.Text,
				AgentSine = tbDRATATRAAgentSine.Text,
				HotelCode = tbDRATATRAHotelcode.Text,
				RequestorID = tbDRATATRARequestorId.Text,
				RequestorName = tbDRATATRARequestorName.Text,
				RequestorPassword = tbDRATATRARequestorPwd.Text}, 10000);
			foreach (OTAHNS.OtaDRATATRALeistungenStruct tls in tDRATATRA.getKategorien())
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = String.Format("{0} ({1})", tls.Bezeichnung, tls.RoomID);
				lvi.Tag = tls;
				// Mappings are looked up by the "DRATATRA" key and the category's RoomID. With no
				// mapping, both data columns stay empty.
				OtaMappingStruct tms = m_otaMapping.getMapping("DRATATRA", tls.RoomID);
				ListViewItem.ListViewSubItem si;
				if (tms != null)
				{
					si = new ListViewItem.ListViewSubItem();
					LeistungStruct lStruct = m_leistungen.getLeistung(tms.Leistungid);
					si.Tag = tms.Id;
					// The mapping id is kept in subitem 1's Tag only when the linked service still
					// exists. Otherwise a fresh, untagged empty subitem takes its place, while the
					// maximum count is still shown.
					if (lStruct != null)
					{
						si.Text = lStruct.Bezeichnung;
						lvi.SubItems.Add(si);
					}
					else
					{
						si = new ListViewItem.ListViewSubItem();
						si.Text = "";
						lvi.SubItems.Add(si);
					}
					si = new ListViewItem.ListViewSubItem();
					si.Text = String.Format("{0}", tms.Maxanzahl);
					lvi.SubItems.Add(si);
				}
				else
				{
					si = new ListViewItem.ListViewSubItem();
					si.Text = "";
					lvi.SubItems.Add(si);
					si = new ListViewItem.ListViewSubItem();
					si.Text = "";
					lvi.SubItems.Add(si);
				}
				si = new ListViewItem.ListViewSubItem();
				si.Text = "";
				lvi.SubItems.Add(si);
				si = new ListViewItem.ListViewSubItem();
				si.Text = "";
				lvi.SubItems.Add(si);
				lvDRATATRAMapping.Items.Add(lvi);
			}
		}
    }
}
