namespace myAccomodation
{
	using System;
	using System.Collections.Generic;
	using System.Data;
    using System.ComponentModel;
    using System.Drawing;
	using System.Windows.Forms;
	public partial class Belegungsplan
	{
		#region Windows-Formular-Designer generierter Code
	
	    private void terminplan_MouseDown(object sender, MouseEventArgs e)
	    {
	        Janus.Windows.TimeLine.TimeLineArea area = terminplan.HitTest(e.X, e.Y);
	        if (area == Janus.Windows.TimeLine.TimeLineArea.TimeIntervalsPane)
	        {
	            Janus.Windows.TimeLine.TimeLineGroupRow groupItem = terminplan.GetGroupRowAt(e.X, e.Y);
	            if (groupItem.ParentRow != null)
	            {
	                string[] textArray = ((string)groupItem.ParentRow.Value).Split('-');
	                String[] textArray2 = null;
	                string leistung = "";
	                if (textArray.Length > 1)
	                {
	                    textArray2 = textArray[0].Split(']');
	                    if (textArray2.Length > 1)
	                    {
	                        leistung = textArray2[1].Trim();
	                    }
	                    else
	                    {
	                        textArray2 = textArray[1].Split(']');
	                        if (textArray2.Length > 1)
	                        {
	                            leistung = textArray2[1].Trim();
	                        }
	                    }
	                }
	    
	                if (leistung.Length >= 1)
	                {
	                    string ln = groupItem.Value.ToString();
	                    ln = ln.Split(']')[1].Trim();
	    
	                    tslZiNr.Text = ln + "  [" + leistung + "]";
	    
	    
	                    LeistungStruct l = new LeistungBean(m_db).getLeistung(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, leistung);
	                    if (l != null)
	                    {
	                        LeistungseinheitStruct le = new LeistungseinheitBean(m_db).getEinheit(l.Id,ln);
	                        if (le != null)
	                        {
	                            if (le.Beschreibung.Length > 0)
	                            {
	                                tslBeschreibung.Text = le.Beschreibung.Replace("\n", "").Replace("\r", "");
	                                tslBeschreibung.ToolTipText = le.Beschreibung.Replace("\n", "").Replace("\r", "");
	                            }
	                            else
	                            {
	                                tslBeschreibung.Text = "";
	                                tslBeschreibung.ToolTipText = "";
	                            }
	    
	                            tslEtage.Text = le.Etage;
	                            if (l.Wohneinheiten.ToString().Length > 0)
	                            {
	                                tslAnzWE.Text = l.Wohneinheiten.ToString() + " WE";
	                            }
	                            else
	                            {
	                                tslAnzWE.Text = "";
	                            }
	    
	                            if (l.WohnSchlafraeume.ToString().Length > 0)
	                            {
	                                tslWSR.Text = l.WohnSchlafraeume.ToString() + " WSR";
	                            }
	                            else
	                            {
	                                tslWSR.Text = "";
	                            }
	    
	                            if (l.Betten > 0)
	                            {
	                                tslAnzBetten.Text = l.Betten.ToString() + " Bett" + (l.Betten.ToString().Equals("1") ? "" : "en"); ;
	                                if (l.DavonZusatzbetten > 0)
	                                {
	                                    tslAnzBetten.Text += String.Format(" (davon {0} ZSB)", l.DavonZusatzbetten);
	                                }
	                            }
	                            else
	                            {
	                                tslAnzBetten.Text = "";
	                            }
	    
	                            if (l.Groesse.ToString().Length > 0)
	                            {
	                                tslGroesse.Text = l.Groesse.ToString() + "m²";
	                            }
	                            else
	                            {
	                                tslGroesse.Text = "";
	                            }
	    
	                            tslLBez.Text = l.Bezeichnung;
	                            if (!tslLBez.Text.Equals(le.Bezeichnung))
	                            {
	                                tslLEBez.Text = le.Bezeichnung;
	                            }
	                            else
	                            {
	                                tslLEBez.Text = "";
	                            }
	    
	    
	                            tslPersBel.Text = String.Format("{0}-{1} Pers. | {2}-{3} Erw. | {4}-{5} Kinder",
	                                l.MinPers, l.MaxPers, l.MinErw, l.MaxErw, l.MinKinder, l.MaxKinder);
	    
	                            LeistungsartStruct la = new LeistungsartBean(m_db).getArt(l.Leistungart);
	                            if (la != null)
	                            {
	                                tslZimTyp.Text = la.Bezeichnung;
	                            }
	                            else
	                            {
	                                tslZimTyp.Text = "";
	                            }
	    
	                            LeistungskategorienStruct lk = new LeistungskategorienBean(m_db).getLeistungskategorie(l.Leistungkategorie);
	                            if (lk != null)
	                            {
	                                tslZimKat.Text = lk.Bezeichnung;
	                            }
	                            else
	                            {
	                                tslZimKat.Text = "";
	                            }
	    
	                        }
	                    }
	                }
	            }
	        }
	        if (m_f.m_userinfo.darfBelegungenVerwalten())
	        {
	            if (area == Janus.Windows.TimeLine.TimeLineArea.TimeSpansPane)
	            {
	                if (e.Button == MouseButtons.Left)
	                {
	                    bInsertBuchung = true;
	                    ptStartCoordsBuchung = e.Location;
	                }
	                else if (e.Button == MouseButtons.Right)
	                {
	                    bInsertBlocker = true;
	                    ptStartCoordsBlocker = e.Location;
	                }
	            }
	            else if (e.Button == MouseButtons.Right)
	            {
	                if (bInsertBlocker == false)
	                {
	                    currentTLI = terminplan.GetItemAt(e.X, e.Y);
	                    if (currentTLI != null)
	                    {
	                        belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
	    
	                        int belegungid = dr.pid;
	    
	                        if ((string)dr.ItemArray[5] == "")
	                        {
	                            return;
	                        }
	                        else
	                        {
	                            BelegungenBean b = new BelegungenBean(m_db);
	                            if (dr.buchungskanal == Constants.CHANNEL_BLOCKERBUCHUNG)
	                            {
	                                BelegungenStruct bs = b.getBelegung(belegungid);
	                                List<BelegungenStruct> bl = b.getBlocker(bs.Mandantid, bs.Von, bs.Bis);
	                                if (bl.Count > 1)
	                                {
	                                    DialogResult dlgr = MessageBox.Show("Es sind mehrere Blocker im gleichen Zeitraum vorhanden. Sollen alle gelöscht werden?", "Wirklich löschen",
                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
	                                    if (dlgr == DialogResult.Yes)
	                                    {
	                                        foreach (BelegungenStruct bs2 in bl)
	                                        {
	                                            b.delete(bs2.Id);
	                                        }
	                                    }
	                                    else if (dlgr == DialogResult.No)
	                                    {
	                                        b.delete(belegungid);
	                                    }
	                                }
	                                else
	                                {
	                                    DialogResult dlgr = MessageBox.Show("Soll der Block-Eintrag wirklich gelöscht werden?", "Wirklich löschen",
	                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
	                                    if (dlgr == DialogResult.Yes)
	                                    {
	                                        b.delete(belegungid);
	                                    }
	                                }
	                            }
	                            else
	                            {
	                                BuchungposBean bp = new BuchungposBean(m_db);
	                                List<BuchungposStruct> l = bp.getBuchungposFromBelegungid(belegungid);
	                                Boolean checkedInAll = true;
	                                Boolean checkedOutAll = true;
	                                if (l.Count > 0)
	                                {
	                                    l = bp.getBuchungposFromBuchungid(l[0].Buchungid);
	                                    foreach (BuchungposStruct bpi in l)
	                                    {
	                                        BelegungenStruct bi = b.getBelegung(bpi.Belegungid);
	                                        if (bi != null)
	                                        {
	                                            if (bi.CheckedIn == 0)
	                                                checkedInAll = false;
	                                            if (bi.CheckedOut == 0)
	                                                checkedOutAll = false;
	                                            if (!checkedInAll && !checkedOutAll)
	                                                break;
	                                        }
	                                    }
	                                }
	                                Boolean bez = BuchungUtils.isAllBezahlt(m_db, belegungid);
	                                btnBezahlt.Checked = bez;
	                                m_bCurrentAllBezahlt = bez;
	                                if (bez)
	                                {
	                                    btnZahlungErfassen.Text = "Zahlung ändern";
	                                }
	                                else
	                                {
	                                    btnZahlungErfassen.Text = "Zahlung erfassen";
	                                }
	                                btnFesteBuchung.Checked = dr.reservierung == 0;
	                                btnReservierung.Checked = dr.reservierung == 1;
	                                btnReservierung.Enabled = true;
	                                if (dr.checkedin == 1 || dr.checkedout == 1)
	                                {
	                                    btnReservierung.Enabled = false;
	                                }
	                                btnAbgerechnet.Checked = false;
	                                btnEingecheckt.Checked = dr.checkedin == 1;
	                                btnAusgecheckt.Checked = dr.checkedout == 1;
	    
	    
	                                btnEincheckenAlle.Checked = checkedInAll;
	                                btnAuscheckenAlle.Checked = checkedOutAll;
	                                btnUmparken.Enabled = false;
	                                btnUmparken.Tag = 0;
	                                btnAenderungsverlauf.Tag = belegungid;
	                                btnEventBuchen.Tag = belegungid;
	                                btnPreCheckIn.Tag = belegungid;
	                                btnMSFormularDrucken.Tag = belegungid;
	                                int abgerechnet = BuchungUtils.isAbgerechnet(m_db, belegungid);
	                                if (abgerechnet != Constants.NICHT_ABGERECHNET)
	                                {
	                                    btnUmparken.Enabled = true;
	                                    btnUmparken.Tag = belegungid;
	                                    btnZahlungErfassen.Enabled = Constants.ZAHLUNG_AKTIV;
	                                    if (abgerechnet == Constants.KOMPLETT_ABGERECHNET)
	                                    {
	                                        btnAbgerechnet.Text = "Abgerechnet";
	                                    }
	                                    else
	                                    {
	                                        btnAbgerechnet.Text = "Teilweise abgerechnet";
	                                    }
	                                    btnAbgerechnet.Checked = true;
	                                    ddBtnGastAbrechnen.Enabled = false;
	
	                                    ddBtnBuchungAbrechnen.Text = "Abrechnung ändern";
	                                }
	                                else
	                                {
	                                    btnZahlungErfassen.Enabled = false;
	                                    btnAbgerechnet.Checked = false;
	                                    ddBtnGastAbrechnen.Enabled = true;
	                                    ddBtnBuchungAbrechnen.Text = "Buchung abrechnen";
	    
	                                    if (b.getBelegung(belegungid).Abgerechnet == 1)
	                                    {
	                                        btnAbgerechnet.Checked = true;
	                                        btnAbgerechnet.Text = "Abgerechnet (Import)";
	                                    }
	                                    else
	                                    {
	                                        btnAbgerechnet.Text = "Abgerechnet";
	                                    }
	                                }
	    
	                                ddBtnGastAbrechnen.Tag = currentTLI;
	                                ddBtnBuchungAbrechnen.Tag = currentTLI;
	                                btnEingecheckt.Tag = currentTLI;
	                                btnAusgecheckt.Tag = currentTLI;
	                                btnBezahlt.Tag = currentTLI;
	    
	                                btnSchriftverkehrBestaetigung.Enabled = Util.hasBuchBest(m_db, belegungid);
	                                btnSchriftverkehrRechnung.Enabled = Util.hasRechnung(m_db, belegungid);
	                                tbReservierungBis.TextBox.Text = "";
	                                if (btnReservierung.Checked)
	                                {
	                                    tbReservierungBis.Visible = true;
	                                    tbReservierungBis.Tag = belegungid;
	                                    BelegungenStruct bis = b.getBelegung(belegungid);
	                                    if (bis.ReservierungBis != DateTime.MinValue)
	                                    {
	                                        tbReservierungBis.TextBox.Text = bis.ReservierungBis.ToShortDateString();
	                                    }
	                                }
	                                else
	                                {
	                                    tbReservierungBis.Visible = false;
	                                }
	                                if (l.Count > 0)
	                                {
	                                    btnNachrichten.Tag = l[0].Buchungid;
	                                }
	    
	                                ctxMenuBuchungdetails.Show();
	                            }
	                        }
	                    }
	                }
	            }
	        }
	    }
	    private void terminplan_Paint(object sender, PaintEventArgs e)
	    {
	        using (var p = new Pen(Color.Red, 2))
	        {
	            if (rect.Height > terminplan.RowHeight / 2)
	            {
	                rect.Height = terminplan.RowHeight / 2;
	            }
	            e.Graphics.DrawRectangle(p, rect);
	        }
	    }
	
		private void terminplan_DoubleClick(object sender, EventArgs e)
		{
		    if (m_f.m_userinfo.darfBelegungenVerwalten())
		    {
		        MouseEventArgs e2 = (MouseEventArgs)e;
		        if (terminplan.HitTest(e2.X, e2.Y) != Janus.Windows.TimeLine.TimeLineArea.TimeSpansPane)
		        {
		            currentTLI = terminplan.GetItemAt(e2.X, e2.Y);
		            if (currentTLI != null)
		            {
		                belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		
		                string id = dr.id;
		                int belegungid = dr.pid;
		
		                // event rows hold the event id in pid, not a booking id
		                if ((string)dr.ItemArray[5] == "" || dr.bezeichnung.Equals(" - Ereignisse -"))
		                {
		                    return;
		                }
		
		                string name = currentTLI.ParentRow.ParentRow.GroupCaption;
		
		                if (dr.buchungskanal != Constants.CHANNEL_BLOCKERBUCHUNG)
		                {
		
		                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
		                    lb.load(belegungid, false, DateTime.MinValue, DateTime.MinValue);
		                    try
		                    {
		                        lb.ShowDialog();
		                        aktualisiereTerminplan(name);                    
		                    }
		                    catch (NullReferenceException )
		                    {
		                    }
		                }
		            }
		        }
		    }
		    else
		    {
		        MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		    }
		}
		private void terminplan_EditingItem(object sender, Janus.Windows.TimeLine.ItemCancelEventArgs e)
		{
		    if (e.Item.DataRow != null)
		    {
		        belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)e.Item.DataRow).Row;
		        if (dr.buchungskanal != Constants.CHANNEL_BLOCKERBUCHUNG)
		        {
		            e.Cancel = true;
		        }
		    }
		    else
		    {
		        e.Cancel = true;
		    }
		}
		private void dropDownCommandAlleStornieren_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    if (currentTLI != null)
		    {
		        if (m_f.m_userinfo.darfBuchungenStornieren())
		        {
		            if (currentTLI.DataRow != null)
		            {
		                belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		                int belegungid = dr.pid;
		                if (BuchungUtils.StornierenWork(m_db, belegungid, true, m_f.m_userinfo.Id))
		                {
		                    terminplan.Items.Remove(currentTLI);
		                    aktualisiereTerminplan();
		                }
		            }
		        }
		        else
		        {
		            MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		        }
		    }
		}
		private void btnBuchungStornieren_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    if (currentTLI != null)
		    {
		        if (m_f.m_userinfo.darfBuchungenStornieren())
		        {
		            if (currentTLI.DataRow != null)
		            {
		                belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		
		                int belegungid = dr.pid;
		                if (BuchungUtils.StornierenWork(m_db, belegungid, false, m_f.m_userinfo.Id))
		                {
		                    terminplan.Items.Remove(currentTLI);
		                }
		            }
		        }
		        else
		        {
		            MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		        }
		    }
		}
		private void btnAbrechnen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    if (m_f.m_userinfo.darfRechnungenVerwalten())
		    {
		        Janus.Windows.TimeLine.TimeLineItem tl = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;
		        if (currentTLI.DataRow != null)
		        {
		            belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		
		            string id = dr.id;
		            int belegungid = dr.pid;
		
		            BelegungenBean b = new BelegungenBean(m_db);
		            BuchungposBean bpb = new BuchungposBean(m_db);
		            List<BuchungposStruct> bpl = bpb.getBuchungposFromBelegungid(belegungid);
		
		            if (bpl.Count > 0)
		            {
		                BelegungenStruct bs = b.getBelegung(belegungid);
		                if (bs.CheckedOut == 0 && bs.CheckedIn == 1)
		                {
		                    if (MessageBox.Show("Soll der Gast ausgecheckt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                    {
		                        doCheckOUTAll(bpl[0].Buchungid, 1);
		                    }
		                }
		                m_f.RechnungErfassen(bpl[0].Buchungid, 0, DateTime.MinValue);
		            }
		        }
		    }
		    else
		    {
		        MessageBox.Show("Sie haben keine Berechtigung Rechnungen zu erstellen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		    }
		}
		private void ddBtnGastAbrechnen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    if (m_f.m_userinfo.darfRechnungenStornieren())
		    {
		        Janus.Windows.TimeLine.TimeLineItem tl = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;
		        if (currentTLI.DataRow != null)
		        {
		            belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		
		            string id = dr.id;
		            int belegungid = dr.pid;
		
		            BuchungposBean bpb = new BuchungposBean(m_db);
		            List<BuchungposStruct> bpl = bpb.getBuchungposFromBelegungid(belegungid);
		
		            if (bpl.Count > 0)
		            {
		
		                BuchungenStruct bs = new BuchungenBean(m_db).getBuchung(bpl[0].Buchungid);
		    
		
		                DateTime bis = DateTime.MinValue;
		                BelegungenStruct bst = new BelegungenBean(m_db).getBelegung(bpl[0].Belegungid);
		                if (bst != null)
		                {
		                    bis = Util.cloneDateTime(bst.Bis);
		                }
		    
		                m_f.RechnungErfassen(0, bs.GastId, bis);
		            }
		        }
		    }
		    else
		    {
		        MessageBox.Show("Sie haben keine Berechtigung Rechnungen zu stornieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		    }
		}
		private void btnEingecheckt_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    {
		        Janus.Windows.TimeLine.TimeLineItem tl = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;
		        if (currentTLI.DataRow != null)
		        {
		            belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		
		            string id = dr.id;
		            int belegungid = dr.pid;
		
		            BelegungenBean b = new BelegungenBean(m_db);
		            BelegungenStruct bs = b.getBelegung(belegungid);
		            if (bs.CheckedIn == 1)
		            {
		                if (bs.CheckedOut == 0)
		                {
		                    bs.CheckedIn = 0;
		                    if (m_f.useBAOS && m_f.isStromAktiv(bs.Leistungseinheitid))
		                    {
		                        if (MessageBox.Show("Soll die hinterlegte Zählereinheit gesperrt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                        {
		                            m_f.stromSauleSchalten(bs.Leistungseinheitid, false);
		                            if (m_f.isStromAktiv(bs.Leistungseinheitid))
		                            {
		                                MessageBox.Show("Die Zählereinheit konnte nicht gesperrt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		                            }
		                            else
		                            {
		                                MessageBox.Show("Die Zählereinheit wurde gesperrt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		                            }
		                        }
		                    }
		                }
		            }
		            else
		            {
		                bs.CheckedIn = 1;
		                bs.CheckInDatum = System.DateTime.Now;
		                if (m_f.useBAOS)
		                {
		                    Double dw = m_f.getZaehlerwert(bs.Leistungseinheitid);
		                    if (dw != -1)
		                    {
		                        Boolean zaehlerstandSichern = true;
		                        if (!bs.CheckInDatum.Equals(DateTime.MinValue) && bs.CheckInZaehlerstand > 0)
		                        {
		                            if (MessageBox.Show("Es wurde bereits vorher ein wieder rückgänig gemachter Check-In durchgeführt. Dabei wurde bereits CheckIn-Zeitpunkt und ein Zählerstand registriert. Wollen Sie die Werte mit diesem Check-In neu setzen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
		                            {
		                                zaehlerstandSichern = false;
		                            }
		                        }
		                        if (zaehlerstandSichern)
		                        {
		                            bs.CheckInZaehlerstand = dw;
		                        }
		
		                        if (!m_f.isStromAktiv(bs.Leistungseinheitid))
		                        {
		                            if (MessageBox.Show("Soll die hinterlegte Zählereinheit freigeschaltet werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                            {
		                                m_f.stromSauleSchalten(bs.Leistungseinheitid, true);
		                                if (!m_f.isStromAktiv(bs.Leistungseinheitid))
		                                {
		                                    MessageBox.Show("Die Zählereinheit konnte nicht freigeschaltet werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		                                }
		                                else
		                                {
		                                    MessageBox.Show("Die Zählereinheit wurde freigeschaltet!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		                                }
		                            }
		                        }
		                        else
		                        {
		                            MessageBox.Show("Achtung, die Zählereinheit ist bereits freigeschaltet!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		                        }
		                    }
		                }
		            }
		            b.save(bs, bs.Id, DateTime.MinValue, DateTime.MinValue);
		            aktualisiereTerminplan();
		            List<BuchungposStruct> bpl = new BuchungposBean(m_db).getBuchungposFromBelegungid(belegungid);
		            if (bpl != null && bpl.Count > 0)
		            {
		                BuchungenStruct bs2 = new BuchungenBean(m_db).getBuchung(bpl[0].Buchungid);
		                HistorieBean.fireGastAngereist(m_db, bs.Mandantid, bs2.GastId, bs.Id, m_f.m_userinfo.Id);
		            }
		        }
		    }
		}
		private void btnAusgecheckt_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
		    {
		        Janus.Windows.TimeLine.TimeLineItem tl = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;
		        if (currentTLI.DataRow != null)
		        {
		            belegungsplanDataSet.DataTable1Row dr = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
		            string id = dr.id;
		            int belegungid = dr.pid;
		            GastdatenBean g = new GastdatenBean(m_db);
		            BelegungenBean b = new BelegungenBean(m_db);
		            BelegungenStruct bs = b.getBelegung(belegungid);
		            if (bs.CheckedOut == 1)
		            {
		                bs.CheckedOut = 0;
		                if (bs.CheckOutZaehlerstand > 0)
		                {
		                    if (MessageBox.Show("Es ist ein Zählerstand hinterlegt, soll der Zählerstand zurückgesetzt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
		                    {
		                        bs.CheckOutZaehlerstand = 0;
		                    }
		                }
		                if (m_f.useBAOS)
		                {
		                    if (!m_f.isStromAktiv(bs.Leistungseinheitid))
		                    {
		                        if (MessageBox.Show("Aktuell ist die hinterlegte Zählereinheit gesperrt, soll Sie freigeschaltet werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                        {
		                            m_f.stromSauleSchalten(bs.Leistungseinheitid, true);
		                            if (!m_f.isStromAktiv(bs.Leistungseinheitid))
		                            {
		                                MessageBox.Show("Die Zählereinheit konnte nicht freigeschaltet werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		                            }
		                            else
		                            {
		                                MessageBox.Show("Die Zählereinheit wurde freigeschaltet!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		                            }
		                        }
		                    }
		                }
		            }
		            else if (bs.CheckedIn == 1)
		            {
		                bs.CheckedOut = 1;
		                bs.CheckOutDatum = System.DateTime.Now;
		                if (m_f.useBAOS)
		                {
		                    Double dw = m_f.getZaehlerwert(bs.Leistungseinheitid);
		                    if (dw != -1)
		                    {
		                        bs.CheckOutZaehlerstand = dw;
		                    }
		                    if (m_f.isStromAktiv(bs.Leistungseinheitid))
		                    {
		                        if (MessageBox.Show("Soll die hinterlegte Zählereinheit gesperrt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                        {
		                            m_f.stromSauleSchalten(bs.Leistungseinheitid, false);
		                            if (m_f.isStromAktiv(bs.Leistungseinheitid))
		                            {
		                                MessageBox.Show("Die Zählereinheit konnte nicht gesperrt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		                            }
		                            else
		                            {
		                                MessageBox.Show("Die Zählereinheit wurde gesperrt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		                            }
		                        }
		                    }
		
		                }
		            }
		
		            b.save(bs, bs.Id, DateTime.MinValue, DateTime.MinValue);
		            aktualisiereTerminplan();
		            List<BuchungposStruct> bpl = new BuchungposBean(m_db).getBuchungposFromBelegungid(belegungid);
		            if (bpl != null && bpl.Count > 0)
		            {
		                BuchungenStruct bs2 = new BuchungenBean(m_db).getBuchung(bpl[0].Buchungid);
		                HistorieBean.fireGastAbgereist(m_db, bs.Mandantid, bs2.GastId, bs.Id, m_f.m_userinfo.Id);
		                g.setGastFlag(bs2.GastId, bs.Von);
		            }
		        }
		    }
		}
	
		#endregion
	}
}
