/*
 * Shows one message as a card: a header line with sender details, the subject, the wrapped body
 * text, and a delete or restore icon chosen by the message status. The owning Nachrichten form
 * builds each card, passes itself in, and receives the icon clicks through deleteItem and
 * restoreItem. Incoming guest messages are marked read through setAsReaded as soon as their card
 * is built. Width comes from the owner, and height follows the wrapped body through setWidth and
 * setHeigth, which the owner calls again on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class NachrichtItem : UserControl
    {
        /// <summary>
        /// Message record this card shows; only its Id is used when the owner reloads it for delete
        /// or restore.
        /// </summary>
        private NachrichtenStruct m_ns;
        /// <summary>
        /// Owning form that carries out delete, restore and the read flag.
        /// </summary>
        private Nachrichten m_n;

        public NachrichtItem( NachrichtenStruct ns, String gastname, 
                              BelegungenStruct bs, LeistungseinheitStruct les, 
                              int width,
                              Nachrichten n )
        {
            InitializeComponent();

            this.Betreff = ns.Betreff;
            this.Nachricht = ns.Nachricht;

            m_ns = ns;
            m_n = n;

            // Sender "Gast" selects the received wording; any other sender value gets the sent
            // wording.
            if ( ns.Sender.Equals( "Gast" ) ) {
                // Placeholder {7} puts the deleted marker in front of the text. Booking and unit
                // may be null; the null-conditional calls then yield null, and String.Format
                // renders those places as empty text.
                this.Sendungsinformationen = String.Format( "{7}empfangen von Gast am {0} {1}, Gastname: {2}, Aufenthalt: {3} - {4} in {5} ({6})",
                                                            ns.Lastchange.ToShortDateString(), ns.Lastchange.ToShortTimeString(),
                                                            gastname, bs?.Von.ToShortDateString(), bs?.Bis.ToShortDateString(),
                                                            les?.Bezeichnung, les?.Nummer,
                                                            ns.Status == Constants.STATUS_GELOESCHT ? "GELÖSCHT - " : "" );
                // Building the card is what marks an incoming guest message as read in the
                // database.
                m_n.setAsReaded( ns );
            }
            else {
                this.Sendungsinformationen = String.Format( "{7}gesendet an Gast am {0} {1}, Gastname: {2}, Aufenthalt: {3} - {4} in {5} ({6})",
                                                            ns.Lastchange.ToShortDateString(), ns.Lastchange.ToShortTimeString(),
                                                            gastname, bs?.Von.ToShortDateString(), bs?.Bis.ToShortDateString(),
                                                            les?.Bezeichnung, les?.Nummer,
                                                            ns.Status == Constants.STATUS_GELOESCHT ? "GELÖSCHT - " : "" );
            }

            // Exactly one of the two icons is visible, so a card offers delete or restore, never
            // both.
            if ( ns.Status == Constants.STATUS_GELOESCHT )
            {
                pbLoeschen.Visible = false;
                pbWiederherstellen.Visible = true;
            }
            else
            {
                pbLoeschen.Visible = true;
                pbWiederherstellen.Visible = false;
            }

            setWidth( width );
        }

        public void setWidth( int width )
        {
            this.Width = width;
            // Capping the auto-sized body label at the card width makes its text wrap. Its height
            // is capped at the card height minus the header container, e.g. 88 - 50 = 38 at design
            // size.
            this.labelNachricht.MaximumSize = new Size( this.Width,
                                                        this.Height - splitContainer2.Height );
            this.splitContainer1.Size = new Size( this.Width,
                                                  splitContainer1.Height );
            this.splitContainer2.Size = new Size( this.Width,
                                                  splitContainer2.Height );
        }

        public void setHeigth()
        {
            // Height is the wrapped body plus the header plus 20 spare pixels, e.g. 17 + 50 + 20 =
            // 87.
            this.Height = labelNachricht.Height + splitContainer2.Height + 20;
        }

        public String Sendungsinformationen
        {
            get { return labelSendungsinformationen.Text; }
            set { labelSendungsinformationen.Text = value; }
        }

        public String Betreff
        {
            get { return labelBetreff.Text; }
            set { labelBetreff.Text = value; }
        }

        public String Nachricht
        {
            get { return labelNachricht.Text; }
            set
            {
                labelNachricht.Text = value;
                // Setting the text resizes the card at once; in the constructor this happens
                // before setWidth, so the owner's resize pass corrects it later.
                setHeigth();
            }
        }

        private void pbLoeschen_Click( object sender, EventArgs e )
        {
            // The owner chooses between hard delete and the deleted status, then rebuilds the
            // whole list, which replaces this card.
            m_n.deleteItem( m_ns );
        }

        private void pbWiederherstellen_Click( object sender, EventArgs e )
        {
            m_n.restoreItem( m_ns );
        }

        private void pbWiederherstellen_MouseHover( object sender, EventArgs e )
        {
            toolTip1.ToolTipTitle = "Nachricht wiederherstellen";
            toolTip1.Show( "Die Nachricht wird vollständig wiederhergestellt.", this.pbWiederherstellen );
        }

        private void pbLoeschen_MouseHover( object sender, EventArgs e )
        {
            toolTip1.ToolTipTitle = "Nachricht löschen";
            toolTip1.Show( "Sofern die Nachricht noch nicht gelesen wurde, wird sie direkt gelöscht.\r\nAnsonsten wird sie als gelöscht markiert.", this.pbLoeschen );
        }
    }
}
