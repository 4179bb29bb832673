namespace myAccomodation
{
    partial class Statistik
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statistik));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel1 = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.clbBuchungskanalAuswahl = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDatenErmitteln = new System.Windows.Forms.Button();
            this.clbArrangementAuswahl = new System.Windows.Forms.CheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.clbLeistungAuswahl = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIntervallAuswahl = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.statistikAufenthaltBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statistikAufenthaltDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statistikAufenthaltDataSet = new myAccomodation.statistikAufenthaltDataSet();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbChartType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbChartValues = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnShowValues = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDrucken = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dataTable1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.belegungsplanDataSet = new myAccomodation.belegungsplanDataSet();
            this.gridEXExporter1 = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.dataTable1TableAdapter = new myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter();
            this.statistikAufenthaltTableAdapter = new myAccomodation.statistikAufenthaltDataSetTableAdapters.statistikAufenthaltTableAdapter();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uiTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltDataSet)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.uiTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.belegungsplanDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel1.Controls.Add(this.clbBuchungskanalAuswahl);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.btnDatenErmitteln);
            this.splitContainer1.Panel1.Controls.Add(this.clbArrangementAuswahl);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.clbLeistungAuswahl);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.cbIntervallAuswahl);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.dtpBis);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.dtpVon);
            this.splitContainer1.Panel1MinSize = 350;
            this.splitContainer1.Panel2.Controls.Add(this.uiTab1);
            this.splitContainer1.Size = new System.Drawing.Size(1135, 682);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(22, 532);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(309, 23);
            this.progressBar1.TabIndex = 16;
            // 
            // clbBuchungskanalAuswahl
            // 
            this.clbBuchungskanalAuswahl.CheckOnClick = true;
            this.clbBuchungskanalAuswahl.FormattingEnabled = true;
            this.clbBuchungskanalAuswahl.Location = new System.Drawing.Point(22, 456);
            this.clbBuchungskanalAuswahl.Name = "clbBuchungskanalAuswahl";
            this.clbBuchungskanalAuswahl.Size = new System.Drawing.Size(311, 44);
            this.clbBuchungskanalAuswahl.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 436);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(183, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "Buchungskanal Einschränkung:";
            // 
            // btnDatenErmitteln
            // 
            this.btnDatenErmitteln.Location = new System.Drawing.Point(22, 575);
            this.btnDatenErmitteln.Name = "btnDatenErmitteln";
            this.btnDatenErmitteln.Size = new System.Drawing.Size(309, 34);
            this.btnDatenErmitteln.TabIndex = 13;
            this.btnDatenErmitteln.Text = "Daten ermitteln";
            this.btnDatenErmitteln.UseVisualStyleBackColor = true;
            this.btnDatenErmitteln.Click += new System.EventHandler(this.btnDatenErmitteln_Click);
            // 
            // clbArrangementAuswahl
            // 
            this.clbArrangementAuswahl.CheckOnClick = true;
            this.clbArrangementAuswahl.FormattingEnabled = true;
            this.clbArrangementAuswahl.Location = new System.Drawing.Point(22, 299);
            this.clbArrangementAuswahl.Name = "clbArrangementAuswahl";
            this.clbArrangementAuswahl.Size = new System.Drawing.Size(311, 124);
            this.clbArrangementAuswahl.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 278);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Arrangement Einschränkung:";
            // 
            // clbLeistungAuswahl
            // 
            this.clbLeistungAuswahl.CheckOnClick = true;
            this.clbLeistungAuswahl.FormattingEnabled = true;
            this.clbLeistungAuswahl.Location = new System.Drawing.Point(20, 124);
            this.clbLeistungAuswahl.Name = "clbLeistungAuswahl";
            this.clbLeistungAuswahl.Size = new System.Drawing.Size(311, 144);
            this.clbLeistungAuswahl.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Leistungseinschränkung:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Intervall:";
            // 
            // cbIntervallAuswahl
            // 
            this.cbIntervallAuswahl.FormattingEnabled = true;
            this.cbIntervallAuswahl.Location = new System.Drawing.Point(87, 70);
            this.cbIntervallAuswahl.Name = "cbIntervallAuswahl";
            this.cbIntervallAuswahl.Size = new System.Drawing.Size(246, 25);
            this.cbIntervallAuswahl.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Bis:";
            // 
            // dtpBis
            // 
            this.dtpBis.Location = new System.Drawing.Point(87, 39);
            this.dtpBis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(246, 25);
            this.dtpBis.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Von:";
            // 
            // dtpVon
            // 
            this.dtpVon.Location = new System.Drawing.Point(87, 7);
            this.dtpVon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(246, 25);
            this.dtpVon.TabIndex = 0;
            // 
            // uiTab1
            // 
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 0);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.Size = new System.Drawing.Size(780, 682);
            this.uiTab1.TabIndex = 0;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPage2,
            this.uiTabPage1});
            this.uiTab1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Bottom;
            // 
            // uiTabPage2
            // 
            this.uiTabPage2.Controls.Add(this.gridEX1);
            this.uiTabPage2.Controls.Add(this.toolStrip2);
            this.uiTabPage2.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPage2.Image")));
            this.uiTabPage2.Location = new System.Drawing.Point(1, 3);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new System.Drawing.Size(776, 654);
            this.uiTabPage2.TabStop = true;
            this.uiTabPage2.Text = "Daten in Listenform";
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.DataSource = this.statistikAufenthaltBindingSource;
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Location = new System.Drawing.Point(0, 25);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(776, 629);
            this.gridEX1.TabIndex = 2;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // statistikAufenthaltBindingSource
            // 
            this.statistikAufenthaltBindingSource.DataMember = "statistikAufenthalt";
            this.statistikAufenthaltBindingSource.DataSource = this.statistikAufenthaltDataSetBindingSource;
            // 
            // statistikAufenthaltDataSetBindingSource
            // 
            this.statistikAufenthaltDataSetBindingSource.DataSource = this.statistikAufenthaltDataSet;
            this.statistikAufenthaltDataSetBindingSource.Position = 0;
            // 
            // statistikAufenthaltDataSet
            // 
            this.statistikAufenthaltDataSet.DataSetName = "statistikAufenthaltDataSet";
            this.statistikAufenthaltDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnExportToExcel,
            this.toolStripSeparator5});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(776, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnExportToExcel
            // 
            this.tsbtnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExportToExcel.Image")));
            this.tsbtnExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExportToExcel.Name = "tsbtnExportToExcel";
            this.tsbtnExportToExcel.Size = new System.Drawing.Size(128, 22);
            this.tsbtnExportToExcel.Text = "In Excel exportieren";
            this.tsbtnExportToExcel.ToolTipText = "In Excel exportieren";
            this.tsbtnExportToExcel.Click += new System.EventHandler(this.tsbtnExportToExcel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Controls.Add(this.chart1);
            this.uiTabPage1.Controls.Add(this.toolStrip1);
            this.uiTabPage1.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPage1.Image")));
            this.uiTabPage1.Location = new System.Drawing.Point(1, 3);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(776, 653);
            this.uiTabPage1.TabStop = true;
            this.uiTabPage1.Text = "Daten in Grafik";
            // 
            // chart1
            // 
            chartArea1.AxisX.CustomLabels.Add(customLabel1);
            chartArea1.AxisX.StripLines.Add(stripLine1);
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.statistikAufenthaltDataSet, "statistikAufenthalt.ueb", true));
            this.chart1.DataSource = this.statistikAufenthaltBindingSource;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 25);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(776, 628);
            this.chart1.TabIndex = 3;
            this.chart1.Text = "Statistik Übernachtung";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tscbChartType,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.tscbChartValues,
            this.toolStripSeparator1,
            this.tsbtnShowValues,
            this.toolStripSeparator2,
            this.tsbtnDrucken,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(776, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(83, 22);
            this.toolStripLabel2.Text = "Diagrammtyp:";
            // 
            // tscbChartType
            // 
            this.tscbChartType.Name = "tscbChartType";
            this.tscbChartType.Size = new System.Drawing.Size(150, 25);
            this.tscbChartType.SelectedIndexChanged += new System.EventHandler(this.tscbChartType_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel1.Text = "Werte:";
            // 
            // tscbChartValues
            // 
            this.tscbChartValues.Name = "tscbChartValues";
            this.tscbChartValues.Size = new System.Drawing.Size(150, 25);
            this.tscbChartValues.SelectedIndexChanged += new System.EventHandler(this.tscbChartValues_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnShowValues
            // 
            this.tsbtnShowValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnShowValues.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnShowValues.Image")));
            this.tsbtnShowValues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnShowValues.Name = "tsbtnShowValues";
            this.tsbtnShowValues.Size = new System.Drawing.Size(226, 22);
            this.tsbtnShowValues.Text = "Einzelne Werte im Diagramm einblenden";
            this.tsbtnShowValues.ToolTipText = "Einzelne Werte im Diagramm einblenden";
            this.tsbtnShowValues.Click += new System.EventHandler(this.tsbtnShowValues_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDrucken
            // 
            this.tsbtnDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDrucken.Image")));
            this.tsbtnDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDrucken.Name = "tsbtnDrucken";
            this.tsbtnDrucken.Size = new System.Drawing.Size(71, 22);
            this.tsbtnDrucken.Text = "Drucken";
            this.tsbtnDrucken.Click += new System.EventHandler(this.tsbtnDrucken_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // dataTable1BindingSource
            // 
            this.dataTable1BindingSource.DataMember = "DataTable1";
            this.dataTable1BindingSource.DataSource = this.belegungsplanDataSet;
            // 
            // belegungsplanDataSet
            // 
            this.belegungsplanDataSet.DataSetName = "belegungsplanDataSet";
            this.belegungsplanDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataTable1TableAdapter
            // 
            this.dataTable1TableAdapter.ClearBeforeFill = true;
            // 
            // statistikAufenthaltTableAdapter
            // 
            this.statistikAufenthaltTableAdapter.ClearBeforeFill = true;
            // 
            // Statistik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 682);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Statistik";
            this.Text = "Statistik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Statistik_FormClosing);
            this.Load += new System.EventHandler(this.Statistik_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uiTabPage2.ResumeLayout(false);
            this.uiTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistikAufenthaltDataSet)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.uiTabPage1.ResumeLayout(false);
            this.uiTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.belegungsplanDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckedListBox clbLeistungAuswahl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbIntervallAuswahl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage2;
        private Janus.Windows.GridEX.Export.GridEXExporter gridEXExporter1;
        private belegungsplanDataSet belegungsplanDataSet;
        private System.Windows.Forms.BindingSource dataTable1BindingSource;
        private myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter dataTable1TableAdapter;
        private System.Windows.Forms.Button btnDatenErmitteln;
        private System.Windows.Forms.BindingSource statistikAufenthaltDataSetBindingSource;
        private statistikAufenthaltDataSet statistikAufenthaltDataSet;
        private System.Windows.Forms.BindingSource statistikAufenthaltBindingSource;
        private myAccomodation.statistikAufenthaltDataSetTableAdapters.statistikAufenthaltTableAdapter statistikAufenthaltTableAdapter;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckedListBox clbBuchungskanalAuswahl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox clbArrangementAuswahl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbChartValues;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnShowValues;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDrucken;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbChartType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnExportToExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
