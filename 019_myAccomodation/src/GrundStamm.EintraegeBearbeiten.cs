/*
 * Lets the user edit several master-data lists in place inside one form. A click in the button bar
 * refills the chosen list and activates its panel. Double-clicking a row lays editor controls and
 * Save/Delete buttons over that row's cells and copies the cell values into them. The row's key is
 * stored in the first editor's Tag, so each editor stays tied to one row. A save handler parses
 * the editors back into a struct and calls the matching save, passing the old key when there is
 * one. It then refills the list and hides the editors with the matching setInvisible helper, so a
 * save needs a double-click first to position the editors and set their Tags.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX;
using System.Security.Cryptography;
using DatabaseHandling;
using System.Drawing.Printing;

namespace myAccomodation
{
	/// <summary>
	/// Defaultwerte für das unterschiedliche Masken/Bildschirme/Felder 
	/// </summary>
	public partial class GrundStamm : Form
	{

		/// <summary>
		/// Fills the parameter value combo with one ComboValue per ParameterWerteStruct that the
		/// bean returns for the key, showing Bezeichnung and keeping Wert. It then preselects
		/// selectedVal. lvParameter_MouseDoubleClick calls it for non-printer list parameters,
		/// passing the row's key and the current cell text.
		/// </summary>
		private void FillParameterWerte(string schluessel, string selectedVal)
		{
			// Clearing first keeps values from a previously edited parameter out of the list,
			// because the same combo serves every parameter.
			cbParameterWerte.Items.Clear();
			ParameterWerteBean pb = new ParameterWerteBean(m_db);
			foreach( ParameterWerteStruct ps in pb.get(schluessel) )
			{
				cbParameterWerte.Items.Add(new ComboValue(ps.Bezeichnung, ps.Wert));
			}
			// The selection must come after the loop, since the value can only be selected once
			// its item exists.
			Util.selectComboBoxValue(cbParameterWerte, selectedVal);
		}

		/// <summary>
		/// beim Klick auf einen Button in der ButtonBar zeige das entsprechende Panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bbBereiche_ItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
		{
			// The item Key chooses the panel, and nothing happens for an unknown key. Most
			// branches refill their list before activating, so the panel shows current data.
			// Leistungsarten and Leistungskategorien only activate their panel here. Bundeslaender
			// fills its country selection before its list.
			if (e.Item.Key.Equals("Konten")) { FillKonten(); uiPanelKonten.Activate(); }
			else if (e.Item.Key.Equals("Sprachen")) { FillSprachen(); uiPanelSprachen.Activate(); }
			else if (e.Item.Key.Equals("Leistungsarten")) uiPanelLeistungsarten.Activate();
			else if (e.Item.Key.Equals("Leistungskategorien")) uiPanelLeistungskategorien.Activate();
			else if (e.Item.Key.Equals("Werbesources")) { FillWerbesources(); uiPanelWerbesources.Activate(); }
			else if (e.Item.Key.Equals("Anreden")) { FillAnreden(); uiPanelAnreden.Activate(); }
			else if (e.Item.Key.Equals("Laender")) { FillLaender(); uiPanelLaender.Activate(); }
			else if (e.Item.Key.Equals("Bundeslaender")) { FillBundeslandLaenderAuswahl(); FillBundeslandLaender(); uiPanelBundeslaender.Activate(); }
			else if (e.Item.Key.Equals("Parameter")) { FillParameter(); uiPanelParameter.Activate(); }
			else if (e.Item.Key.Equals("Channels")) { FillChannels(); uiPanelChannels.Activate(); }
			else if (e.Item.Key.Equals("Reiseveranstalter")) { FillReiseveranstalter(); uiPanelReiseveranstalter.Activate(); }
			else if (e.Item.Key.Equals("BuchStatusFarben")) { FillBuchungStatusFarben(); uiPanelBuchStatusFarben.Activate(); }
            else if (e.Item.Key.Equals("Feiertage")) { FillFeiertage(); uiPanelFeiertage.Activate(); }
            else if (e.Item.Key.Equals("Zahlungskonditionen")) { FillZahlungskonditionen(); uiPanelZahlKond.Activate(); }
		}

		//********************** Allgemeine Funktionen ******************************
		/// <summary>
		/// beim Schließen des Fensters trägt sich Instanz aus der Fensterliste aus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GrundStamm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Close is skipped when m_db is null. The form's Tag is then cast to ToolStripItem, so
			// Tag must hold that entry, or be null, when the window closes.
			if (m_db != null) m_db.Close();
			m_f.removeFromFensterliste((ToolStripItem)Tag);
		}



		/// <summary>
		/// Empties the Konten editors and hides them with both buttons. It runs after a successful
		/// save and from bbMandanten_ItemClick. Tags are not reset, but every double-click sets the
		/// key Tag again.
		/// </summary>
		private void setInvisibleKonten()
		{
			tbKontenSteuersatz.Text = "";
			tbKontengruppe.Text = "";
			tbKontoBezeichnung.Text = "";
			tbKontoNummer.Text = "";
			btnDeleteKonten.Visible = false;
			btnSaveKonten.Visible = false;
			tbKontoBezeichnung.Visible = false;
			tbKontoNummer.Visible = false;
			tbKontengruppe.Visible = false;
			tbKontenSteuersatz.Visible = false;
		}


		/// <summary>
		/// Same reset for the Anreden editors, the two check/combo controls and both buttons.
		/// </summary>
		private void setInvisibleAnreden()
		{
			tbAnrede.Text = "";
			tbAnredeBrief.Text = "";
			cbAnredeSprache.Text = "";
			cbAnredePerson.Text = "";
			cbAnredeGeschlecht.Text = "";
			btnAnredeSpeichern.Visible = false ;
			btnAnredeLoeschen.Visible = false ;
			tbAnrede.Visible = false;
			tbAnredeBrief.Visible = false;
			cbAnredeSprache.Visible = false;
			cbAnredePerson.Visible = false;
			cbAnredeGeschlecht.Visible = false;
		}


		/// <summary>
		/// Same reset for the six Laender fields and both buttons.
		/// </summary>
		private void setInvisibleLaender()
		{
			tbLandId.Text = "";
			tbLandBezDeutsch.Text = "";
			tbLandBezEnglisch.Text = "";
			tbLandKuerzel2.Text = "";
			tbLandKuerzel3.Text = "";
			tbLandStatNr.Text = "";
			btnLandSave.Visible = false ;
			btnLandDelete.Visible = false ;
			tbLandId.Visible = false;
			tbLandBezDeutsch.Visible = false;
			tbLandBezEnglisch.Visible = false;
			tbLandKuerzel2.Visible = false;
			tbLandKuerzel3.Visible = false;
			tbLandStatNr.Visible = false;
		}

        /// <summary>
        /// Same reset for the payment-terms fields and buttons.
        /// </summary>
        private void setInvisibleZahlkond()
        {
            tbZahlKondBez.Text = "";
            tbZahlKondTage.Text = "";
            tbZahlKondText.Text = "";
            btnZahlKondSave.Visible = false;
            btnZahlKondDelete.Visible = false;
            tbZahlKondBez.Visible = false;
            tbZahlKondTage.Visible = false;
            tbZahlKondText.Visible = false;
        }


		/// <summary>
		/// Only hides the parameter editors without clearing them. The next double-click overwrites
		/// Text and Tag anyway.
		/// </summary>
		private void setInvisibleParameter()
		{
			cbParameterWerte.Visible = false;
			btnSaveParameter.Visible = false;
			tbParameterWert.Visible = false;
		}


		/// <summary>
		/// Same reset for the language abbreviation, name and both buttons.
		/// </summary>
		private void setInvisibleSprachen()
		{
			tbSpracheKuerzel.Text = "";
			tbSpracheBezeichnung.Text = "";
			btnSpracheSave.Visible = false ;
			btnSpracheDelete.Visible = false ;
			tbSpracheKuerzel.Visible = false;
			tbSpracheBezeichnung.Visible = false;
		}

		/// <summary>
		/// Same reset for the five Werbesource fields and both buttons.
		/// </summary>
		private void setInvisibleWerbesources()
		{
			tbWerbeSourceBez.Text = "";
			tbWerbeSourceDatum.Text = "";
			tbWerbeSourceMedium.Text = "";
			tbWerbeSourceWerber.Text = "";
			tbWerbeSourceZielgruppe.Text= ""; 
			btnWerbesourceSave.Visible = false ;
			btnWerbesourceDelete.Visible = false ;
			tbWerbeSourceBez.Visible = false;
			tbWerbeSourceDatum.Visible = false;
			tbWerbeSourceMedium.Visible = false;
			tbWerbeSourceWerber.Visible = false;
			tbWerbeSourceZielgruppe.Visible = false;
		}

		/// <summary>
		/// Hides the Konten, Anreden, Sprachen, Laender and Parameter editors. The Werbesources and
		/// payment-terms editors are left as they are.
		/// </summary>
		private void bbMandanten_ItemClick(object sender, ItemEventArgs e)
		{
			setInvisibleKonten();
			setInvisibleAnreden();
			setInvisibleSprachen();
			setInvisibleLaender();
			setInvisibleParameter();
		}



		//********************************** Konten **********************
		/// <summary>
		/// Reaktion auf DoppelKlick in Konten-Liste
		/// gab bei Neueintrag mittels Doppelklick ein Null Pointer Exception
		/// geändert
		/// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvKonten_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// HitTest takes the mouse position relative to the list view and returns the row and
			// cell under it.
			ListViewHitTestInfo hitTestInfo = lvKonten.HitTest (e.X, e.Y);

			// A double-click on empty space has no row or cell, so the method returns before any
			// SubItems access.
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			// Kontonummern die mit wichtig sind in spezielle Kategorien sorgen, da gelten andere Felder für Eingabe
			bool isSpecialEntry=false;
			// A row's Tag holds its int account key, and a new-entry row has a null Tag. The null
			// check must come first because unboxing null to int throws. For the four constant
			// accounts only the tax rate may be edited.
			if (hitTestInfo.Item.Tag != null && (((int)hitTestInfo.Item.Tag == Constants.KONTO_ANZAHLUNGEN )
				|| ((int)hitTestInfo.Item.Tag == Constants.KONTO_VERPFLEGUNG )
				|| ((int)hitTestInfo.Item.Tag == Constants.KONTO_UEBERWEISUNG )
				|| ((int)hitTestInfo.Item.Tag == Constants.KONTO_BARZAHLUNG))) 
            {
                isSpecialEntry=true;
            }
            int w = 0;
            int l = 0;
            ListViewItem.ListViewSubItem sub = null;
        
            // Each editor keeps its own width and takes the cell's top and height. The cell bounds
            // are relative to the list view, so the list's Left/Top are added, plus a 2-pixel
            // inset. Example: list Left 10 and cell Left 100 put the editor at X 112.
            w = tbKontoNummer.Width ;
            sub = hitTestInfo.Item.SubItems[0];
            l = sub.Bounds.Left + 2;
            tbKontoNummer.SetBounds(l + this.lvKonten.Left, 
                sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height);
            tbKontoNummer.Text = sub.Text;
            // The original account number, or 0 for a new row, is kept here. btnSaveKonten_Click
            // uses a value above 0 to choose an update over an insert.
            tbKontoNummer.Tag = (hitTestInfo.Item.Tag==null)?(0):((int)hitTestInfo.Item.Tag);
            // For special accounts the number, name and group still get their text but stay
            // hidden, and they are still written on save.
            if (!isSpecialEntry)
            {
                tbKontoNummer.Show();
                tbKontoNummer.Focus();
            }				

            w = tbKontoBezeichnung.Width;
            sub = hitTestInfo.Item.SubItems[1];
            l = sub.Bounds.Left + 2;
            tbKontoBezeichnung.SetBounds(l + this.lvKonten.Left, 
                sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height);
            tbKontoBezeichnung.Text = sub.Text;
            if (!isSpecialEntry)
            {
                tbKontoBezeichnung.Show();
            }

            w = tbKontengruppe.Width;
            sub = hitTestInfo.Item.SubItems[2];
            l = sub.Bounds.Left + 2;
            tbKontengruppe.SetBounds(l + this.lvKonten.Left, 
                sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height);
            tbKontengruppe.Text = sub.Text;
            if (!isSpecialEntry)
            {
                tbKontengruppe.Show();
            }

            w = tbKontenSteuersatz.Width;
            sub = hitTestInfo.Item.SubItems[3];
            l = sub.Bounds.Left + 2;
            tbKontenSteuersatz.SetBounds(l + this.lvKonten.Left, 
                sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height);
            tbKontenSteuersatz.Text = sub.Text;
            // The tax rate is always editable. For special accounts it takes focus, since the
            // number field was not shown.
            tbKontenSteuersatz.Show();
            if (isSpecialEntry)
            {
                tbKontenSteuersatz.Focus();
            }

            // Buttons use a 4-pixel inset and are 2 pixels taller than the cell. The row must have
            // at least five sub-items, or six when Delete is shown.
            w = btnSaveKonten.Width;
            sub = hitTestInfo.Item.SubItems[4];
            l = sub.Bounds.Left+4;
            btnSaveKonten.SetBounds(l + this.lvKonten.Left, 
                sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height+2);
            btnSaveKonten.Show();

            // Delete is offered only for existing rows that are not special accounts.
            if (!isSpecialEntry && hitTestInfo.Item.Tag != null)
            {
                w = btnDeleteKonten.Width;
                sub = hitTestInfo.Item.SubItems[5];
                l = sub.Bounds.Left + 4;
                btnDeleteKonten.SetBounds(l + this.lvKonten.Left, 
                    sub.Bounds.Top + this.lvKonten.Top, w, sub.Bounds.Height+2);
                btnDeleteKonten.Show();
            }
		}


		//********************************** Anreden **********************
		/// <summary>
		/// Reaktion auf DoppelKlick in Anreden-Liste
		/// gab bei Neueintrag mittels Doppelklick ein Null Pointer Exception
		/// geändert
		/// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvAnreden_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTestInfo = lvAnreden.HitTest (e.X, e.Y);
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			int w = 0;
			int l = 0;
			ListViewItem.ListViewSubItem sub = null;

			w = tbAnrede.Width ;
			sub = hitTestInfo.Item.SubItems[0];
			l = sub.Bounds.Left + 2;
			tbAnrede.SetBounds(l + this.lvAnreden.Left, 
				sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height);
			tbAnrede.Text = sub.Text;
			// The key is 0 for a new row, otherwise the row's int Tag.
			tbAnrede.Tag=(hitTestInfo.Item.Tag==null)?(0):((int)hitTestInfo.Item.Tag);
			tbAnrede.Show();
			tbAnrede.Focus();			

			w = tbAnredeBrief.Width;
			sub = hitTestInfo.Item.SubItems[1];
			l = sub.Bounds.Left + 2;
			tbAnredeBrief.SetBounds(l + this.lvAnreden.Left, 
				sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height);
			tbAnredeBrief.Text = sub.Text;
			tbAnredeBrief.Show();

			w = cbAnredeSprache.Width;
			sub = hitTestInfo.Item.SubItems[2];
			l = sub.Bounds.Left + 2;
			cbAnredeSprache.SetBounds(l + this.lvAnreden.Left, 
				sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height);
			cbAnredeSprache.Text = sub.Text;
			cbAnredeSprache.Show();
			
			w = cbAnredePerson.Width;
			sub = hitTestInfo.Item.SubItems[3];
			l = sub.Bounds.Left + 2;
			// The check box sits 25 pixels right of and 4 pixels below the usual cell position.
			cbAnredePerson.SetBounds(l + this.lvAnreden.Left+25, 
				sub.Bounds.Top + this.lvAnreden.Top+4, w, sub.Bounds.Height);
			// Only the exact text "J" gives checked and Tag 1. Any other text, including empty,
			// gives unchecked and Tag 0.
			cbAnredePerson.Tag = (sub.Text.Equals("J")==true)?(1):(0);
			cbAnredePerson.Checked = (sub.Text.Equals("J")?(true):(false));
			cbAnredePerson.Show();

			w = cbAnredeGeschlecht.Width;
  			sub = hitTestInfo.Item.SubItems[4];
			l = sub.Bounds.Left + 2;
			cbAnredeGeschlecht.SetBounds(l + this.lvAnreden.Left, 
				sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height);
			cbAnredeGeschlecht.Text = sub.Text;
			cbAnredeGeschlecht.Show();

			w = btnAnredeSpeichern.Width;
			sub = hitTestInfo.Item.SubItems[5];
			l = sub.Bounds.Left+4;
			btnAnredeSpeichern.SetBounds(l + this.lvAnreden.Left, 
				sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height+2);
			btnAnredeSpeichern.Show();

			// A Delete button appears only for rows that already carry a key.
			if (hitTestInfo.Item.Tag != null) 
			{
				w = btnAnredeLoeschen.Width;
				sub = hitTestInfo.Item.SubItems[6];
				l = sub.Bounds.Left + 4;
				btnAnredeLoeschen.SetBounds(l + this.lvAnreden.Left, 
					sub.Bounds.Top + this.lvAnreden.Top, w, sub.Bounds.Height+2);
				btnAnredeLoeschen.Show();
			}
		}


		//********************************** Länder **********************
		/// <summary>
		/// Reaktion auf DoppelKlick in Laender-Liste
		/// gab bei Neueintrag mittels Doppelklick ein Null Pointer Exception
		/// geändert
		/// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvLaender_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTestInfo = lvLaender.HitTest (e.X, e.Y);
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			int w = 0;
			int l = 0;
			ListViewItem.ListViewSubItem sub = null;

			w = tbLandId.Width ;
			sub = hitTestInfo.Item.SubItems[0];
			l = sub.Bounds.Left + 2;
			tbLandId.SetBounds(l + this.lvLaender.Left, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandId.Text = sub.Text; 
			// The key is parsed from the displayed country id rather than taken from the row Tag.
			// Text that is not a number, such as an empty new row, gives 0. Because Tag always
			// ends up an int here, btnLandSave_Click takes its two-argument save after any
			// double-click.
			try{
				tbLandId.Tag = int.Parse(sub.Text);
			}
			catch(FormatException)
			{
				tbLandId.Tag = 0;
			}
			tbLandId.Show();
			tbLandId.Focus();			

			w = tbLandBezDeutsch.Width;
			sub = hitTestInfo.Item.SubItems[1];
			l = sub.Bounds.Left + 2;
			tbLandBezDeutsch.SetBounds(l + this.lvLaender.Left, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandBezDeutsch.Text = sub.Text;
			tbLandBezDeutsch.Show();


			w = tbLandBezEnglisch.Width;
			sub = hitTestInfo.Item.SubItems[2];
			l = sub.Bounds.Left + 2;
			tbLandBezEnglisch.SetBounds(l + this.lvLaender.Left, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandBezEnglisch.Text = sub.Text;
			tbLandBezEnglisch.Show();
			
			w = tbLandKuerzel2.Width;
			sub = hitTestInfo.Item.SubItems[3];
			l = sub.Bounds.Left + 2;
			// Both code fields are shifted 30 pixels right of the cell origin.
			tbLandKuerzel2.SetBounds(l + this.lvLaender.Left+30, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandKuerzel2.Text = sub.Text;
			tbLandKuerzel2.Show();

			w = tbLandKuerzel3.Width;
			sub = hitTestInfo.Item.SubItems[4];
			l = sub.Bounds.Left + 2;
			tbLandKuerzel3.SetBounds(l + this.lvLaender.Left+30, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandKuerzel3.Text = sub.Text;
			tbLandKuerzel3.Show();

			w = tbLandStatNr.Width;
			sub = hitTestInfo.Item.SubItems[5];
			l = sub.Bounds.Left + 2;
			// The statistics number field is shifted 4 pixels right.
			tbLandStatNr.SetBounds(l + this.lvLaender.Left +4, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height);
			tbLandStatNr.Text = sub.Text ;
			tbLandStatNr.Show();


			w = btnLandSave.Width;
			sub = hitTestInfo.Item.SubItems[6];
			l = sub.Bounds.Left+4;
			btnLandSave.SetBounds(l + this.lvLaender.Left, 
				sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height+2);
			btnLandSave.Show();

			// Delete is shown only when the row has a Tag.
			if (hitTestInfo.Item.Tag != null) 
			{
				w = btnLandDelete.Width;
				sub = hitTestInfo.Item.SubItems[7];
				l = sub.Bounds.Left + 4;
				btnLandDelete.SetBounds(l + this.lvLaender.Left, 
					sub.Bounds.Top + this.lvLaender.Top, w, sub.Bounds.Height+2);
				btnLandDelete.Show();
			}
		}


		//********************************** Sprachen **********************
		/// <summary>
		/// Reaktion auf DoppelKlick in Sprachen-Liste
		/// gab bei Neueintrag mittels Doppelklick ein Null Pointer Exception
		/// geändert
		/// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSprachen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTestInfo = lvSprachen.HitTest (e.X, e.Y);
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			int w = 0;
			int l = 0;
			ListViewItem.ListViewSubItem sub = null;

			w = tbSpracheKuerzel.Width ;
			sub = hitTestInfo.Item.SubItems[0];
			l = sub.Bounds.Left + 2;
			tbSpracheKuerzel.SetBounds(l + this.lvSprachen.Left, 
				sub.Bounds.Top + this.lvSprachen.Top, w, sub.Bounds.Height);
			tbSpracheKuerzel.Text = sub.Text;
			// The row Tag is copied unchanged: null for a new row means insert on save. A non-null
			// value must be a string, because btnSpracheSave_Click casts it to string.
			tbSpracheKuerzel.Tag = hitTestInfo.Item.Tag;
			tbSpracheKuerzel.Show();
			tbSpracheKuerzel.Focus();			

			w = tbSpracheBezeichnung.Width;
			sub = hitTestInfo.Item.SubItems[1];
			l = sub.Bounds.Left + 2;
			tbSpracheBezeichnung.SetBounds(l + this.lvSprachen.Left, 
				sub.Bounds.Top + this.lvSprachen.Top, w, sub.Bounds.Height);
			tbSpracheBezeichnung.Text = sub.Text;
			tbSpracheBezeichnung.Show();

			w = btnSpracheSave.Width;
			sub = hitTestInfo.Item.SubItems[2];
			l = sub.Bounds.Left+4;
			btnSpracheSave.SetBounds(l + this.lvSprachen.Left, 
				sub.Bounds.Top + this.lvSprachen.Top, w, sub.Bounds.Height+2);
			btnSpracheSave.Show();

			// Delete is shown only for existing languages.
			if (hitTestInfo.Item.Tag != null) 
			{
				w = btnSpracheDelete.Width;
				sub = hitTestInfo.Item.SubItems[3];
				l = sub.Bounds.Left + 4;
				btnSpracheDelete.SetBounds(l + this.lvSprachen.Left, 
					sub.Bounds.Top + this.lvSprachen.Top, w, sub.Bounds.Height+2);
				btnSpracheDelete.Show();
			}
		}

		//********************************** Werbesources **********************
		/// <summary>
		/// Reaktion auf DoppelKlick in Werbesource-Liste
		/// gab bei Neueintrag mittels Doppelklick ein Null Pointer Exception
		/// geändert
		/// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvWerbesources_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTestInfo = lvWerbesources.HitTest (e.X, e.Y);
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			int w = 0;
			int l = 0;
			ListViewItem.ListViewSubItem sub = null;

			w = tbWerbeSourceBez.Width ;
			sub = hitTestInfo.Item.SubItems[0];
			l = sub.Bounds.Left + 2;
			tbWerbeSourceBez.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height);
			tbWerbeSourceBez.Text = sub.Text;
			// Same key rule as Anreden: 0 for a new row, otherwise the row's int Tag.
			tbWerbeSourceBez.Tag = (hitTestInfo.Item.Tag==null)?(0):((int)hitTestInfo.Item.Tag);
			tbWerbeSourceBez.Show();
			tbWerbeSourceBez.Focus();			

			w = tbWerbeSourceDatum.Width;
			sub = hitTestInfo.Item.SubItems[1];
			l = sub.Bounds.Left + 2;
			tbWerbeSourceDatum.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height);
			tbWerbeSourceDatum.Text = sub.Text;
			tbWerbeSourceDatum.Show();

			w = tbWerbeSourceMedium.Width;
			sub = hitTestInfo.Item.SubItems[2];
			l = sub.Bounds.Left + 2;
			tbWerbeSourceMedium.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height);
			tbWerbeSourceMedium.Text = sub.Text;
			tbWerbeSourceMedium.Show();
			
			w = tbWerbeSourceWerber.Width;
			sub = hitTestInfo.Item.SubItems[3];
			l = sub.Bounds.Left + 2;
			tbWerbeSourceWerber.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height);
			tbWerbeSourceWerber.Text = sub.Text;
			tbWerbeSourceWerber.Show();

			w = tbWerbeSourceZielgruppe.Width;
  			sub = hitTestInfo.Item.SubItems[4];
			l = sub.Bounds.Left + 2;
			tbWerbeSourceZielgruppe.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height);
			tbWerbeSourceZielgruppe.Text = sub.Text;
			tbWerbeSourceZielgruppe.Show();

			w = btnWerbesourceSave.Width;
			sub = hitTestInfo.Item.SubItems[5];
			l = sub.Bounds.Left+4;
			btnWerbesourceSave.SetBounds(l + this.lvWerbesources.Left, 
				sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height+2);
			btnWerbesourceSave.Show();

			// Delete is shown only when the row has a key.
			if (hitTestInfo.Item.Tag != null) 
			{
				w = btnWerbesourceDelete.Width;
				sub = hitTestInfo.Item.SubItems[6];
				l = sub.Bounds.Left + 4;
				btnWerbesourceDelete.SetBounds(l + this.lvWerbesources.Left, 
					sub.Bounds.Top + this.lvWerbesources.Top, w, sub.Bounds.Height+2);
				btnWerbesourceDelete.Show();
			}
		}
		




		/// <summary>
		/// Edits one parameter in column 1. The row text is the parameter key, and column 2 holds
		/// the Save button.
		/// </summary>
		private void lvParameter_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTestInfo = lvParameter.HitTest (e.X, e.Y);
			if (hitTestInfo.Item==null) return;
			if (hitTestInfo.SubItem==null) return;

			// This one key is refused with a message, and no editor is shown for it.
			if (hitTestInfo.Item.Text.Equals("usedokdb"))
			{
				MessageBox.Show("Systemwert kann nicht geändert werden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			int w = cbParameterWerte.Width;
			ListViewItem.ListViewSubItem sub = hitTestInfo.Item.SubItems[1];
			int l = sub.Bounds.Left + 2;

			// Keys beginning with "Drucker" (case-sensitive) are printer parameters and always get
			// the combo.
			bool isPrinter = (hitTestInfo.Item.Text.StartsWith("Drucker"));

			// The non-short-circuit | evaluates the cast even for printer rows, so SubItems[2].Tag
			// must hold a bool on every row. A true value marks a parameter chosen from a value
			// list.
			if ((bool)hitTestInfo.Item.SubItems[2].Tag | isPrinter) 
			{
				cbParameterWerte.SetBounds(l + this.lvParameter.Left, 
					sub.Bounds.Top + this.lvParameter.Top, w, sub.Bounds.Height);				
				if (isPrinter)
				{
					// The printer list starts with "Bildschirm" and then adds every installed
					// printer.
					cbParameterWerte.Items.Clear();
					cbParameterWerte.Items.Add(new ComboValue("Bildschirm","Bildschirm"));
					PopulateInstalledPrintersCombo();
				}
				else
				{
					FillParameterWerte(hitTestInfo.Item.Text, sub.Text);
				}

				// Text shows the current value, and Tag keeps the parameter key for saving. The
				// width is then widened from the control's own width to the width of column 1.
				cbParameterWerte.Text = sub.Text;
				cbParameterWerte.Tag = hitTestInfo.Item.Text;
				cbParameterWerte.Width = lvParameter.Columns[1].Width;
				cbParameterWerte.Show();
			}
			else 
			{
				// Free-text parameters use the text box, keyed the same way.
				tbParameterWert.SetBounds(l + this.lvParameter.Left, 
					sub.Bounds.Top + this.lvParameter.Top, w, sub.Bounds.Height);
				tbParameterWert.Tag = hitTestInfo.Item.Text;
				tbParameterWert.Text = sub.Text;
				tbParameterWert.Width = lvParameter.Columns[1].Width;
				tbParameterWert.Show();
			}

			w = btnSaveParameter.Width;
			sub = hitTestInfo.Item.SubItems[2];
			l = sub.Bounds.Left+4;
			btnSaveParameter.SetBounds(l + this.lvParameter.Left, 
				sub.Bounds.Top + this.lvParameter.Top, w, sub.Bounds.Height + 2);
			btnSaveParameter.Show();

		}

		/// <summary>
		/// Appends one ComboValue per installed printer, using the name as both display and value.
		/// It does not clear the combo, so the caller must clear it first.
		/// </summary>
		void PopulateInstalledPrintersCombo()
		{
			// Add list of installed printers found to the combo box.
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
			{
				cbParameterWerte.Items.Add(new ComboValue(PrinterSettings.InstalledPrinters[i],PrinterSettings.InstalledPrinters[i]));
			}
		}

        //********************************** Buchungsstatusfarben **********************
        /// <summary>
        /// Reaktion auf DoppelKlick in Buchungsstatusfarben - Liste
        /// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvBuchStatusFarben_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only column 1 is edited, through a colour panel. Its Tag takes the row's
            // first-column text as the key, and its BackColor is copied from that cell.
            ListViewHitTestInfo hitTestInfo = lvBuchStatusFarben.HitTest(e.X, e.Y);
            if (hitTestInfo.Item == null) return;
            if (hitTestInfo.SubItem == null) return;

            int w = 0; int l = 0;
            ListViewItem.ListViewSubItem sub = null;

            w = panelBuchStatusFarbe.Width;
            sub = hitTestInfo.Item.SubItems[1];
            l = sub.Bounds.Left + 2;
            panelBuchStatusFarbe.SetBounds(l + this.lvBuchStatusFarben.Left,
                sub.Bounds.Top + this.lvBuchStatusFarben.Top, w, sub.Bounds.Height + 2);
            panelBuchStatusFarbe.Tag = hitTestInfo.Item.Text;
            panelBuchStatusFarbe.BackColor = sub.BackColor;
            panelBuchStatusFarbe.Show();

            w = btnSaveBuchStatusFarbe.Width;
            // The Save button goes in column 2.
            sub = hitTestInfo.Item.SubItems[2];
            l = sub.Bounds.Left + 4;
            btnSaveBuchStatusFarbe.SetBounds(l + this.lvBuchStatusFarben.Left,
                sub.Bounds.Top + this.lvBuchStatusFarben.Top, w, sub.Bounds.Height + 2);
            btnSaveBuchStatusFarbe.Show();
        }


        //********************************** Feiertage **********************
        /// <summary>
        /// Reaktion auf DoppelKlick in Feiertage - Liste
        /// die controls nur anzeigen wenn man wirklich in die ListViewEntries klickt und nicht auf eine Leerfläche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvFeiertage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Columns 1 to 5 get editors, and column 0 is not editable. Both colour panels take
            // the row text as Tag, while the name field takes the row Tag. Unlike the other lists,
            // Delete is shown here for every row.
            ListViewHitTestInfo hitTestInfo = lvFeiertage.HitTest(e.X, e.Y);
            if (hitTestInfo.Item == null) return;
            if (hitTestInfo.SubItem == null) return;

            int w = 0; int l = 0;
            ListViewItem.ListViewSubItem sub = null;

            w = tbFTVon.Width;
            sub = hitTestInfo.Item.SubItems[1];
            l = sub.Bounds.Left + 2;
            tbFTVon.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height);
            tbFTVon.Text = sub.Text;
            tbFTVon.Show();

            w = tbFTBis.Width;
            sub = hitTestInfo.Item.SubItems[2];
            l = sub.Bounds.Left + 2;
            tbFTBis.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height);
            tbFTBis.Text = sub.Text;
            tbFTBis.Show();

            w = pFTTextfarbe.Width;
            sub = hitTestInfo.Item.SubItems[3];
            l = sub.Bounds.Left + 2;
            pFTTextfarbe.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height + 2);
            pFTTextfarbe.Tag = hitTestInfo.Item.Text;
            // The panel starts with the cell's current background colour.
            pFTTextfarbe.BackColor = sub.BackColor;
            pFTTextfarbe.Show();

            w = pFTHintergrundfarbe.Width;
            sub = hitTestInfo.Item.SubItems[4];
            l = sub.Bounds.Left + 2;
            pFTHintergrundfarbe.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height + 2);
            pFTHintergrundfarbe.Tag = hitTestInfo.Item.Text;
            pFTHintergrundfarbe.BackColor = sub.BackColor;
            pFTHintergrundfarbe.Show();

            w = tbFTBezeichnung.Width;
            sub = hitTestInfo.Item.SubItems[5];
            l = sub.Bounds.Left + 2;
            tbFTBezeichnung.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height);
            tbFTBezeichnung.Text = sub.Text;
            tbFTBezeichnung.Tag = hitTestInfo.Item.Tag;
            tbFTBezeichnung.Show();

            w = btnFTSave.Width;
            sub = hitTestInfo.Item.SubItems[6];
            l = sub.Bounds.Left + 4;
            btnFTSave.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height + 2);
            btnFTSave.Show();

            w = btnFTDelete.Width;
            sub = hitTestInfo.Item.SubItems[7];
            l = sub.Bounds.Left + 4;
            btnFTDelete.SetBounds(l + this.lvFeiertage.Left,
                sub.Bounds.Top + this.lvFeiertage.Top, w, sub.Bounds.Height + 2);
            btnFTDelete.Show();
        }




		/// <summary>
		/// The tax rate is parsed before the number. If either is not a number, nothing is saved, a
		/// warning is shown and the editors stay open for correction. Other parse exceptions, such
		/// as OverflowException for a number beyond int range, are not caught here.
		/// </summary>
		private void btnSaveKonten_Click(object sender, System.EventArgs e)
		{
			double d;
			int i;
			try
			{
				d = double.Parse(tbKontenSteuersatz.Text);
				i = int.Parse(tbKontoNummer.Text);
				KontenStruct ks = new KontenStruct();
				ks.KontoId = i;
				ks.Bezeichnung = tbKontoBezeichnung.Text;
				ks.Kontengruppe = tbKontengruppe.Text;
				ks.Steuersatz = d;
				
				// A positive Tag is the number the row had when double-clicked. It is passed as
				// the old key, so changing the number updates that row instead of inserting a new
				// one.
				if ((int)tbKontoNummer.Tag > 0) 
				{
					m_konto.save(ks, (int)tbKontoNummer.Tag);
				}
				else 
				{
					m_konto.save(ks);
				}
				// The list is refilled before the editors are hidden, so the saved values appear
				// at once.
				FillKonten();
				setInvisibleKonten();			
			}
			catch(FormatException)
			{
				MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//********************************** Speicherung Sprachen **********************
		private void btnSpracheSave_Click(object sender, System.EventArgs e)
		{
			// No validation is done, so empty text is saved as entered.
			SprachenStruct ss = new SprachenStruct() ;
			ss.Kuerzel = tbSpracheKuerzel.Text;
			ss.Bezeichnung = tbSpracheBezeichnung.Text;
			// A non-null Tag is the old abbreviation and gives an update keyed by it. Null means a
			// new language.
			if (tbSpracheKuerzel.Tag != null) 
			{
				m_sprache.save(ss, (string)tbSpracheKuerzel.Tag);
			}
			else 
			{
				m_sprache.save(ss);
			}
			FillSprachen();
			setInvisibleSprachen();
		}

		//********************************** Speicherung Laender **********************
		private void btnLandSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				LaenderStruct ls = new LaenderStruct() ;
				// A country id that is not a number aborts the save with the outer warning.
				ls.LandId = int.Parse(tbLandId.Text);
				ls.Deutsch = tbLandBezDeutsch.Text;
				ls.Englisch = tbLandBezEnglisch.Text;
				ls.Code2 = tbLandKuerzel2.Text;
				ls.Code3 = tbLandKuerzel3.Text;
				// An empty or non-numeric statistics number silently becomes 0 instead of blocking
				// the save.
				if (tbLandStatNr.Text.Length > 0) {
					try {
						ls.StatLandNr = int.Parse(tbLandStatNr.Text);
					} catch (FormatException) {
						ls.StatLandNr = 0;
					}
				} else {
					ls.StatLandNr = 0;
				}
				// The Tag from the double-click is the parsed old id, or 0 when the id text was
				// not numeric.
				if (tbLandId.Tag != null) 
				{
					m_land.save(ls, (int)tbLandId.Tag);
				}
				else 
				{
					m_land.save(ls);
				}
				FillLaender();
				setInvisibleLaender();			
			}
			catch(FormatException)
			{
				MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}
	}
}
