using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Policy;
using System.Security.Permissions;

namespace SollaVio
{
    #region EditorChild

    public class EditorChild : System.Windows.Forms.Form
    {
        private TXTextControl.TextControl textControl1;
        private EditorMulti m_parent = null;
        /// <summary>
        /// Id passed by the parent and reported back on closing; independent of the Id property.
        /// </summary>
        private int m_id = 0;
        private String filename = "";

        /// <summary>
        /// Backs the Id property only; DocumentClosing never sees this value.
        /// </summary>
        private int id = 0;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// initialisiert ein Dokumentfenster des MultiEditors
        /// </summary>
        public EditorChild(EditorMulti parent, int id)
        {
            InitializeComponent();

            m_parent = parent;
            m_id = id;
        }

        /// <summary>
        /// gets or sets the profile id
        /// </summary>
        [DefaultValue(0), Category("Profile")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }


        /// <summary>
        /// setzt das Ribbon
        /// </summary>
        public void setRibbon(TXTextControl.Windows.Forms.Ribbon.Ribbon ribbon)
        {
            // Attaches to whichever control textControl1 holds at call time, so a control assigned
            // later through TextControl has no ribbon.
            textControl1.Ribbon = ribbon;
        }

        /// <summary>
        /// setzt die Statusbar
        /// </summary>
        public void setStatusBar(TXTextControl.StatusBar statusbar)
        {
            textControl1.StatusBar = statusbar;
        }

        /// <summary>
        /// setzt die rechte Randleiste
        /// </summary>
        public void setRulerBarV(TXTextControl.RulerBar rulerbar)
        {
            textControl1.VerticalRulerBar = rulerbar;
        }
        /// <summary>
        /// setzt die obere Randleiste
        /// </summary>
        public void setRulerBarH(TXTextControl.RulerBar rulerbar)
        {
            textControl1.RulerBar = rulerbar;
        }

        /// <summary>
        /// wenn Dokument geschlossen wird 
        /// </summary>
        private void EditorChild_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Tells the parent which document is going away, using the constructor id.
            m_parent.DocumentClosing(m_id);
        }

        /// <summary>
        /// gets or sets the wrapped TXTextControl TextControl to be bound to the Editor
        /// </summary>
        [DefaultValue(null), Category("Behavior")]
        public TXTextControl.TextControl TextControl
        {
            get { return textControl1; }
            // Replaces the reference only; the designer-created control stays in Controls.
            set { textControl1 = value; }
        }
        public void setTitel(String sValue)
        {
            this.Text = sValue;
        }
        /// <summary>
        /// gets or sets the file name of the document
        /// </summary>
        [DefaultValue(null), Category("Behavior")]
        public String Filename
        {
            get { return filename; }
            set { filename = value; }
        }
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

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.textControl1 = new TXTextControl.TextControl();
            this.SuspendLayout();
            // 
            // textControl1
            // 
            this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl1.FormattingPrinter = "Standard";
            this.textControl1.Location = new System.Drawing.Point(0, 0);
            this.textControl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textControl1.Name = "textControl1";
            this.textControl1.PageMargins.Bottom = 78.75D;
            this.textControl1.PageMargins.Left = 78.75D;
            this.textControl1.PageMargins.Right = 78.75D;
            this.textControl1.PageMargins.Top = 78.75D;
            this.textControl1.PageSize.Height = 1169.3099999999999D;
            this.textControl1.PageSize.Width = 826.81000000000006D;
            this.textControl1.Size = new System.Drawing.Size(1107, 1163);
            this.textControl1.TabIndex = 3;
            this.textControl1.UserNames = null;
            // 
            // EditorChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 1163);
            this.Controls.Add(this.textControl1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EditorChild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Dokument";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorChild_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
