/*
 * Edits a client's master-data lists on this form: service items, feature entries, deposit
 * agreements and hotel IDs, plus the overview graphic. Double-clicking a row, or adding a blank
 * row at the top, lays the editor controls over that row's cells and copies the row id into the
 * Tag of the first editor. Save and delete handlers later read the id back from that Tag. Save
 * builds a struct from the editors and hands it with the id to a bean, then hides the editors and
 * refills the list. Most saves first require m_dCurrentMandantId to be nonzero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DatabaseHandling;
using Janus.Windows.GridEX;

namespace myAccomodation
{
	public partial class MandantenStamm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves the service row being edited, using the id that the double-click handler stored in
		/// tbSLKuerzel.Tag. Every input falls back to a default except the account, which is
		/// required.
		/// </summary>
		private void btnSLSave_Click(object sender, System.EventArgs e)
		{
			// Zero means no client is loaded, so a row could not be tied to one; the method stops
			// before touching the database.
			if (m_dCurrentMandantId == 0)
			{
				MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);
				return;
			}
			ServiceleistungenBean slb = new ServiceleistungenBean(m_db);
			ServiceleistungenStruct sls = new ServiceleistungenStruct();
			sls.MandantId = m_dCurrentMandantId;
			sls.Kuerzel = tbSLKuerzel.Text;
			sls.Bezeichnung = tbSLBezeichnung.Text;
			sls.Lastchange = DateTime.Now;
			sls.LastchangeUser = m_f.m_userinfo.Id;
			sls.Status = 0;
			sls.Standard = cbSLStd.Checked ? 1 : 0;

			// Double.Parse uses the current culture's number format; empty or non-numeric text
			// throws FormatException, and the price is then stored as 0.
			try
			{
				sls.Preis = Double.Parse(tbSLPreis.Text);
			}
			catch (System.FormatException)
			{
				sls.Preis = 0;
			}
			// The calculation type is taken from the selected ComboValue, not from the combo text,
			// so text typed or copied in without a matching selection saves as 0.
			if (cbSLBerechnung.SelectedItem != null) sls.Berechnung = ((ComboValue) cbSLBerechnung.SelectedItem).Value;
			else sls.Berechnung = 0;

			// An empty or unparsable start date is stored as Util.getMinDate() rather than
			// rejected.
			try
			{
				sls.AbDatum = DateTime.Parse(tbSLAbDatum.Text);
			}
			catch (System.FormatException)
			{
				sls.AbDatum = Util.getMinDate();
			}

			try
			{
				sls.BisDatum = DateTime.Parse(tbSLBisDatum.Text);
			}
			catch (System.FormatException)
			{
				sls.BisDatum = Util.getMinDate();
			}

			// The account is the only required field. Without a selected item, the error provider
			// marks the combo and the method returns before save, so the editors stay open with
			// their input.
			if (cbSLKonto.SelectedItem != null) sls.Konto = ((ComboValue) cbSLKonto.SelectedItem).Value;
			else
			{
				sls.Konto = 0;
				this.errorProvider1.SetError(cbSLKonto, "Konto muss angegeben weren!");
				return;
			}

			// The row id is passed separately from the struct. New rows created elsewhere carry
			// Tag 0 here.
			slb.save(sls, (int) tbSLKuerzel.Tag);
			// Keeps a single standard service per client by clearing the flag on every other row.
			// For example, row 5 of client 3 runs "update serviceleistungen set standard=0 where
			// mandantid = 3 and id <> 5". Format indexes are swapped ({1} is the client, {0} the
			// id), so the argument order matters.
			if (cbSLStd.Checked) m_db.execute(String.Format("update serviceleistungen set standard=0 where mandantid = {1} and id <> {0}", (int) tbSLKuerzel.Tag, m_dCurrentMandantId));
			
			// Only the key, name, account and calculation editors are cleared. Price and dates
			// keep their text until the next double-click overwrites them.
			tbSLKuerzel.Text = "";
			tbSLBezeichnung.Text = "";
			cbSLKonto.Text = "";
			cbSLBerechnung.Text = "";
			
			this.setInvisibleServiceleistungen();
			this.FillServiceleistungen();
		}

		/// <summary>
		/// Deletes by setting status to STATUS_GELOESCHT, so the row stays in the table. Ids of 0
		/// or less, which belong to unsaved rows, skip the prompt entirely.
		/// </summary>
		private void btnSLDelete_Click(object sender, System.EventArgs e)
		{
			int slId = (int) tbSLKuerzel.Tag;
			if (slId > 0 && MessageBox.Show("Wirklich löschen?","Frage", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				string sSQL = String.Format("update serviceleistungen set status={1} where id = {0}", slId, Constants.STATUS_GELOESCHT);
				// The list is refreshed only when the update reports success; on failure the
				// editors stay where they are.
				if (m_db.execute(sSQL))
				{
					this.setInvisibleServiceleistungen();
					this.FillServiceleistungen();
				}
			}
		}
		
		/// <summary>
		/// Opens in-place editing for the clicked service row. Each editor is moved over its cell,
		/// so the row needs at least ten cells: 0 key, 1 name, 2 account, 3 standard flag, 4 price,
		/// 5 calculation, 6 from date, 7 to date, 8 save slot and 9 delete slot.
		/// </summary>
		private void lvServiceleistungen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo info = lvServiceleistungen.HitTest(e.X, e.Y);
			// A hit on empty space or outside any cell returns before any editor moves.
			if (info.Item == null) return;
			if (info.SubItem == null) return;

			int Breite = 0;
			int Links = 0;
			ListViewItem.ListViewSubItem Subitem = null;

			Breite = this.tbSLKuerzel.Width;
			Subitem = info.Item.SubItems[0];
			// Cell bounds are relative to the list view, so the list's own Left and Top are added
			// to get form coordinates. A cell at Left 120 in a list at Left 10 puts the editor at
			// x = 132, including the 2-pixel inset.
			Links = Subitem.Bounds.Left + 2;
			tbSLKuerzel.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			tbSLKuerzel.Text = info.Item.Text;
			// The row id is kept on this editor's Tag; btnSLSave_Click and btnSLDelete_Click read
			// it from here, so the double-click must come before either.
			tbSLKuerzel.Tag = (int) info.Item.Tag;
			tbSLKuerzel.Show();
			tbSLKuerzel.Focus();

			Breite = this.tbSLBezeichnung.Width;
			Subitem = info.Item.SubItems[1];
			Links = Subitem.Bounds.Left + 2;
			tbSLBezeichnung.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			tbSLBezeichnung.Text = info.Item.SubItems[1].Text;
			tbSLBezeichnung.Show();

			Breite = this.cbSLKonto.Width;
			Subitem = info.Item.SubItems[2];
			Links = Subitem.Bounds.Left + 2;
			cbSLKonto.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			cbSLKonto.Text = info.Item.SubItems[2].Text;
			// The account cell's Tag holds the account id. Only a positive id is selected in the
			// combo; otherwise the combo keeps just the copied text with no selected item, and
			// saving then reports the missing account.
			if (info.Item.SubItems[2].Tag != null && (int) info.Item.SubItems[2].Tag > 0)
			{
				try
				{
					Util.selectComboBoxValue(cbSLKonto, (int) info.Item.SubItems[2].Tag);
				}
				catch (System.FormatException) {};
			}
			cbSLKonto.Show();

			Breite = this.cbSLStd.Width;
			Subitem = info.Item.SubItems[3];
			Links = Subitem.Bounds.Left + 8;
			// The checkbox gets larger offsets (8 left, 4 down, 2 taller) than the text editors to
			// line up inside the cell.
			cbSLStd.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top + 4, Breite, Subitem.Bounds.Height + 2);
			// Only the exact text "J" counts as checked; any other text, including empty, clears
			// the box.
			cbSLStd.Checked = Subitem.Text.Equals("J") ? true : false;
			cbSLStd.Show();

			Breite = this.tbSLPreis.Width;
			Subitem = info.Item.SubItems[4];
			Links = Subitem.Bounds.Left + 2;
			tbSLPreis.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			tbSLPreis.Text = info.Item.SubItems[4].Text;
			tbSLPreis.Show();

			Breite = this.cbSLBerechnung.Width;
			Subitem = info.Item.SubItems[5];
			Links = Subitem.Bounds.Left + 2;
			cbSLBerechnung.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			cbSLBerechnung.Text  = info.Item.SubItems[5].Text;
			// Same rule as the account cell: only a positive Tag is used to select the calculation
			// entry.
			if (info.Item.SubItems[5].Tag != null && (int) info.Item.SubItems[5].Tag > 0)
			{
				try
				{
					Util.selectComboBoxValue(cbSLBerechnung, (int) info.Item.SubItems[5].Tag);
				}
				catch(System.FormatException) {};
			}
			cbSLBerechnung.Show();

			Breite = this.tbSLAbDatum.Width;
			Subitem = info.Item.SubItems[6];
			Links = Subitem.Bounds.Left + 2;
			tbSLAbDatum.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			tbSLAbDatum.Text = info.Item.SubItems[6].Text;
			tbSLAbDatum.Show();

			Breite = this.tbSLBisDatum.Width;
			Subitem = info.Item.SubItems[7];
			Links = Subitem.Bounds.Left + 2;
			tbSLBisDatum.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height);
			tbSLBisDatum.Text = info.Item.SubItems[7].Text;
			tbSLBisDatum.Show();

			Breite = this.btnSLSave.Width;
			Subitem = info.Item.SubItems[8];
			Links = Subitem.Bounds.Left + 4;
			btnSLSave.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height + 2);
			btnSLSave.Show();

			// A new row's Tag is 0 rather than null, so the delete button appears for it too; the
			// id > 0 check in the delete handler makes that click do nothing.
			if (info.Item.Tag != null)
			{
				Breite = this.btnSLDelete.Width;
				Subitem = info.Item.SubItems[9];
				Links = Subitem.Bounds.Left + 4;
				btnSLDelete.SetBounds(Links + lvServiceleistungen.Left, Subitem.Bounds.Top + lvServiceleistungen.Top, Breite, Subitem.Bounds.Height + 2);
				btnSLDelete.Show();
			}

		}

		/// <summary>
		/// Inserts a blank feature row at the top of the list and opens it for editing at once. The
		/// item text plus four cells give the five positions 0 to 4 that editMerkmalstamm reads,
		/// and Tag 0 marks it as not yet stored.
		/// </summary>
		private void tsbtnMerkmalstammNeu_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = new ListViewItem();
			item.Name = "0";
			item.Tag = 0;
			item.Text = "<Id>";

			ListViewItem.ListViewSubItem itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "1";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "2";
			itemColumn.Text = "";
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "3";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "4";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			// Items.Insert returns the inserted item, which is passed straight on so the editors
			// land on the new first row.
			this.editMerkmalstamm(lvMerkmalstamm.Items.Insert(0, item));
		}

		/// <summary>
		/// Saves the feature row whose id editMerkmalstamm put on tbMerkmalstammBezeichnung.Tag.
		/// Name and group are stored as typed, with no validation.
		/// </summary>
		private void btnMerkmalstammSave_Click(object sender, System.EventArgs e)
		{
			if (this.m_dCurrentMandantId == 0)
			{
				MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);
				return;
			}
			MerkmalstammBean msb = new MerkmalstammBean(this.m_db);
			MerkmalstammStruct ms = new MerkmalstammStruct();
			ms.MerkmalId = (int) tbMerkmalstammBezeichnung.Tag;
			ms.MandantId = m_dCurrentMandantId;
			ms.Bezeichnung = this.tbMerkmalstammBezeichnung.Text;
			ms.Gruppe = this.tbMerkmalstammGruppe.Text;
			ms.Status = 0;
			ms.Lastchange = DateTime.Now;
			ms.LastchangeUserId = this.m_f.m_userinfo.Id;

			msb.save(ms, (int) tbMerkmalstammBezeichnung.Tag);
			
			tbMerkmalstammBezeichnung.Text = "";
			tbMerkmalstammGruppe.Text = "";
			
			this.setInvisibleMerkmalstamm();
			this.FillMerkmalstamm();
		}

		/// <summary>
		/// Soft-deletes the feature by status, matching on merkmalid. Rows with id 0 skip the
		/// prompt.
		/// </summary>
		private void btnMerkmalstammDelete_Click(object sender, System.EventArgs e)
		{
			int dMerkmalId = (int) tbMerkmalstammBezeichnung.Tag;
			if (dMerkmalId > 0 && MessageBox.Show("Wirklich löschen?","Frage", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				string sSQL = String.Format("update merkmalstamm set status={1} where merkmalid = {0}", dMerkmalId, Constants.STATUS_GELOESCHT);
				if (m_db.execute(sSQL))
				{
					this.setInvisibleMerkmalstamm();
					this.FillMerkmalstamm();
				}
			}
		}

		/// <summary>
		/// Ignores double-clicks that hit no item or no cell, then opens the shared row editor.
		/// </summary>
		private void lvMerkmalstamm_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo info = lvMerkmalstamm.HitTest(e.X, e.Y);
			if (info.Item == null) return;
			if (info.SubItem == null) return;
			
			this.editMerkmalstamm(info.Item);

		}

		/// <summary>
		/// Places the feature editors over a row: name over cell 1, group over cell 2, save button
		/// over cell 3 and delete button over cell 4. Both new rows and existing rows pass through
		/// here, so every row needs these five positions.
		/// </summary>
		private void editMerkmalstamm(ListViewItem item)
		{
			int Breite = 0;
			int Links = 0;
			ListViewItem.ListViewSubItem Subitem = null;

			Breite = this.tbMerkmalstammBezeichnung.Width;
			Subitem = item.SubItems[1];
			Links = Subitem.Bounds.Left + 2;
			tbMerkmalstammBezeichnung.SetBounds(Links + lvMerkmalstamm.Left, Subitem.Bounds.Top + lvMerkmalstamm.Top, Breite, Subitem.Bounds.Height);
			tbMerkmalstammBezeichnung.Text = Subitem.Text;
			// Stores the row id for the save and delete handlers; the cast requires the item's Tag
			// to hold an int.
			tbMerkmalstammBezeichnung.Tag = (int) item.Tag;
			tbMerkmalstammBezeichnung.Show();
			tbMerkmalstammBezeichnung.Focus();

			Breite = this.tbMerkmalstammGruppe.Width;
			Subitem = item.SubItems[2];
			Links = Subitem.Bounds.Left + 2;
			tbMerkmalstammGruppe.SetBounds(Links + lvMerkmalstamm.Left, Subitem.Bounds.Top + lvMerkmalstamm.Top, Breite, Subitem.Bounds.Height);
			tbMerkmalstammGruppe.Text = item.SubItems[2].Text;
			tbMerkmalstammGruppe.Show();

			// The save button's width is taken from btnSLSave, not from btnMerkmalstammSave.
			Breite = this.btnSLSave.Width;
			Subitem = item.SubItems[3];
			Links = Subitem.Bounds.Left + 4;
			btnMerkmalstammSave.SetBounds(Links + lvMerkmalstamm.Left, Subitem.Bounds.Top + lvMerkmalstamm.Top, Breite, Subitem.Bounds.Height + 2);
			btnMerkmalstammSave.Show();

			if (item.Tag != null)
			{
				Breite = this.btnMerkmalstammDelete.Width;
				Subitem = item.SubItems[4];
				Links = Subitem.Bounds.Left + 4;
				btnMerkmalstammDelete.SetBounds(Links + lvMerkmalstamm.Left, Subitem.Bounds.Top + lvMerkmalstamm.Top, Breite, Subitem.Bounds.Height + 2);
				btnMerkmalstammDelete.Show();
			}
		}

		/// <summary>
		/// Only existing .png files can be chosen; after a choice the path goes into the text box
		/// and the preview is refreshed.
		/// </summary>
		private void btnBrowseGrafikdatei_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.Filter = "Grafik Dateien (*.png)|*.png";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				tbGrafikdatei.Text = openFileDialog1.FileName;
				this.showPicture();
			}

		}
		
		/// <summary>
		/// Reads the current client record, overwrites only the overview flag and graphic path, and
		/// writes the whole record back, so the other fields keep their stored values.
		/// </summary>
		private void btnUebersichtKarteSpeichern_Click(object sender, System.EventArgs e)
		{
			MandantenBean mb = new MandantenBean(this.m_db, this.m_f.m_userinfo);
			MandantenStruct ms = mb.getMandant(this.m_dCurrentMandantId);
			ms.Uebersicht = this.cbUseBelegungUebersicht.Checked ? 1 : 0;
			ms.Grafikdatei = this.tbGrafikdatei.Text;
			
			if (!mb.save(ms))
			{
				MessageBox.Show("Fehler beim Speichern!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Refreshes the preview when the user leaves the path box, so a typed path is shown
		/// without browsing.
		/// </summary>
		private void tbGrafikdatei_Leave(object sender, System.EventArgs e)
		{
			this.showPicture();
		}

		/// <summary>
		/// Shows the image only if the path names an existing file. Otherwise the previous picture
		/// stays, and the path text is still saved as typed.
		/// </summary>
		private void showPicture()
		{
			if(File.Exists(tbGrafikdatei.Text))
			{
				pictureBox1.ImageLocation = tbGrafikdatei.Text;
				pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			}
		}
		
		/// <summary>
		/// Ignores double-clicks outside any cell, then opens the deposit row editor.
		/// </summary>
		private void lvAnzahlungen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo info = this.lvAnzahlungen.HitTest(e.X, e.Y);
			if (info.Item == null) return;
			if (info.SubItem == null) return;
			
			this.editAnzahlungen(info.Item);
		}

		/// <summary>
		/// Saves a deposit agreement. A client and a due-date reference must both be chosen before
		/// anything is parsed.
		/// </summary>
		private void btnAnzahlungSave_Click(object sender, System.EventArgs e)
		{
			if (this.m_dCurrentMandantId == 0)
			{
				MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);
				return;
			}
			if (this.cbAnzahlungFristbezug.SelectedItem == null)
			{
				MessageBox.Show("Sie müssen einen Fristbezug auswählen!", "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);
				return;
			}
			// Percentage and term are parsed inside the try, so an empty or malformed entry in
			// either, such as "30,5" for the term, shows the exception text and leaves the editors
			// open without saving.
			try
			{
				AnzahlungsvereinbarungBean avb = new AnzahlungsvereinbarungBean(this.m_db);
				AnzahlungsvereinbarungStruct avs = new AnzahlungsvereinbarungStruct();
				avs.Id = (int) tbAnzahlungBezeichnung.Tag;
				avs.MandantId = m_dCurrentMandantId;
				avs.Bezeichnung = this.tbAnzahlungBezeichnung.Text;
				avs.Prozent = Double.Parse(this.tbAnzahlungProzent.Text);
				avs.Frist = Int32.Parse(this.tbAnzahlungFrist.Text);
				// The due-date reference id comes from the selected ComboValue; the check above
				// ensures a selection exists.
				avs.FristbezugId = ((ComboValue) this.cbAnzahlungFristbezug.SelectedItem).Value;
				avs.Status = 0;
				avs.Lastchange = DateTime.Now;
				avs.LastchangeUserId = this.m_f.m_userinfo.Id;

				avb.save(avs, (int) tbAnzahlungBezeichnung.Tag);
			
				tbAnzahlungBezeichnung.Text = "";
				tbAnzahlungFrist.Text = "";
				tbAnzahlungProzent.Text = "";
				// SelectedIndex -1 clears the reference selection as well as its text, so the next
				// new row must choose again.
				cbAnzahlungFristbezug.SelectedIndex = -1;
			
				this.setInvisibleAnzahlungstamm();
				this.FillAnzahlungenStamm();
			}
			catch(System.FormatException fe)
			{
				MessageBox.Show("Fehlerhafte Dateneingabe: " + fe.ToString(), "Fehler", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Unlike the other lists, deposits are removed through the bean's delete rather than a
		/// status update here; the list is refreshed only on success.
		/// </summary>
		private void btnAnzahlungDelete_Click(object sender, System.EventArgs e)
		{
			int dAnzahlungId = (int) tbAnzahlungBezeichnung.Tag;
			if (dAnzahlungId > 0 && MessageBox.Show("Wirklich löschen?","Frage", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				AnzahlungsvereinbarungBean avb = new AnzahlungsvereinbarungBean(this.m_db);
				if (avb.delete(dAnzahlungId))
				{
					this.setInvisibleAnzahlungstamm();
					this.FillAnzahlungenStamm();
				}
			}
		}

		/// <summary>
		/// Inserts a blank deposit row and opens it for editing. The item text plus six cells give
		/// positions 0 to 6, matching what editAnzahlungen reads, and Tag 0 marks it as unsaved.
		/// </summary>
		private void tsbtnNeueAnzahlung_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = new ListViewItem();
			item.Name = "0";
			item.Tag = 0;
			item.Text = "<Id>";

			ListViewItem.ListViewSubItem itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "1";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "2";
			itemColumn.Text = "";
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "3";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "4";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "5";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "6";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			this.editAnzahlungen(lvAnzahlungen.Items.Insert(0, item));
		}

		/// <summary>
		/// Places the deposit editors over a row: name over cell 1, percent over 2, term over 3,
		/// reference over 4, save over 5 and delete over 6.
		/// </summary>
		private void editAnzahlungen(ListViewItem item)
		{
			int Breite = 0;
			int Links = 0;
			ListViewItem.ListViewSubItem Subitem = null;

			Breite = this.tbAnzahlungBezeichnung.Width;
			Subitem = item.SubItems[1];
			Links = Subitem.Bounds.Left + 2;
			tbAnzahlungBezeichnung.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height);
			tbAnzahlungBezeichnung.Text = Subitem.Text;
			// The row id is held here for btnAnzahlungSave_Click and btnAnzahlungDelete_Click.
			tbAnzahlungBezeichnung.Tag = (int) item.Tag;
			tbAnzahlungBezeichnung.Show();
			tbAnzahlungBezeichnung.Focus();

			Breite = this.tbAnzahlungProzent.Width;
			Subitem = item.SubItems[2];
			Links = Subitem.Bounds.Left + 2;
			tbAnzahlungProzent.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height);
			tbAnzahlungProzent.Text = item.SubItems[2].Text;
			tbAnzahlungProzent.Show();

			Breite = this.tbAnzahlungFrist.Width;
			Subitem = item.SubItems[3];
			Links = Subitem.Bounds.Left + 2;
			tbAnzahlungFrist.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height);
			tbAnzahlungFrist.Text = item.SubItems[3].Text;
			tbAnzahlungFrist.Show();

			Breite = this.cbAnzahlungFristbezug.Width;
			Subitem = item.SubItems[4];
			Links = Subitem.Bounds.Left + 2;
			cbAnzahlungFristbezug.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height);
			// Only the combo text is copied; no item is selected, so saving without choosing the
			// reference again stops at the required-reference check.
			cbAnzahlungFristbezug.Text = item.SubItems[4].Text;
			cbAnzahlungFristbezug.Show();

			Breite = this.btnAnzahlungSave.Width;
			Subitem = item.SubItems[5];
			Links = Subitem.Bounds.Left + 4;
			btnAnzahlungSave.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height + 2);
			btnAnzahlungSave.Show();

			if (item.Tag != null)
			{
				Breite = this.btnAnzahlungDelete.Width;
				Subitem = item.SubItems[6];
				Links = Subitem.Bounds.Left + 4;
				btnAnzahlungDelete.SetBounds(Links + lvAnzahlungen.Left, Subitem.Bounds.Top + lvAnzahlungen.Top, Breite, Subitem.Bounds.Height + 2);
				btnAnzahlungDelete.Show();
			}
		}

		/// <summary>
		/// Process.Start with an address string lets the shell open it in the default browser.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://wiki.example/doku.php?id=handbuch:myirsotaanbindung");
		}

		/// <summary>
		/// Swaps the agent duty code between the test and the live constant whenever the
		/// test-access box changes, overwriting any manual entry.
		/// </summary>
		private void cbBelvoRioTestzugang_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.cbBelvoRioTestzugang.Checked) this.tbOtaTomasAgentDutyCode.Text = Constants.BELVORIO_AGENT_DUTY_CODE_TEST;
			else this.tbOtaTomasAgentDutyCode.Text = Constants.BELVORIO_AGENT_DUTY_CODE;
		}

		/// <summary>
		/// Adds a blank hotel-ID row at the top with text plus four cells, the same shape
		/// fillHotelIDs builds. No editor is opened here.
		/// </summary>
		private void tsbtnNeueHotelID_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = new ListViewItem();
			item.Name = "0";
			item.Tag = 0;
			item.Text = "<Neu>";
					
			ListViewItem.ListViewSubItem itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "1";
			itemColumn.Text = "";
			itemColumn.Tag = 0;
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "2";
			itemColumn.Text = "";
			item.SubItems.Add(itemColumn);

			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "3";
			itemColumn.Text = "";
			item.SubItems.Add(itemColumn);
					
			itemColumn = new ListViewItem.ListViewSubItem();
			itemColumn.Name = "4";
			itemColumn.Text = "";
			item.SubItems.Add(itemColumn);

			this.lvHotelIDs.Items.Insert(0, item);
		}

		/// <summary>
		/// Updates the stored hotel entry when tbHotelID.Tag names one that m_otb can find.
		/// Otherwise it builds a new entry with Id 0 for the client returned by
		/// m_f.getCurrentMandant().
		/// </summary>
		private void btnHotelIDSave_Click(object sender, System.EventArgs e)
		{
			OtaTomasHotelIDsStruct ots = null;
			if (this.tbHotelID.Tag != null)
			{
				ots = this.m_otb.getHotel((int) this.tbHotelID.Tag);
			}
			if (ots == null)
			{
				ots = new OtaTomasHotelIDsStruct();
				ots.MandantId = this.m_f.getCurrentMandant();
				ots.Id = 0;
			}
			ots.Lastchange = DateTime.Now;
			ots.Lastchangeuserid = this.m_f.m_userinfo.Id;
			ots.Status = 0;
			ots.TomasID = this.tbHotelID.Text;
			// The date picker value becomes the entry's last-fetch timestamp, so saving can move
			// it backward or forward.
			ots.LetzteAbholung = this.dtpAbholenAb.Value;
			// Editors are hidden and the list rebuilt only when the save reports success.
			if (this.m_otb.save(ots))
			{
				this.hideHotelIDFields();
				this.fillHotelIDs();
			}

		}
		
		/// <summary>
		/// Hides every hotel-ID editing control, including the fetch button and its date picker.
		/// </summary>
		private void hideHotelIDFields()
		{
			this.tbHotelID.Visible = false;
			this.btnHotelIDDelete.Visible = false;
			this.btnHotelIDSave.Visible = false;
			this.btnTomasLeistungenAbholen.Visible = false;
			this.dtpAbholenAb.Visible = false;			
		}

		/// <summary>
		/// Rebuilds the hotel list from storage, so any unsaved blank row inserted at the top
		/// disappears. Each row shows the ID as text, carries the entry id in Tag, and shows the
		/// last fetch as short date plus long time in cell 1; cells 2 to 4 are empty slots for
		/// buttons.
		/// </summary>
		private void fillHotelIDs()
		{
			this.lvHotelIDs.Items.Clear();
			
			List<OtaTomasHotelIDsStruct> hotels = this.m_otb.getHotelsOnMandantid(this.m_f.getCurrentMandant());
			ListViewItem item = null;
			ListViewItem.ListViewSubItem itemColumn = null;
			foreach (OtaTomasHotelIDsStruct ots in hotels)
			{
				item = new ListViewItem();
				item.Text = ots.TomasID;
				item.Tag = ots.Id;
				itemColumn = new ListViewItem.ListViewSubItem();
				itemColumn.Text =ots.LetzteAbholung.ToShortDateString() + " " + ots.LetzteAbholung.ToLongTimeString();
				item.SubItems.Add(itemColumn);
				
				itemColumn = new ListViewItem.ListViewSubItem();
				itemColumn.Text ="";
				item.SubItems.Add(itemColumn);

				itemColumn = new ListViewItem.ListViewSubItem();
				itemColumn.Text ="";
				item.SubItems.Add(itemColumn);

				itemColumn = new ListViewItem.ListViewSubItem();
				itemColumn.Text ="";
				item.SubItems.Add(itemColumn);

				this.lvHotelIDs.Items.Add(item);

			}		

		}
		/// <summary>
		/// Deletes the hotel entry named by tbHotelID.Tag, then deletes each mapping row found by
		/// that entry's ID text.
		/// </summary>
		private void btnHotelIDDelete_Click(object sender, System.EventArgs e)
		{
			OtaTomasHotelIDsStruct ots = null;
			if (this.tbHotelID.Tag != null && (int) this.tbHotelID.Tag > 0)
			{
				ots = this.m_otb.getHotel((int) this.tbHotelID.Tag);
				if (ots != null && ots.Id > 0)
				{
					// Mappings are removed only after the hotel delete succeeds; they are matched
					// by the ID string, not by the numeric id.
					if (this.m_otb.delete(ots.Id))
					{
						OtaTomasMappingBean omb = new OtaTomasMappingBean(this.m_db);
						foreach (OtaTomasMappingStruct oonce in omb.getMappings(ots.TomasID))
						{
							omb.delete(oonce.Id);
						}
					}
					// Runs whether or not the delete succeeded, but only when the lookup found a
					// stored entry; a failed lookup leaves the editors showing.
					this.hideHotelIDFields();
					this.fillHotelIDs();
				}
			}
			else
			{
				// Without a positive id there is nothing stored to delete, so this only discards
				// the editors and any unsaved row by rebuilding the list.
				this.hideHotelIDFields();
				this.fillHotelIDs();
			}
		}
		
		/// <summary>
		/// Hides all six mapping editors and both mapping buttons.
		/// </summary>
		private void setInvisibleTomasMapping()
		{
			this.cbTomasLeistungAccomod.Visible = false;
			this.cbTomasAnzahl.Visible = false;
			this.cbTomasAccomodPreisgruppe.Visible = false;
			this.tbTomasMaxKndAlter.Visible = false;
			this.tbTomasStdBel.Visible = false;
			this.tbTomasVollzahler.Visible = false;
			btnTomasLeistungDelete.Visible = false;
			btnTomasLeistungSave.Visible = false;
		}
	}
}
