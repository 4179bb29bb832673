/*
 * Builds a printable occupancy plan as a PDF from the bookings shown in a Janus TimeLine.
 * btnDrucken_Click reads the chosen date range and page format, collects each room's bookings with
 * their colours and icon, and splits the rooms into page-sized groups. printIt then draws a grid
 * of day columns and room rows for each group, page by page. While drawing, it fills htD, which
 * maps each day to its x position, and htZ, which maps "room|date" to that cell's page and row.
 * drawBuchung uses both tables to place each booking's bars, so every grid page must be drawn
 * before any booking is drawn. Finally the document is saved as belegungsplan.pdf and opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.TimeLine;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Collections;

namespace myAccomodation
{
    /// <summary>
    /// Dialog that asks for a date range and an orientation, then writes the plan. All layout state
    /// lives in fields, and printIt and drawBuchung share it.
    /// </summary>
    public class TerminplanDrucken:Form
    {
        /// <summary>
        /// Graphics of the page being drawn. seitenwechsel replaces it each time a page is added,
        /// so grid drawing always goes to the newest page.
        /// </summary>
        XGraphics graph;
        // Neue PDF-Seite anhängen
        PdfSharp.Pdf.PdfPage pdfPage;
        PdfDocument pdf; 

        /// <summary>
        /// The grid font is used for room numbers, day numbers and month labels. The narrower font
        /// below is used for guest names inside the booking bars.
        /// </summary>
        private XFont font = new XFont("Arial", 8, XFontStyleEx.Regular);
        private XFont fontGastname = new XFont("Arial Narrow", 7, XFontStyleEx.Regular);
        /// <summary>
        /// These two values index maxtage and maxzimmeronpage and are stored in the format combo
        /// box, so they must stay 0 and 1.
        /// </summary>
        public static int QUERFORMAT = 0; 
        public static int HOCHFORMAT = 1; 

        /// <summary>
        /// A thin black pen, used for every grid line.
        /// </summary>
        private XPen xp = new XPen(XColor.FromName("Black"), 0.4);
        DateTime dtVon = DateTime.Today;
        DateTime dtBis = DateTime.Today.AddDays(800);
        /// <summary>
        /// Width of the room-number column on the left. It is also the x where the first day column
        /// starts and where a continued booking bar begins on a later page.
        /// </summary>
        int laenge_zinr = 70;
        /// <summary>
        /// Added to rooms × 20 to give the bottom of the vertical lines. For 27 rooms that is 580,
        /// which matches the last row line at (27 + 2) × 20.
        /// </summary>
        int offset_oben = 40;
        int USE_FORMAT = QUERFORMAT;
        /// <summary>
        /// Days per page, indexed by USE_FORMAT: 25 in landscape and 17 in portrait. Each day is 30
        /// units wide.
        /// </summary>
        private int []maxtage = new int[] { 25, 17 };   
        /// <summary>
        /// Rooms per page, indexed by USE_FORMAT: 27 in landscape and 39 in portrait.
        /// </summary>
        private int[] maxzimmeronpage = new int[] { 27, 39 };
        int i,j;    // aktuelle Position   
        /// <summary>
        /// Month of the last column that got a month label. A new label is drawn only when a day's
        /// month differs from it.
        /// </summary>
        int mVgl;
        /// <summary>
        /// x of the current day's label box. It starts at 65 and grows by 30 per day, so the first
        /// day's label is centred at 85, in the middle of the column from 70 to 100.
        /// </summary>
        int pos = 65;
        /// <summary>
        /// One list of room numbers per page group, in timeline order. Each list holds at most
        /// maxzimmeronpage rooms.
        /// </summary>
        List<List<string>> listDaten = new List<List<string>>();
        /// <summary>
        /// Every booking that overlaps the chosen range, gathered before any drawing starts.
        /// </summary>
        List<terminplanPrintData> listData = new List<terminplanPrintData>();

        private TimeLine m_terminplan;
        private database m_db;
        /// <summary>
        /// Keyed "room|short date". Each entry holds the page graphics that show that room on that
        /// date, the row's y, the page's last date and the page's right-edge x. The first page that
        /// shows a date claims the key.
        /// </summary>
        Hashtable htZ = new Hashtable();
        /// <summary>
        /// Keyed by day. Each entry holds the x of that day's column centre (pos + 20). Only the
        /// first occurrence is stored, and the x values repeat for every room group, because each
        /// group starts again at pos 65.
        /// </summary>
        Hashtable htD = new Hashtable();
        /// <summary>
        /// Clipping bounds used by drawBuchung. A booking that crosses one of them is cut at it,
        /// and the bar end is shifted.
        /// </summary>
        DateTime minDate = DateTime.MinValue;
        DateTime maxDate = DateTime.MaxValue;

        /// <summary>
        /// PDFsharp finds no system fonts outside Windows: unless a font resolver is set, its
        /// failsafe resolver draws the plan's fonts (before the XFont fields are made).
        /// </summary>
        static TerminplanDrucken()
        {
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        /// <summary>
        /// The from-date defaults to the timeline's first date plus three days, and the to-date to
        /// its last date. Landscape is preselected.
        /// </summary>
        public TerminplanDrucken(database db, TimeLine terminplan)
        {
            InitializeComponent();
            m_db = db;
            m_terminplan = terminplan;

            this.dtpVon.Value = m_terminplan.FirstDate.AddDays(3);
            this.dtpBis.Value = m_terminplan.LastDate;

            // The ComboValue's Value is read back in btnDrucken_Click as USE_FORMAT, so it must be
            // one of the two index constants.
            this.cbFormat.Items.Add(new ComboValue("Querformat", QUERFORMAT));
            this.cbFormat.Items.Add(new ComboValue("Hochformat", HOCHFORMAT));
            this.cbFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Collects all data and then prints. The picker values are copied into dtVon/dtBis first,
        /// because the range filter and printIt read the fields, not the controls.
        /// </summary>
        private void btnDrucken_Click(object sender, EventArgs e)
        {
            pdf = new PdfDocument();

            this.dtVon = this.dtpVon.Value;
            this.dtBis = this.dtpBis.Value;
            this.USE_FORMAT = ((ComboValue)this.cbFormat.SelectedItem).Value;

            ReiseveranstalterBean rb = new ReiseveranstalterBean(m_db);
            BuchStatusFarbenBean bsFarben = new BuchStatusFarbenBean(m_db);
            List<BuchStatusFarbenStruct> buchstatus = bsFarben.getEntries();
            List<ReiseveranstalterStruct> lst = rb.getEntries(true);
            // Maps a tour operator Id to its stored ARGB colour. A duplicate Id would make
            // Hashtable.Add throw.
            Hashtable farben_reiveranst = new Hashtable();
            foreach (ReiseveranstalterStruct s in lst)
            {
                farben_reiveranst.Add(s.Id, s.Farbe);
            }

            XBrush buchfarb = XBrushes.Blue;
            XBrush resfarb = XBrushes.Gray;
            XBrush auscofarb = XBrushes.Red;
            XBrush eincofarb = XBrushes.Green;

            // Status colours from the database replace the default brushes by exact status name.
            // Statuses missing from the table keep Blue, Gray, Red or Green.
            foreach (BuchStatusFarbenStruct s in buchstatus)
            {
                if (s.BuchStatus.Equals("Ausgecheckt"))
                {
                    auscofarb = new XSolidBrush(XColor.FromArgb(s.Farbe));
                }
                else if (s.BuchStatus.Equals("Eingecheckt"))
                {
                    eincofarb = new XSolidBrush(XColor.FromArgb(s.Farbe));
                }
                else if (s.BuchStatus.Equals("Buchung"))
                {
                    buchfarb = new XSolidBrush(XColor.FromArgb(s.Farbe));
                }
                else if (s.BuchStatus.Equals("Reservierung"))
                {
                    resfarb = new XSolidBrush(XColor.FromArgb(s.Farbe));
                }
            }

            terminplanPrintData tpd = null;
            int memw = 0;
            List<string> aktliste = new List<string>();

            // Top-level group rows are floors, and their child rows are rooms. Rooms are visited
            // in the timeline's display order, and this order also fixes the order of pages and
            // rows.
            foreach (Janus.Windows.TimeLine.TimeLineGroupRow grp in m_terminplan.GetGroupRows())
            {
                string etage = (string)grp.Value;
                foreach (Janus.Windows.TimeLine.TimeLineGroupRow gr in grp.GetGroupRows())
                {
                    string zinr = (string)gr.Value;

                    // Keeps the text after the first ']' as the room number, so "[x] 12" gives
                    // "12". A room value without ']' is skipped completely and is not counted
                    // toward a page.
                    string[] st = zinr.Split(']');
                    if (st.Length > 1)
                    {
                        zinr = st[1].Trim();
                        aktliste.Add(zinr);
                        foreach (Janus.Windows.TimeLine.TimeLineItem item in gr.GetTimeLineItems())
                        {
                            // Keeps only bookings that overlap the range: they must end on or
                            // after dtVon and start on or before dtBis.
                            if (item.EndTime.CompareTo(dtVon) >= 0)
                            {
                                if (item.StartTime.CompareTo(dtBis) <= 0)
                                {
                                    tpd = new terminplanPrintData();
                                    tpd.zimmer = zinr;
                                    tpd.von = item.StartTime;
                                    tpd.bis = item.EndTime;
                                    tpd.gastname = item.Text;

                                    DataRow row = ((DataRowView)item.DataRow).Row;
                                    // These are unboxing casts, so columns 14, 11, 12, 10, 6 and
                                    // 15 must hold Int32. A DBNull or any other type throws
                                    // InvalidCastException.
                                    int osa = (int)row.ItemArray[14];

                                    // The lower bar takes the tour operator's colour from column
                                    // 14. An unknown operator gets gray.
                                    if (farben_reiveranst.ContainsKey(osa))
                                    {
                                        tpd.farbeU = new XSolidBrush(XColor.FromArgb((int)farben_reiveranst[osa]));
                                    }
                                    else
                                    {
                                        tpd.farbeU = XBrushes.Gray;
                                    }
                                    // The upper bar's status colour is chosen in priority order:
                                    // checked in (column 11), then checked out (12), then
                                    // reservation (10), and otherwise booking.
                                    if ((int)row.ItemArray[11] == 1)
                                    {
                                        tpd.farbeO = eincofarb;
                                    }
                                    else if ((int)row.ItemArray[12] == 1)
                                    {
                                        tpd.farbeO = auscofarb;
                                    }
                                    else if ((int)row.ItemArray[10] == 1)
                                    {
                                        tpd.farbeO = resfarb;
                                    }
                                    else
                                    {
                                        tpd.farbeO = buchfarb;
                                    }

                                    // Columns 6 (buchungskanal, online booking = 2) and 15
                                    // (nichtumbuchen) == 1 together take image 1; column 6 alone
                                    // takes image 0 and column 15 alone takes image 2.
                                    // Otherwise image stays null and no icon is drawn.
                                    if ((int)row.ItemArray[6] == 2 && (int)row.ItemArray[15] == 1)
                                    {
                                        // The icon is copied out of the timeline's ImageList as
                                        // PNG bytes, so PDFsharp can load it as an XImage.
                                        var ms = new System.IO.MemoryStream();
                                        m_terminplan.ImageList.Images[1].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                        tpd.image = XImage.FromStream(ms);
                                    }
                                    else if ((int)row.ItemArray[6] == 2)
                                    {
                                        var ms = new System.IO.MemoryStream();
                                        m_terminplan.ImageList.Images[0].Save( ms, System.Drawing.Imaging.ImageFormat.Png);
                                        tpd.image = XImage.FromStream(ms);
                                    }
                                    else if ((int)row.ItemArray[15] == 1)
                                    {
                                        var ms = new System.IO.MemoryStream();
                                        m_terminplan.ImageList.Images[2].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                        tpd.image = XImage.FromStream(ms);
                                    }

                                    listData.Add(tpd);
                                }
                            }
                        }

                        // Counts the rooms kept so far. When the count reaches the page limit, the
                        // list is closed. For 60 rooms in landscape this gives groups of 27, 27
                        // and 6.
                        memw++;
                        if (memw >= maxzimmeronpage[USE_FORMAT])
                        {
                            listDaten.Add(aktliste);
                            aktliste = new List<string>();
                            memw = 0;
                        }
                    }
                }
            }
            // Adds the last, partly filled group. If no room matched, listDaten stays empty and
            // the PDF gets no pages.
            if (aktliste.Count > 0)
            {
                listDaten.Add(aktliste);
            }
            // Printing happens before the dialog closes. A later click would need a new dialog,
            // because listData and listDaten are never cleared.
            printIt();
            this.Close();
        }

        /// <summary>
        /// For each room group, draws all days across as many pages as needed and registers the
        /// days and cells in htD/htZ. Then it draws every booking and saves. anzz counts days over
        /// all groups, and secondlast is the last day of the most recent full page.
        /// </summary>
        private void printIt()
        {
            int z = 0;
            int anzz = 0;
            DateTime secondlast = DateTime.MinValue;
            

            foreach (List<string> aktliste in listDaten)
            {
                // Every room group starts on a fresh page at dtVon, with the x positions reset, so
                // a day has the same x in every group.
                seitenwechsel(this.dtVon);
                // Setting the month to dtVon's month stops a second label for the first month,
                // which seitenwechsel has usually drawn already.
                mVgl = dtVon.Month;
                int zimmerdieserseite = aktliste.Count;

                int m = 0;
                foreach (DateTime dt in Util.EachDay(this.dtVon, this.dtBis)) 
                {
                    // Left edge of the current day column, from y 25 down to the bottom of the
                    // group's rows.
                    this.graph.DrawLine(xp, new XPoint(j, 25), new XPoint(j, zimmerdieserseite * 20 + offset_oben));
                    if (this.mVgl != dt.Month)
                    {
                        // Two-digit month and year, e.g. March 2025 prints "03/25", centred above
                        // the day where the month changes.
                        this.graph.DrawString(string.Format("{0:00}/{1:00}", dt.Month, dt.Year - 2000),
                            this.font, XBrushes.Black, new XRect(this.pos + 15, 0, 40, 25), XStringFormats.Center);
                        this.mVgl = dt.Month;
                    }

                    this.graph.DrawString(string.Format("{0}", dt.Day), this.font, XBrushes.Black, new XRect(this.pos, 18, 40, 25), XStringFormats.Center);


                    // Only the first page that shows a day sets its x. Later groups produce the
                    // same x anyway.
                    if (!htD.ContainsKey(dt))
                    {
                        htD.Add(dt, new PageData(graph, pos + 20, DateTime.MinValue, DateTime.MinValue, 0));
                  
                    }

                    // Moves to the next day column: 30 units further along.
                    this.pos += 30;
                    this.i += 20;
                    this.j += 30;
                    m++;
                    anzz++;
                    // The page is full. Draws the right border, the row lines and the room names,
                    // and claims every still-unclaimed cell up to this day for this page.
                    if (m >= this.maxtage[this.USE_FORMAT])
                    {
                        secondlast = new DateTime(dt.Year, dt.Month, dt.Day);
                        this.graph.DrawLine(xp, new XPoint(j, 25), new XPoint(j, zimmerdieserseite * 20 + offset_oben));
                        z = 0;
                        foreach (string zi in aktliste)
                        {
                            this.graph.DrawLine(xp, new XPoint(5, ((z + 2) * 20)), new XPoint(j, ((z + 2) * 20)));
                            this.graph.DrawString(zi, this.font,
                                XBrushes.Black, new XRect(0, ((z + 2) * 20) - 2, this.laenge_zinr, 25),
                                XStringFormats.Center);

                            // htD holds every day seen so far. Entries that are already claimed or
                            // lie after this page are skipped, so each room and date lands on
                            // exactly one page.
                            foreach (DictionaryEntry de in htD)
                            {
                                string key = string.Format("{0}|{1}",zi,((DateTime)de.Key).ToShortDateString());
                                

                                // An earlier page has already taken older dates, so only this
                                // page's days are added. maxDate is this page's last day and
                                // maxcoord is j, its right edge.
                                if (!htZ.ContainsKey(key) && ((DateTime)de.Key).CompareTo(dt) <= 0)
                                {
                                  
                                    htZ.Add(key, new PageData(graph, ((z+2)*20), dt, this.dtVon.AddDays(anzz), j));
                                }
                            }
                            z++;
                        }
                        this.graph.DrawLine(xp, new XPoint(5,((z + 2) * 20)),new XPoint(j,((z+2) * 20)));
                        // A new page follows only if the whole range spans more days than fit on
                        // one page. The new page's header uses the day that was just drawn.
                        if (dtBis.Subtract(dtVon).Days > m)
                        {
                            seitenwechsel(dt);
                            m = 0;
                        }
                    }
                }
                // wenn keine 2. Seite mehr da ist.
                this.graph.DrawLine(xp, new XPoint(j, 25), new XPoint(j, zimmerdieserseite * 20 + offset_oben));
                // Closes the last page of the group, which may be partly filled, in the same way
                // as a full page. Its remaining cells get dtBis as their end date.
                z = 0;
                foreach (string zi in aktliste)
                {
                    this.graph.DrawLine(xp, new XPoint(5, ((z + 2) * 20)), new XPoint(j, ((z+ 2) * 20)));
                    this.graph.DrawString(zi, this.font,
                        XBrushes.Black, new XRect(0, ((z + 2) * 20) - 2, this.laenge_zinr, 25),
                        XStringFormats.Center);

                    foreach (DictionaryEntry de in htD)
                    {
                        string key = string.Format("{0}|{1}", zi, ((DateTime)de.Key).ToShortDateString());


                        if (!htZ.ContainsKey(key))
                        {

                            // Any date still unclaimed, which means the days on this last page,
                            // maps to this page. maxcoord is the x where its columns end.
                            htZ.Add(key, new PageData(graph, ((z + 2) * 20), dtBis, secondlast, j));
                        }
                    }
                    z++;
                }

                this.graph.DrawLine(xp, new XPoint(5, ((z + 2) * 20)), new XPoint(j, ((z + 2) * 20)));

            }
            

            // Bookings are drawn only now, because a booking may span pages whose cells must
            // already be in htZ.
            foreach (terminplanPrintData tpd in listData)
            {
                drawBuchung(tpd.gastname, tpd.zimmer, tpd.von, tpd.bis, tpd.farbeU, tpd.farbeO, tpd.image);
            }

            string fli = "belegungsplan.pdf";

            // An existing file is deleted first. If that fails, for example because a viewer holds
            // the file open, the user is asked whether to try saving anyway or to cancel.
            bool geht = true;
            if (System.IO.File.Exists(fli))
            {
                try
                {
                    System.IO.File.Delete(fli);
                }
                catch (Exception)
                {
                    geht = false;
                    if (MessageBox.Show("Bitte die vorherige Druckausgabe (PDF-Datei) schließen! Klicken Sie auf JA wenn Sie die Datei geschlossen haben, auf NEIN wenn Sie den Vorgang abbrechen wollen!", "Ausgabe noch offen",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        geht = true;
                    }
                }
            }
            if (geht)
            {
                pdf.Save(fli);
                System.Diagnostics.Process.Start(fli);
            }

            // Releases the page graphics reached through htZ, then closes the document.
            foreach (DictionaryEntry de in htZ)
            {
                ((PageData)de.Value).xgraph.Dispose();
            }
            pdf.Close();
        }

        /// <summary>
        /// Draws one booking as two bars: a thin status bar over a taller operator bar holding the
        /// guest name. The x values come from htD and the row and page from htZ. A booking whose
        /// end lies on another page is drawn in two parts.
        /// </summary>
        private void drawBuchung(string sName, string sZiNr, DateTime dtV, DateTime dtB, XBrush clrU, XBrush clrO, XImage image)
        {
            // Times of day are dropped so the start and end are looked up as whole days.
            dtV = new DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
            dtB = new DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
            int vx = 0;
            int bx = 0;
            int cy = 0;

           
            int korrx = 0;
            int korrw = 0;

            XGraphics von = null;
            XGraphics bis = null;
            DateTime pageend = DateTime.MinValue;

            // A booking that starts before minDate but ends after it is cut to minDate, and its
            // bar starts 20 units further left.
            if (dtV.CompareTo(minDate) < 0 && dtB.CompareTo(minDate) > 0)
            {
                dtV = minDate;
                korrx = -20;

            }
            if (dtB.CompareTo(maxDate) > 0 && dtV.CompareTo(maxDate) <= 0)
            {
                dtB = maxDate;
                korrw = 22;
            }

            // The bar starts 2 units right of the arrival day's column centre. If the day is not
            // printed, vx stays 0.
            if (htD.ContainsKey(dtV))
            {
                vx = ((PageData)htD[dtV]).coord + 2;
            }
           


            if (htD.ContainsKey(dtB))
            {
               
                // The bar ends 5 units left of the departure day's centre. For an arrival at x 85
                // and a departure at x 145, the bar runs from 87 to 140.
                bx = ((PageData)htD[dtB]).coord - 5;
            }
           

            

            // Page and row of the arrival cell. pageend is that page's last day, which the
            // split-bar width uses.
            string skey = string.Format("{0}|{1}", sZiNr, dtV.ToShortDateString());

            if (htZ.ContainsKey(skey))
            {
                PageData pd = (PageData)htZ[skey];
                cy = pd.coord;
                von = pd.xgraph;
                pageend = pd.maxDate;
            }

            skey = string.Format("{0}|{1}", sZiNr, dtB.ToShortDateString());
            if (htZ.ContainsKey(skey))
            {
                PageData pd = (PageData)htZ[skey];
                cy = pd.coord;
                bis = pd.xgraph;
            }
            else
            {
                // The departure day is not printed (it falls after dtBis). This walks back one day
                // at a time, down to the arrival day, to the nearest printed cell, and ends the
                // bar at that page's right edge + 2.
                DateTime cmpdt = new DateTime(dtB.Year, dtB.Month, dtB.Day);
                while (cmpdt.CompareTo(dtV) > 0)
                {
                    cmpdt = cmpdt.Subtract(new TimeSpan(1, 0, 0, 0));
                    skey = string.Format("{0}|{1}", sZiNr, cmpdt.ToShortDateString());
                    if (htZ.ContainsKey(skey))
                    {
                        PageData pd = (PageData)htZ[skey];
                        cy = pd.coord;
                        bis = pd.xgraph;
                        bx = pd.maxcoord+2;
                        break;
                    }
                }
            }



             

            // Different graphics mean the arrival and departure cells are on different pages, or
            // one of them is not printed. Each present part is then drawn on its own page.
            if (von != bis)
            {
                string clipbuchvon = "";
                string clipbuchbis = "";

               

               
                // The first part runs to the page edge. With vx 87 and pageend 24 days after
                // arrival, the right end is 87 + 720 + 15 = 822, which reaches the grid border at
                // 820.
                korrw = 15;

                XPoint p1, p2;
                
                if (von != null)
                {
                    p1 = new XPoint(vx + korrx, cy + 3);
                    p2 = new XPoint(vx + (pageend.Subtract(dtV).Days * 30) + korrw, cy + 6);
                    XRect rect = new XRect(p1, p2);
                    von.DrawRectangle(clrO, rect);
                    p1 = new XPoint(vx + korrx, cy + 6);
                    p2 = new XPoint(vx + ((pageend.Subtract(dtV).Days) * 30) + korrw, cy + 18);
                    rect = new XRect(p1, p2);
                    von.DrawRectangle(clrU, rect);

                    if (image != null)
                    {
                        von.DrawImage(image, p1.X - 3,  p1.Y, 10, 10);
                        rect.X += 5;
                    }

                    // A name wider than the bar keeps a share of its characters in proportion to
                    // the width. For 20 characters measuring 100 in a bar 50 wide, 10 are kept.
                    XSize xs = von.MeasureString(sName, fontGastname);
                    if (xs.Width > rect.Width)
                    {
                        int len = sName.Length;
                        double calclen = rect.Width * len / xs.Width;
                        clipbuchvon = sName.Substring(0, (int)calclen);
                    }
                    else
                    {
                        clipbuchvon = sName;
                    }
                    von.DrawString(clipbuchvon, fontGastname, XBrushes.Black, rect, XStringFormats.CenterLeft);
                }
                if (bis != null)
                {
                    // The continuation starts at the left edge of the grid (x 70) on the page of
                    // the departure cell.
                    p1 = new XPoint(laenge_zinr, cy + 3);
                    p2 = new XPoint(bx, cy + 6);
                    XRect rect = new XRect(p1, p2);
                    bis.DrawRectangle(clrO, rect);
                    p1 = new XPoint(laenge_zinr, cy + 6);
                    p2 = new XPoint(bx, cy + 18);
                    rect = new XRect(p1, p2);

                    bis.DrawRectangle(clrU, rect);

                    if (image != null)
                    {
                        bis.DrawImage(image, p1.X - 3, p1.Y, 10, 10);
                        rect.X += 5;
                    }

                    XSize xs = bis.MeasureString(sName, fontGastname);
                    if (xs.Width > rect.Width)
                    {
                        int len = sName.Length;
                        double calclen = rect.Width * len / xs.Width;
                        clipbuchbis = sName.Substring(0, (int)calclen);
                    }
                    else
                    {
                        clipbuchbis = sName;
                    }
                    bis.DrawString(clipbuchbis, fontGastname, XBrushes.Black, rect
                        , XStringFormats.CenterLeft);
                }
            }
            else
            {
                // Both ends are on the same page. If the arrival cell is not printed, von is null
                // and nothing is drawn.
                if (von != null)
                {
                    XPoint p1 = new XPoint(vx + korrx, cy + 3);
                    XPoint p2 = new XPoint(bx + korrw, cy + 6);
                    XRect rect = new XRect(p1, p2);
                    von.DrawRectangle(clrO, rect);
                    p1 = new XPoint(vx + korrx, cy + 6);
                    p2 = new XPoint(bx + korrw, cy + 18);
                    rect = new XRect(p1, p2);
                    von.DrawRectangle(clrU, rect);

                    if (image != null)
                    {
                        von.DrawImage(image, p1.X - 3, p1.Y, 10, 10);
                        rect.X += 5;
                    }

                    XSize xs = von.MeasureString(sName, fontGastname);
                    if (xs.Width > rect.Width)
                    {
                        int len = sName.Length;
                        double calclen = rect.Width * len / xs.Width;
                        sName = sName.Substring(0, (int)calclen);
                    }
                    von.DrawString(sName, fontGastname, XBrushes.Black, rect
                    , XStringFormats.CenterLeft);
                }
            }
        }

        /// <summary>
        /// Adds a page in the chosen orientation and makes it the current drawing target. The month
        /// header is drawn for dt, and the x positions are reset for the first column.
        /// </summary>
        private void seitenwechsel(DateTime dt)
        {
            pdfPage = pdf.AddPage();
            if (USE_FORMAT == QUERFORMAT)
            {
                pdfPage.Orientation = PdfSharp.PageOrientation.Landscape;
            }
            else
            {
                pdfPage.Orientation = PdfSharp.PageOrientation.Portrait;
            }


            this.graph = XGraphics.FromPdfPage(pdfPage);
  
            // No header is drawn when dt is the last day of its month. The next page then opens on
            // the 1st, where the day loop draws the new month's label itself.
            if (dt.AddDays(1).Day != 1)
            {
                this.graph.DrawString(string.Format("{0:00}/{1:00}", dt.Month, dt.Year - 2000),
                font, XBrushes.Black, new XRect(70, 0, 40, 25), XStringFormats.Center);
            }

            // j goes back to the left edge of the day grid and pos to the first label box.
            this.i = offset_oben;
            this.j = this.laenge_zinr;
            this.pos = 65;
        }

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.btnDrucken = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "von:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 79);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "bis:";
            // 
            // dtpVon
            // 
            this.dtpVon.Location = new System.Drawing.Point(79, 30);
            this.dtpVon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(290, 29);
            this.dtpVon.TabIndex = 2;
            // 
            // dtpBis
            // 
            this.dtpBis.Location = new System.Drawing.Point(79, 72);
            this.dtpBis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(290, 29);
            this.dtpBis.TabIndex = 3;
            // 
            // btnDrucken
            // 
            this.btnDrucken.Location = new System.Drawing.Point(79, 166);
            this.btnDrucken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(290, 46);
            this.btnDrucken.TabIndex = 4;
            this.btnDrucken.Text = "Drucken";
            this.btnDrucken.UseVisualStyleBackColor = true;
            this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 115);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "Format:";
            // 
            // cbFormat
            // 
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Location = new System.Drawing.Point(79, 112);
            this.cbFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(290, 29);
            this.cbFormat.TabIndex = 6;
            // 
            // TerminplanDrucken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 225);
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDrucken);
            this.Controls.Add(this.dtpBis);
            this.Controls.Add(this.dtpVon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TerminplanDrucken";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Terminplan drucken";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.Button btnDrucken;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFormat;

        #endregion
    }

    /// <summary>
    /// One booking ready to draw: room number, start and end, guest text, upper status brush, lower
    /// operator brush, and an icon, which is null when no icon applies.
    /// </summary>
    public class terminplanPrintData
    {
        public terminplanPrintData()
        {

        }

        public string zimmer { get; set; }
        public DateTime von { get; set; }
        public DateTime bis { get; set; }
        public string gastname { get; set; }
        public XBrush farbeO { get; set; }
        public XBrush farbeU { get; set; }
        public XImage image { get; set; }
        
    }
    /// <summary>
    /// Where a day column or a room row of the plan lies: the page's graphics, the x of the day
    /// (or y of the room row), the last day of that page, the day across the page break and the x
    /// of the page's end.
    /// </summary>
    public class PageData
    {
        public XGraphics xgraph;
        /// <summary>
        /// In htD this is the x of a day column's centre. In htZ it is the y of a room row's top
        /// line, e.g. 40 for the first row.
        /// </summary>
        public int coord;
        public DateTime maxDate;
        public DateTime breakDate;
        /// <summary>
        /// x where the page's day columns end. This is j when the cell was claimed, e.g. 70 + 25 ×
        /// 30 = 820 on a full landscape page.
        /// </summary>
        public int maxcoord;

        public PageData(XGraphics xgraph, int coord, DateTime maxDate, DateTime breakDate, int maxcoord)
        {
            this.xgraph = xgraph;
            this.coord = coord;
            this.maxDate = maxDate;
            this.breakDate = breakDate;
            this.maxcoord = maxcoord;
        }
    }
    /// <summary>
    /// Bundles a RechposStruct with an int count and a double amount, all set once in the
    /// constructor.
    /// </summary>
    public class tmpWSStruct // Workstruct
    {
        public RechposStruct rps;
        public int anzahl;
        public double betrag;

        public tmpWSStruct(RechposStruct r, int a, double b)
        {
            this.rps = r;
            this.anzahl = a;
            this.betrag = b;
        }
    }

}
