/*
 * Manages the Dirs21 complete-transfer schedule on this form by saving a weekday and time entry,
 * deleting it, or opening a list row for editing. The id of the entry being edited is carried in
 * the Tag of the save and delete buttons, and a missing or non-positive Tag means a new entry.
 * After each save or delete, the edit fields are hidden and the list is refilled.
 */
using System;
using System.Security;

using System.Windows.Forms;

using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX;


namespace myAccomodation
{
	public partial class MandantenStamm : System.Windows.Forms.Form
	{
		#region DIRS21
		private void btnSaveCTDirs21_Click(object sender, EventArgs e)
		{
			// Without a selected weekday the click does nothing.
			if ( cbWtDirs21.SelectedItem != null )
			{
				try
				{
					string[] time_values = tbUhrzeitCTDirs21.Text.Split(':');
					// The DateTime is built only to check the text and is then discarded: "25:00"
					// throws ArgumentOutOfRangeException, "12" has no second part and throws
					// IndexOutOfRangeException, and "ab:cd" throws FormatException, while
					// "08:30:59" passes because only the first two parts are read.
					new DateTime(1900, 1, 1, int.Parse(time_values[0]), int.Parse(time_values[1]), 0);
					
					OtaCompleteTransferStruct octs = null;
					if ( btnSaveCTDirs21.Tag != null && (int)btnSaveCTDirs21.Tag > 0 )
						octs = (OtaCompleteTransferStruct)m_omb.get((int)btnSaveCTDirs21.Tag);

					// A Tag id with no stored entry also leads to inserting a new entry with Id 0.
					if ( octs == null )	 // einfügen
					{
						octs = new OtaCompleteTransferStruct();
						octs.Id = 0;
					}

					octs.Wochentag 		 = ( (ComboValue)cbWtDirs21.SelectedItem).Value;
					octs.Uhrzeit   		 = tbUhrzeitCTDirs21.Text;
					octs.ExtSystem 		 = "Dirs21";
					octs.Lastchange 	 = DateTime.Now;
					octs.Lastchangeuserid= m_f.m_userinfo.Id;
					octs.MandantId 		 = int.Parse(bbMandanten.SelectedItem.Key);
					octs.Status 		 = 0;
					
					// The schedule on m_f is refreshed only when saving succeeds, but the fields
					// are hidden and the list refilled either way.
					if ( m_omb.save(octs) ) m_f.setCTZeitplanDirs21();
					this.hideCTFieldsDirs21();
					this.fillCTEntriesDirs21();
				}
				catch ( ArgumentOutOfRangeException )
				{
					MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				catch ( FormatException )
				{
					MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				catch ( IndexOutOfRangeException )
				{
					MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}


		private void btnDeleteCTDirs21_Click(object sender, EventArgs e)
		{
			if ( btnDeleteCTDirs21.Tag != null 
				&& (int)btnDeleteCTDirs21.Tag > 0 
				&& m_omb.get((int)btnDeleteCTDirs21.Tag) != null )
			{
				m_omb.delete((int)btnDeleteCTDirs21.Tag);
			}
			
			this.hideCTFieldsDirs21();
			this.fillCTEntriesDirs21();
		}


		private void lvCTDirs21_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewHitTestInfo hitTest = lvCTDirs21.HitTest(e.X, e.Y);
			// Clicks outside any row or cell are ignored.
			if (hitTest.Item == null) return;
			if (hitTest.SubItem == null) return;
			
			this.editLineDirs21(hitTest.Item);
		}
		#endregion

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}}
