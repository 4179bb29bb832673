/*
 * Lists messages for one booking, or for all bookings when the filter is 0, as NachrichtItem cards
 * in a scrolling panel, and lets the user filter, refresh, write, delete and restore them. fill is
 * the single rebuild path: it queries the messages and, per message, looks up booking, guest,
 * first booking position, occupancy and unit before adding a card. Each handler that changes data
 * or filter ends in fill with m_buchungid and the show-deleted button state, so those two values
 * define the view. Cards call back into deleteItem, restoreItem and setAsReaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class Nachrichten : Form
    {
        private MainForm m_f;
        private database m_db;
        private NachrichtenBean nb;
        private BuchungenBean bb;
        private BuchungposBean bpb;
        private GastdatenBean gb;
        private BelegungenBean belb;
        private LeistungseinheitBean leb;
        /// <summary>
        /// Current booking filter, 0 meaning all bookings; used by every refresh and by the
        /// new-message dialog.
        /// </summary>
        private int m_buchungid;

        /// <summary>
        /// Cards currently shown, kept so that size changes can resize them without a new query.
        /// </summary>
        private List<NachrichtItem> niList = new List<NachrichtItem>();

        public Nachrichten( MainForm f, database db, int buchungid )
        {
            InitializeComponent();

            m_f = f;
            m_db = db;
            nb = new NachrichtenBean( m_db );
            bb = new BuchungenBean( m_db );
            bpb = new BuchungposBean( m_db );
            gb = new GastdatenBean( m_db );
            belb = new BelegungenBean( m_db );
            leb = new LeistungseinheitBean( m_db );

            // A positive id starts the form filtered and shows the id in the filter box; zero or a
            // negative value lists all messages.
            if ( buchungid > 0 ) {
                m_buchungid = buchungid;
                tbFilterBuchid.Text = String.Format( "{0}", buchungid );
                fill( buchungid, tsbtnGeloeschteAnzeigen.Checked );
            }
            else
                fill( 0, tsbtnGeloeschteAnzeigen.Checked );
        }

        public void fill( int buchungid, bool bGeloeschte )
        {
            // Clearing the panel also removes the empty-list placeholder, so it is added back
            // below when nothing matches.
            flpNachrichten.Controls.Clear();
            niList.Clear();

            List<NachrichtenStruct> al = null;
            if ( buchungid == 0 )
                al = nb.getListAll( bGeloeschte );
            else
                al = nb.getList( buchungid, bGeloeschte);

            if ( al.Count == 0 )
            {
                panelKeineNachrichten.Visible = true;
                flpNachrichten.Controls.Add( panelKeineNachrichten );
            }
            else 
            {
                for ( int i = 0; i < al.Count; i++ )
                {
                    BuchungenStruct bb_struct = bb.getBuchung( al[ i ].BuchungId );
                    GastdatenStruct gb_struct = gb.getGast( bb_struct.GastId );

                    List<BuchungposStruct> bpbl = bpb.getBuchungposFromBuchungid( al[ i ].BuchungId );

                    BelegungenStruct belb_struct = null;
                    LeistungseinheitStruct les = null;
                    // Only the first booking position supplies stay dates and unit; with none,
                    // both stay null and the card leaves those fields blank.
                    if ( bpbl != null && bpbl.Count > 0 )
                    {
                        belb_struct = belb.getBelegung( bpbl[ 0 ].Belegungid );
                        les = leb.getEinheit( belb_struct.Leistungseinheitid );
                    }

                    // Passing this form lets the card call back for delete, restore and marking as
                    // read.
                    NachrichtItem ni = new NachrichtItem( al[ i ], gb_struct.getGastname(), belb_struct, les, getWidth() ,this);
                    ni.Dock = DockStyle.Top;
                    niList.Add( ni );
                    flpNachrichten.Controls.Add( ni );
                }
            }
        }

        private void Nachrichten_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Tag is cast to ToolStripItem and handed to the main form, which drops this window
            // from its window list.
            m_f.removeFromFensterliste( (ToolStripItem)this.Tag );
        }

        private int getWidth()
        {
            // Cards are 45 pixels narrower than the form, e.g. 935 - 45 = 890 at design width.
            return this.Width-45;
        }

        private void Nachrichten_SizeChanged( object sender, EventArgs e )
        {
            for ( int i = 0; i < niList.Count; i++ ) 
            {
                NachrichtItem ni = niList[ i ];
                if ( ni != null ) {
                    ni.setWidth( getWidth() );
                    // Width goes first because the new width changes how the body wraps, and so
                    // the height.
                    ni.setHeigth();
                }
            }
        }

        private void tsbtnRefresh_Click( object sender, EventArgs e )
        {
            fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
        }

        public void setBuchid( int buchid )
        {
            tbFilterBuchid.Text = String.Format( "{0}", buchid );
            m_buchungid = buchid;
            fill( buchid, tsbtnGeloeschteAnzeigen.Checked );
        }

        private void tbFilterBuchid_Leave( object sender, EventArgs e )
        {
            if ( tbFilterBuchid.Text.Length > 0 )
            {
                try
                {
                    // Text that is not a number throws FormatException, which is swallowed,
                    // leaving both the filter and the list as they were.
                    m_buchungid = int.Parse( tbFilterBuchid.Text );
                    fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
                }
                catch ( FormatException )
                { /* einfach ignorieren */ }
            }
            else
            {
                // An empty box clears the filter and lists all messages again.
                m_buchungid = 0;
                fill( 0, tsbtnGeloeschteAnzeigen.Checked );
            }
        }

        private void tsbtnNeueNachricht_Click( object sender, EventArgs e )
        {
            // Without a filter m_buchungid is 0, and that is what the dialog receives; the list
            // reloads only when it returns OK.
            NeueNachricht nn = new NeueNachricht( m_db, m_buchungid, m_f.m_userinfo.Id);
            if ( nn.ShowDialog() == DialogResult.OK ) 
            {
                fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
            }
        }

        public void deleteItem( NachrichtenStruct ni )
        {
            // The record is reloaded by Id so the decision uses the current database state rather
            // than the card's copy.
            NachrichtenStruct ns = nb.getNachricht( ni.Id );
            // Only an unread message from sender "Vermieter" is removed for good, after a Yes/No
            // prompt defaulting to No; any other message just gets the deleted status and stays
            // stored.
            if ( ns.Gelesen == 0 && ns.Sender.Equals( "Vermieter" ) )
            {
                if ( MessageBox.Show( "Nachricht wird unwiderbringlich gelöscht, fortfahren?",
                                      "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
                    nb.delete( ni );
            }
            else {
                ns.Status = Constants.STATUS_GELOESCHT;
                nb.save( ns );
            }

            // The list is rebuilt even when the prompt was answered No.
            fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
        }

        public void restoreItem( NachrichtenStruct ni )
        {
            NachrichtenStruct ns = nb.getNachricht( ni.Id );
            // Restoring sets the status back to valid regardless of the read flag.
            ns.Status = Constants.STATUS_GUELTIG;
            nb.save( ns );
            fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
        }

        // Für den Gast als gelesen zeichnen
        public void setAsReaded( NachrichtenStruct ni )
        {
            NachrichtenStruct ns = nb.getNachricht( ni.Id );
            // Only guest messages get the read flag; messages from any other sender are left
            // unchanged.
            if ( ns.Sender.Equals( "Gast" ) ) {
                ns.Gelesen = 1;
                nb.save( ns );
            }
        }

        private void tsbtnGeloeschteAnzeigen_Click( object sender, EventArgs e )
        {
            // CheckOnClick has already toggled the button, so Checked is the new state to filter
            // with.
            fill( m_buchungid, tsbtnGeloeschteAnzeigen.Checked );
        }
    }
}
