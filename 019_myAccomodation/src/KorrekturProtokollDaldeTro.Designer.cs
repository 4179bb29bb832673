namespace myAccomodation
{
    partial class KorrekturProtokollDaldeTro
    {
        /// <summary>
        /// Erforderliche Designervariable.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvProtokoll = new System.Windows.Forms.ListView();
            this.chRechjahr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chRechnr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chRechkopfid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chRechposid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chPreisdetailid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvProtokoll
            // 
            this.lvProtokoll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProtokoll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRechjahr,
            this.chRechnr,
            this.chRechkopfid,
            this.chRechposid,
            this.chPreisdetailid});
            this.lvProtokoll.FullRowSelect = true;
            this.lvProtokoll.GridLines = true;
            this.lvProtokoll.HideSelection = false;
            this.lvProtokoll.Location = new System.Drawing.Point(12, 12);
            this.lvProtokoll.Name = "lvProtokoll";
            this.lvProtokoll.Size = new System.Drawing.Size(560, 300);
            this.lvProtokoll.TabIndex = 0;
            this.lvProtokoll.UseCompatibleStateImageBehavior = false;
            this.lvProtokoll.View = System.Windows.Forms.View.Details;
            // 
            // chRechjahr
            // 
            this.chRechjahr.Text = "Rechnungsjahr";
            this.chRechjahr.Width = 100;
            // 
            // chRechnr
            // 
            this.chRechnr.Text = "Rechnungsnr.";
            this.chRechnr.Width = 100;
            // 
            // chRechkopfid
            // 
            this.chRechkopfid.Text = "Rechnungs-Id";
            this.chRechkopfid.Width = 100;
            // 
            // chRechposid
            // 
            this.chRechposid.Text = "Position-Id";
            this.chRechposid.Width = 100;
            // 
            // chPreisdetailid
            // 
            this.chPreisdetailid.Text = "Preisdetail-Id";
            this.chPreisdetailid.Width = 100;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchliessen.Location = new System.Drawing.Point(472, 324);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(100, 25);
            this.btnSchliessen.TabIndex = 1;
            this.btnSchliessen.Text = "Schließen";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // KorrekturProtokollDaldeTro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnSchliessen;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.btnSchliessen);
            this.Controls.Add(this.lvProtokoll);
            this.Name = "KorrekturProtokollDaldeTro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WS Korrektur Liste";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvProtokoll;
        private System.Windows.Forms.ColumnHeader chRechjahr;
        private System.Windows.Forms.ColumnHeader chRechnr;
        private System.Windows.Forms.ColumnHeader chRechkopfid;
        private System.Windows.Forms.ColumnHeader chRechposid;
        private System.Windows.Forms.ColumnHeader chPreisdetailid;
        private System.Windows.Forms.Button btnSchliessen;
    }
}
