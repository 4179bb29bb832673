/*
 * Shows or prints a report file from the reports folder under the main form's application path,
 * taking its database connection from the main form's settings. The constructor loads the file and
 * sets the connection, either with Windows logon or with the stored user name and password.
 * Callers then set parameter values through addParameter. After that they either bind the report
 * to the viewer with a record selection formula via loadData or send it straight to a printer via
 * Print. Closing the form closes the report document.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace myAccomodation
{
    public class CrystalReport : Form
    {
        private MainForm m_f;
        private IContainer components;
        private ReportDocument reportDocument1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        string sReport = "";
        string sDrucker = "";
        bool bParamsRefreshed = false;
        public CrystalReport(MainForm f, string report)
        {
            this.InitializeComponent();
            m_f = f;
            sReport = report;
            // This avoids a doubled or missing separator: an app path of C:\App\ and one of C:\App
            // both give C:\App\reports\ followed by the report name.
            if (m_f.sAppPath.EndsWith("\\"))
            {
                this.reportDocument1.Load(m_f.sAppPath + "reports\\" + sReport);
            }
            else
            {
                this.reportDocument1.Load(m_f.sAppPath + "\\reports\\" + sReport);
            }
            if (m_f.settings.einst.usewinlogon)
            {
                // Only the first data source connection is set, and true selects integrated
                // security, so no user or password is passed.
                reportDocument1.DataSourceConnections[0].SetConnection(m_f.settings.einst.dbserver, m_f.settings.einst.dbname, true);
            }
            else
            {
                reportDocument1.DataSourceConnections[0].SetConnection(m_f.settings.einst.dbserver, m_f.settings.einst.dbname, false);
                reportDocument1.SetDatabaseLogon(m_f.settings.einst.dbuser, m_f.settings.einst.dbpassword, m_f.settings.einst.dbserver, m_f.settings.einst.dbname);
            }
        }
        public void Print(string drucker)
        {
            sDrucker = drucker ?? "";
            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
            // An empty or null printer name leaves PrinterSettings on its default printer.
            if (sDrucker.Length >0)
            {
                printerSettings.PrinterName = sDrucker;
            }
            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
            // false is the collate flag, and the page settings stay at their defaults.
            reportDocument1.PrintToPrinter(printerSettings, pageSettings, false);
        }


      
        public void addParameter(string sField, string sValue)
        {
            // The report is refreshed only before the first value, so values set by earlier
            // calls are kept.
            if (!bParamsRefreshed)
            {
                reportDocument1.Refresh();
                bParamsRefreshed = true;
            }
            reportDocument1.SetParameterValue(sField, sValue);
            
        }
        public void loadData(string sSelection)
        {
            reportDocument1.RecordSelectionFormula = sSelection;
            // The same formula goes to both the document and the viewer, and the viewer is bound
            // to this document.
            this.crystalReportViewer1.ReportSource = reportDocument1;
            crystalReportViewer1.SelectionFormula = sSelection;
        }

        private void CrystalReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the loaded report when the window closes; the handler is attached in
            // InitializeComponent.
            this.reportDocument1.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.reportDocument1 = new ReportDocument();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReuseParameterValuesOnRefresh = true;
            this.crystalReportViewer1.Size = new System.Drawing.Size(811, 901);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 901);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "CrystalReport";
            this.Text = "Berichtsanzeige";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrystalReport_FormClosing);
            this.ResumeLayout(false);
        }

  
    }
}
