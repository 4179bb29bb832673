namespace myAccomodation
{
    partial class TSEExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnExportStarten = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMandanten = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnTarExportStarten = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExportStarten
            // 
            this.btnExportStarten.Location = new System.Drawing.Point(156, 147);
            this.btnExportStarten.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportStarten.Name = "btnExportStarten";
            this.btnExportStarten.Size = new System.Drawing.Size(438, 80);
            this.btnExportStarten.TabIndex = 9;
            this.btnExportStarten.Text = "Export starten";
            this.btnExportStarten.UseVisualStyleBackColor = true;
            this.btnExportStarten.Click += new System.EventHandler(this.btnExportStarten_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 102);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 18);
            this.label2.TabIndex = 8;
            this.label2.Text = "bis:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 18);
            this.label1.TabIndex = 7;
            this.label1.Text = "Zeitraum:";
            // 
            // dtpBis
            // 
            this.dtpBis.Location = new System.Drawing.Point(156, 98);
            this.dtpBis.Margin = new System.Windows.Forms.Padding(4);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(436, 26);
            this.dtpBis.TabIndex = 6;
            // 
            // dtpVon
            // 
            this.dtpVon.Location = new System.Drawing.Point(156, 64);
            this.dtpVon.Margin = new System.Windows.Forms.Padding(4);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(436, 26);
            this.dtpVon.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 31);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Mandant:";
            // 
            // cbMandanten
            // 
            this.cbMandanten.FormattingEnabled = true;
            this.cbMandanten.Location = new System.Drawing.Point(156, 28);
            this.cbMandanten.Name = "cbMandanten";
            this.cbMandanten.Size = new System.Drawing.Size(436, 26);
            this.cbMandanten.TabIndex = 11;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 356);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(654, 32);
            this.progressBar1.TabIndex = 12;
            // 
            // btnTarExportStarten
            // 
            this.btnTarExportStarten.Location = new System.Drawing.Point(156, 235);
            this.btnTarExportStarten.Margin = new System.Windows.Forms.Padding(4);
            this.btnTarExportStarten.Name = "btnTarExportStarten";
            this.btnTarExportStarten.Size = new System.Drawing.Size(438, 80);
            this.btnTarExportStarten.TabIndex = 13;
            this.btnTarExportStarten.Text = "TAR Export starten";
            this.btnTarExportStarten.UseVisualStyleBackColor = true;
            this.btnTarExportStarten.Click += new System.EventHandler(this.btnTarExportStarten_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Location = new System.Drawing.Point(0, 338);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 18);
            this.label4.TabIndex = 14;
            this.label4.Text = "...";
            // 
            // TSEExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 388);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnTarExportStarten);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.cbMandanten);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnExportStarten);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpBis);
            this.Controls.Add(this.dtpVon);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TSEExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TSE Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TSEExport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnExportStarten;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMandanten;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnTarExportStarten;
        private System.Windows.Forms.Label label4;
    }
}
