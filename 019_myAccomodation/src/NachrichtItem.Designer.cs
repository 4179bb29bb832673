using System.Windows.Forms;
namespace myAccomodation
{
    partial class NachrichtItem
    {
        /// <summary> 
        /// Variable zum Designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NachrichtItem ) );
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pbWiederherstellen = new System.Windows.Forms.PictureBox();
            this.pbLoeschen = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.labelSendungsinformationen = new System.Windows.Forms.Label();
            this.labelBetreff = new System.Windows.Forms.Label();
            this.labelNachricht = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ( (System.ComponentModel.ISupportInitialize)( this.splitContainer1 ) ).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pbWiederherstellen ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pbLoeschen ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.splitContainer2 ) ).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add( this.pbWiederherstellen );
            this.splitContainer1.Panel1.Controls.Add( this.pbLoeschen );
            this.splitContainer1.Panel1.Controls.Add( this.splitContainer2 );
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add( this.labelNachricht );
            this.splitContainer1.Size = new System.Drawing.Size( 725, 88 );
            this.splitContainer1.TabIndex = 2;
            // 
            // pbWiederherstellen
            // 
            this.pbWiederherstellen.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbWiederherstellen.Image = ( (System.Drawing.Image)( resources.GetObject( "pbWiederherstellen.Image" ) ) );
            this.pbWiederherstellen.Location = new System.Drawing.Point( 631, 0 );
            this.pbWiederherstellen.Name = "pbWiederherstellen";
            this.pbWiederherstellen.Size = new System.Drawing.Size( 47, 50 );
            this.pbWiederherstellen.TabIndex = 7;
            this.pbWiederherstellen.TabStop = false;
            this.pbWiederherstellen.Click += new System.EventHandler( this.pbWiederherstellen_Click );
            this.pbWiederherstellen.MouseHover += new System.EventHandler( this.pbWiederherstellen_MouseHover );
            // 
            // pbLoeschen
            // 
            this.pbLoeschen.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbLoeschen.Image = ( (System.Drawing.Image)( resources.GetObject( "pbLoeschen.Image" ) ) );
            this.pbLoeschen.Location = new System.Drawing.Point( 678, 0 );
            this.pbLoeschen.Name = "pbLoeschen";
            this.pbLoeschen.Size = new System.Drawing.Size( 47, 50 );
            this.pbLoeschen.TabIndex = 0;
            this.pbLoeschen.TabStop = false;
            this.pbLoeschen.Click += new System.EventHandler( this.pbLoeschen_Click );
            this.pbLoeschen.MouseHover += new System.EventHandler( this.pbLoeschen_MouseHover );
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add( this.labelSendungsinformationen );
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add( this.labelBetreff );
            this.splitContainer2.Size = new System.Drawing.Size( 725, 50 );
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 6;
            // 
            // labelSendungsinformationen
            // 
            this.labelSendungsinformationen.AutoSize = true;
            this.labelSendungsinformationen.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelSendungsinformationen.Location = new System.Drawing.Point( 0, 0 );
            this.labelSendungsinformationen.Name = "labelSendungsinformationen";
            this.labelSendungsinformationen.Padding = new System.Windows.Forms.Padding( 10, 2, 0, 0 );
            this.labelSendungsinformationen.Size = new System.Drawing.Size( 133, 19 );
            this.labelSendungsinformationen.TabIndex = 5;
            this.labelSendungsinformationen.Text = "Senderinformationen";
            // 
            // labelBetreff
            // 
            this.labelBetreff.AutoSize = true;
            this.labelBetreff.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelBetreff.Location = new System.Drawing.Point( 0, 0 );
            this.labelBetreff.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.labelBetreff.Name = "labelBetreff";
            this.labelBetreff.Padding = new System.Windows.Forms.Padding( 10, 4, 0, 0 );
            this.labelBetreff.Size = new System.Drawing.Size( 60, 21 );
            this.labelBetreff.TabIndex = 3;
            this.labelBetreff.Text = "Betreff";
            this.labelBetreff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNachricht
            // 
            this.labelNachricht.AutoSize = true;
            this.labelNachricht.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelNachricht.Location = new System.Drawing.Point( 0, 0 );
            this.labelNachricht.Name = "labelNachricht";
            this.labelNachricht.Padding = new System.Windows.Forms.Padding( 10, 0, 0, 0 );
            this.labelNachricht.Size = new System.Drawing.Size( 73, 17 );
            this.labelNachricht.TabIndex = 4;
            this.labelNachricht.Text = "Nachricht";
            // 
            // NachrichtItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.splitContainer1 );
            this.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "NachrichtItem";
            this.Size = new System.Drawing.Size( 725, 88 );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.Panel2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.splitContainer1 ) ).EndInit();
            this.splitContainer1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pbWiederherstellen ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pbLoeschen ) ).EndInit();
            this.splitContainer2.Panel1.ResumeLayout( false );
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout( false );
            this.splitContainer2.Panel2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.splitContainer2 ) ).EndInit();
            this.splitContainer2.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelNachricht;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label labelSendungsinformationen;
        private System.Windows.Forms.Label labelBetreff;
        private System.Windows.Forms.PictureBox pbLoeschen;
        private System.Windows.Forms.PictureBox pbWiederherstellen;
        private ToolTip toolTip1;
    }
}
