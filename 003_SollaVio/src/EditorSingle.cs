/*
 * Hosts a TX Text Control editor in a Windows Forms window, with a ribbon whose application menu
 * creates, loads, saves, prints and closes Word documents. The current path is kept in fileName,
 * which the load methods write and the save methods read. It also decides whether Speichern writes
 * straight to that file or lets the user pick one. When FilenamePattern is set, Speichern first
 * asks for a .dotx name, starting in DefaultPath with the pattern filled in. A tool strip, hidden
 * at start, serves outside callers as a progress line: showToolstrip, setProgressMax and
 * startZeit, then setProgressStep once per unit of work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TXTextControl;
using TXTextControl.Windows.Forms;
using TXTextControl.Windows.Forms.Ribbon;

namespace SollaVio
{
	public class EditorSingle : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by startZeit; refreshZeit measures elapsed time from here, so startZeit must
		/// run before the first step for the time label to mean anything.
		/// </summary>
		private System.DateTime dtStart = DateTime.MinValue;
		private TXTextControl.Windows.Forms.Ribbon.Ribbon ribbon1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab ribbonFormattingTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab ribbonInsertTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab ribbonPageLayoutTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonViewTab ribbonViewTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonPermissionsTab ribbonPermissionsTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonReportingTab ribbonReportingTab1;
		private TXTextControl.ButtonBar buttonBar1;
		private TXTextControl.TextControl textControl1;
		/// <summary>
		/// Built in the constructor from this form and its text control, and handed out unchanged
		/// by getDocumentHandling.
		/// </summary>
		private DocumentHandling dh = null;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnBeenden;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnNeu;
		private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab1;
		private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab2;
		private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab3;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnLaden;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnSpeichern;
		private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator2;
		/// <summary>
		/// An empty string means no path is known yet, which sends Speichern to the Save overload
		/// without a path.
		/// </summary>
		private string          fileName = "";
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripLabel labelVerbrauchteZeit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel labelAnzahl;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel labelSeiten;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripLabel labelVorgang;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnDrucken;
		private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator3;
		private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnSpeichernUnter;
		private TXTextControl.StatusBar statusBar1;
		private TXTextControl.RulerBar rulerBar1;
		private TXTextControl.RulerBar rulerBar2;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		/// <summary>
		/// A non-empty value makes Speichern show the .dotx dialog on every call, even when
		/// fileName is already set.
		/// </summary>
		private string fileNamePattern = "";
		/// <summary>
		/// Used only as the initial directory of that .dotx dialog.
		/// </summary>
		private string defaultPath = "";
		private System.ComponentModel.IContainer components = null;
		
		public EditorSingle()
		{
			// Must run first: every control field is null until InitializeComponent creates it.
			InitializeComponent();

			dh = new DocumentHandling(this.textControl1, this);

			textControl1.StatusBar    = statusBar1;
			textControl1.RulerBar     = rulerBar1;
			textControl1.VerticalRulerBar = rulerBar2;
			// Handlers are wired here, after the controls exist, not in InitializeComponent.
			this.btnBeenden.Click             += new EventHandler(this.btnBeenden_Click     );
			this.btnNeu.Click                 += new EventHandler(this.btnNeu_Click         );
			this.btnLaden.Click               += new EventHandler(this.btnLaden_Click       );
			this.btnSpeichern.Click           += new EventHandler(this.btnSpeichern_Click   );
			this.btnSpeichernUnter.Click      += new EventHandler(this.btnSpeichernUnter_Click   );
			this.btnDrucken.Click             += new EventHandler(this.btnDrucken_Click       );

			// The progress line stays hidden until a caller invokes showToolstrip.
			this.hideToolstrip();
		}
		public string Filename
		{
			set 
			{ 
				fileName = value; 
			}
			get 
			{
				return fileName;
			}
		}
		public string DefaultPath
		{
			set 
			{ 
				defaultPath = value; 
			}
			get 
			{
				return defaultPath;
			}
		}

		public string FilenamePattern
		{
			set 
			{ 
				fileNamePattern = value; 
			}
			get 
			{
				return fileNamePattern;
			}
		}


		/// <summary>
		/// Öffnet einen Dateiauswahldialog zum Laden der DOC Formate
		/// </summary>
		public void LoadFile(string sFolder, string sExtensionDesc, string sExtension, string sWildcard)
		{

			// The filter is built as description, " | ", wildcard, "*.", extension; for "Word",
			// "", "doc", "" this gives "Word | *.doc".
			this.openFileDialog1.InitialDirectory = sFolder;
			this.openFileDialog1.Filter = sExtensionDesc + " | " + sWildcard + "*." + sExtension;

			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// sExtension is compared exactly, so "DOC" or "rtf" loads nothing. This method
				// never changes fileName or the title.
				if (sExtension.Equals("doc") || sExtension.Equals("dot"))
				{
					textControl1.Load(this.openFileDialog1.FileName, StreamType.MSWord);
				}
				else if (sExtension.Equals("docx") || sExtension.Equals("dotx"))
				{
					textControl1.Load(this.openFileDialog1.FileName, StreamType.WordprocessingML);
				}
			}
		}
		/// <summary>
		/// zeigt die Dialogzeile
		/// </summary>
		public void showToolstrip()
		{
			this.toolStrip1.Visible = true;
		}
		/// <summary>
		/// verbirgt die Dialogzeile
		/// </summary>
		public void hideToolstrip()
		{
			this.toolStrip1.Visible = false;
		}
		public DocumentHandling getDocumentHandling()
		{
			return dh;
		}
		private void btnBeenden_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void btnNeu_Click(object sender, EventArgs e)
		{
			// fileName is cleared, so Speichern after Neu asks for a new path.
			fileName = "";
			this.textControl1.ResetText();
		}
		private void btnLaden_Click(object sender, EventArgs e)
		{
			// FilterIndex 1 preselects the first pair, the Word types; RestoreDirectory puts the
			// working directory back after the dialog closes.
			openFileDialog1.Filter = "doc Dateien (*.doc;*.dot;*.docx;*.dotx)|*.doc;*.dot;*.docx;*.dotx|Alle Dateien (*.*)|*.*";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK) 
			{
				// The test has no dot, so "a.doc" and "a.dot" read as MSWord, "a.dotx" ends in
				// "otx" and falls to WordprocessingML, as does any file picked under "Alle
				// Dateien".
				if (openFileDialog1.FileName.EndsWith("doc") || openFileDialog1.FileName.EndsWith("dot")) 
				{
					textControl1.Load(openFileDialog1.FileName, StreamType.MSWord);
				} 
				else 
				{
					textControl1.Load(openFileDialog1.FileName, StreamType.WordprocessingML);
				}
				// Keeping the path lets a later Speichern write back to the same file without
				// asking.
				fileName = openFileDialog1.FileName;
				setTitel(fileName);
			}
		}
		private void btnSpeichernUnter_Click(object sender, EventArgs e)
		{
			// After the call, SavedFile holds the path that was written. An empty value leaves the
			// previous fileName in place.
			SaveSettings sSettings = new SaveSettings();

			// The chosen path becomes the title and is kept for later Speichern calls.
			this.textControl1.Save(StreamType.MSWord | StreamType.WordprocessingML, sSettings );
			if (!string.IsNullOrEmpty(sSettings.SavedFile))
				fileName = sSettings.SavedFile;
			setTitel(sSettings.SavedFile);
		}

		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			// A cancelled dialog returns before anything is saved, so fileName stays unchanged.
			if (fileNamePattern.Length > 0)
			{
				saveFileDialog1.CheckPathExists = true;
				saveFileDialog1.InitialDirectory = defaultPath;
				saveFileDialog1.DefaultExt = ".dotx";
				saveFileDialog1.Filter = "Word Vorlagen | *.dotx";
				saveFileDialog1.FileName = fileNamePattern;

				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					fileName = saveFileDialog1.FileName;
				}
				else
				{
					return; //Cancel
				}

			}
			// The title is updated only on this path branch, not after the Save overload without a
			// path.
			if (fileName.Length > 0)
			{
				// A ".doc" or ".dot" suffix writes the binary format. Every other name is
				// written as WordprocessingML.
				if (fileName.EndsWith(".doc") || fileName.EndsWith(".dot"))
				{
					textControl1.Save(fileName, StreamType.MSWord);
				}
				else
				{
					textControl1.Save(fileName, StreamType.WordprocessingML);
				}
			    this.Text = fileName;
			}
			else
			{
				textControl1.Save(StreamType.MSWord | StreamType.WordprocessingML);
			}
		}
		private void btnDrucken_Click(object sender, EventArgs e)
		{
			textControl1.Print("");
		}

		public TXTextControl.TextControl getTextControl()
		{
			return this.textControl1;
		}

		/// <summary>
		/// Returns null when the file does not exist or when creating the LoadSettings throws.
		/// Otherwise it returns the settings used, even if Load itself threw.
		/// </summary>
		public TXTextControl.LoadSettings LoadWordFile(string sFile)
		{
			TXTextControl.LoadSettings loadSettings = null;
			
			try
			{
				if (File.Exists(sFile) == true)
				{
					loadSettings = new TXTextControl.LoadSettings();
					// ".doc" and ".dot" select the binary reader; any other name is read as
					// WordprocessingML.
					if (sFile.EndsWith(".doc") || sFile.EndsWith(".dot"))
					{
						textControl1.Load(sFile, StreamType.MSWord, loadSettings);
					}
					else
					{
						textControl1.Load(sFile, StreamType.WordprocessingML, loadSettings);
					}
					// The path comes from LoadedFile as reported by the control, not from sFile.
					fileName = loadSettings.LoadedFile;
					this.setTitel(fileName);
				}
				else
				{
					MessageBox.Show("Datei " + sFile + " ist nicht vorhanden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

				}
			}
			catch (Exception e)
			{
				// Any exception is shown and then swallowed, so callers learn of failure only
				// through the returned value and the control's state.
				MessageBox.Show(e.Message);
			}
			return loadSettings;
		}

		/// <summary>
		/// Step is fixed at 1, so each setProgressStep advances by exactly one; Update repaints the
		/// ribbon right away.
		/// </summary>
		public void setProgressMax(int dValue)
		{
			progressBar.Maximum = dValue;
			progressBar.Step = 1;
			ribbon1.Update();
		}

		public void setProgressValue(int dValue)
		{
			// A value outside the bar's Minimum..Maximum throws ArgumentOutOfRangeException. The
			// labels are not refreshed here.
			progressBar.Value = dValue;
		}

		public void setProgressStep()
		{
			// PerformStep stops at Maximum, so extra steps leave the count at e.g. "20 von 20".
			progressBar.PerformStep();
			this.refreshZeit();
		}

		public void startZeit()
		{
			dtStart = DateTime.Now;
		}

		public void refreshZeit()
		{
			TimeSpan tsDifferenz = DateTime.Now.Subtract(dtStart);

			// Only the hour, minute and second parts are shown: 3725 seconds gives "01:02:05", and
			// days are dropped, so 25 hours reads "01:00:00".
			labelVerbrauchteZeit.Text = string.Format("{0:00}:{1:00}:{2:00}",
				tsDifferenz.Hours, tsDifferenz.Minutes, tsDifferenz.Seconds);
			// With Value 7 and Maximum 20 this reads "7 von 20".
			labelAnzahl.Text = string.Format("{0} von {1}", progressBar.Value, progressBar.Maximum);
			labelSeiten.Text = string.Format("{0} Seiten", textControl1.Pages);
			// Refresh repaints the strip at once instead of waiting for the next paint message.
			this.toolStrip1.Refresh();
		}

		public void setVorgang(string sValue)
		{
			labelVorgang.Text = sValue;
			this.toolStrip1.Refresh();
		}

		public void setTitel(string sValue)
		{
			this.Text = sValue;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Called once from the constructor. It creates every control, fills the application menu
		/// in display order and docks the ruler bars, status bar, tool strip and editor around the
		/// ribbon before layout resumes.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorSingle));
			this.ribbon1 = new TXTextControl.Windows.Forms.Ribbon.Ribbon();
			this.btnNeu = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.ribbonSeperator1 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
			this.btnLaden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.btnSpeichern = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.btnSpeichernUnter = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.ribbonSeperator2 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
			this.btnDrucken = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.ribbonSeperator3 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
			this.btnBeenden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
			this.ribbonFormattingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab();
			this.ribbonViewTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonViewTab();
			this.ribbonPageLayoutTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab();
			this.ribbonInsertTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab();
			this.ribbonPermissionsTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPermissionsTab();
			this.ribbonReportingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonReportingTab();
			this.buttonBar1 = new TXTextControl.ButtonBar();
			this.textControl1 = new TXTextControl.TextControl();
			this.rulerBar1 = new TXTextControl.RulerBar();
			this.statusBar1 = new TXTextControl.StatusBar();
			this.rulerBar2 = new TXTextControl.RulerBar();
			this.ribbonTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
			this.ribbonTab2 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
			this.ribbonTab3 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.labelVorgang = new System.Windows.Forms.ToolStripLabel();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.labelVerbrauchteZeit = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.labelAnzahl = new System.Windows.Forms.ToolStripLabel();
			this.labelSeiten = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.saveFileDialog1 = new SaveFileDialog();
			this.openFileDialog1 = new OpenFileDialog();
			this.ribbon1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			this.ribbon1.ApplicationMenuItems.AddRange(new System.Windows.Forms.Control[] {
																							  this.btnNeu,
																							  this.ribbonSeperator1,
																							  this.btnLaden,
																							  this.btnSpeichern,
																							  this.btnSpeichernUnter,
																							  this.ribbonSeperator2,
																							  this.btnDrucken,
																							  this.ribbonSeperator3,
																							  this.btnBeenden});
			this.ribbon1.Controls.Add(this.ribbonFormattingTab1);
			this.ribbon1.Controls.Add(this.ribbonViewTab1);
			this.ribbon1.Controls.Add(this.ribbonPageLayoutTab1);
			this.ribbon1.Controls.Add(this.ribbonInsertTab1);
			this.ribbon1.Controls.Add(this.ribbonPermissionsTab1);
			this.ribbon1.Controls.Add(this.ribbonReportingTab1);
			this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9.0F);
			this.ribbon1.HotTrack = true;
			this.ribbon1.Location = new System.Drawing.Point(0, 0);
			this.ribbon1.Name = "ribbon1";
			this.ribbon1.SelectedIndex = 1;
			this.ribbon1.Size = new System.Drawing.Size(1159, 118);
			this.ribbon1.TabIndex = 0;
			this.btnNeu.BackColor = System.Drawing.Color.Transparent;
			this.btnNeu.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnNeu.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnNeu.KeyTip = "";
			this.btnNeu.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnNeu.LargeIcon")));
			this.btnNeu.Location = new System.Drawing.Point(0, 0);
			this.btnNeu.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnNeu.Name = "btnNeu";
			this.btnNeu.Size = new System.Drawing.Size(191, 38);
			this.btnNeu.TabIndex = 0;
			this.btnNeu.Text = "Neu";
			this.ribbonSeperator1.BackColor = System.Drawing.Color.Transparent;
			this.ribbonSeperator1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonSeperator1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ribbonSeperator1.Location = new System.Drawing.Point(0, 38);
			this.ribbonSeperator1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.ribbonSeperator1.Name = "ribbonSeperator1";
			this.ribbonSeperator1.Size = new System.Drawing.Size(191, 5);
			this.ribbonSeperator1.TabIndex = 0;
			this.ribbonSeperator1.TabStop = false;
			this.ribbonSeperator1.Text = "ribbonSeperator1";
			this.btnLaden.BackColor = System.Drawing.Color.Transparent;
			this.btnLaden.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnLaden.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnLaden.KeyTip = "";
			this.btnLaden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnLaden.LargeIcon")));
			this.btnLaden.Location = new System.Drawing.Point(0, 43);
			this.btnLaden.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnLaden.Name = "btnLaden";
			this.btnLaden.Size = new System.Drawing.Size(191, 38);
			this.btnLaden.TabIndex = 0;
			this.btnLaden.Text = "Laden";
			this.btnSpeichern.BackColor = System.Drawing.Color.Transparent;
			this.btnSpeichern.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnSpeichern.KeyTip = "";
			this.btnSpeichern.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.LargeIcon")));
			this.btnSpeichern.Location = new System.Drawing.Point(0, 81);
			this.btnSpeichern.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnSpeichern.Name = "btnSpeichern";
			this.btnSpeichern.Size = new System.Drawing.Size(191, 38);
			this.btnSpeichern.TabIndex = 0;
			this.btnSpeichern.Text = "Speichern";
			this.btnSpeichernUnter.BackColor = System.Drawing.Color.Transparent;
			this.btnSpeichernUnter.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnSpeichernUnter.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnSpeichernUnter.KeyTip = "";
			this.btnSpeichernUnter.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichernUnter.LargeIcon")));
			this.btnSpeichernUnter.Location = new System.Drawing.Point(0, 119);
			this.btnSpeichernUnter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnSpeichernUnter.Name = "btnSpeichernUnter";
			this.btnSpeichernUnter.Size = new System.Drawing.Size(191, 38);
			this.btnSpeichernUnter.TabIndex = 1;
			this.btnSpeichernUnter.Text = "Speichern unter ...";
			this.ribbonSeperator2.BackColor = System.Drawing.Color.Transparent;
			this.ribbonSeperator2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonSeperator2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ribbonSeperator2.Location = new System.Drawing.Point(0, 157);
			this.ribbonSeperator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.ribbonSeperator2.Name = "ribbonSeperator2";
			this.ribbonSeperator2.Size = new System.Drawing.Size(191, 5);
			this.ribbonSeperator2.TabIndex = 0;
			this.ribbonSeperator2.TabStop = false;
			this.ribbonSeperator2.Text = "ribbonSeperator2";
			this.btnDrucken.BackColor = System.Drawing.Color.Transparent;
			this.btnDrucken.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDrucken.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnDrucken.KeyTip = "";
			this.btnDrucken.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnDrucken.LargeIcon")));
			this.btnDrucken.Location = new System.Drawing.Point(0, 162);
			this.btnDrucken.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnDrucken.Name = "btnDrucken";
			this.btnDrucken.Size = new System.Drawing.Size(191, 38);
			this.btnDrucken.TabIndex = 2;
			this.btnDrucken.Text = "Drucken";
			this.ribbonSeperator3.BackColor = System.Drawing.Color.Transparent;
			this.ribbonSeperator3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonSeperator3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ribbonSeperator3.Location = new System.Drawing.Point(0, 200);
			this.ribbonSeperator3.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.ribbonSeperator3.Name = "ribbonSeperator3";
			this.ribbonSeperator3.Size = new System.Drawing.Size(191, 5);
			this.ribbonSeperator3.TabIndex = 3;
			this.ribbonSeperator3.TabStop = false;
			this.ribbonSeperator3.Text = "ribbonSeperator3";
			this.btnBeenden.BackColor = System.Drawing.Color.Transparent;
			this.btnBeenden.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnBeenden.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnBeenden.KeyTip = "";
			this.btnBeenden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnBeenden.LargeIcon")));
			this.btnBeenden.Location = new System.Drawing.Point(0, 205);
			this.btnBeenden.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnBeenden.Name = "btnBeenden";
			this.btnBeenden.Size = new System.Drawing.Size(191, 38);
			this.btnBeenden.TabIndex = 0;
			this.btnBeenden.Text = "Beenden";
			this.ribbonFormattingTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonFormattingTab1.Name = "ribbonFormattingTab1";
			this.ribbonFormattingTab1.Size = new System.Drawing.Size(1151, 90);
			this.ribbonFormattingTab1.TabIndex = 1;
			this.ribbonViewTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonViewTab1.Name = "ribbonViewTab1";
			this.ribbonViewTab1.Size = new System.Drawing.Size(1107, 90);
			this.ribbonViewTab1.TabIndex = 4;
			this.ribbonPageLayoutTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonPageLayoutTab1.Name = "ribbonPageLayoutTab1";
			this.ribbonPageLayoutTab1.Size = new System.Drawing.Size(1107, 90);
			this.ribbonPageLayoutTab1.TabIndex = 3;
			this.ribbonInsertTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonInsertTab1.Name = "ribbonInsertTab1";
			this.ribbonInsertTab1.Size = new System.Drawing.Size(1107, 90);
			this.ribbonInsertTab1.TabIndex = 2;
			this.ribbonPermissionsTab1.AllowAddingUserNames = true;
			this.ribbonPermissionsTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonPermissionsTab1.Name = "ribbonPermissionsTab1";
			this.ribbonPermissionsTab1.RegisteredUserNames = new string[0];
			this.ribbonPermissionsTab1.Size = new System.Drawing.Size(1107, 90);
			this.ribbonPermissionsTab1.TabIndex = 6;
			this.ribbonReportingTab1.Location = new System.Drawing.Point(4, 24);
			this.ribbonReportingTab1.Name = "ribbonReportingTab1";
			this.ribbonReportingTab1.Size = new System.Drawing.Size(1107, 90);
			this.ribbonReportingTab1.TabIndex = 7;
			this.buttonBar1.BackColor = System.Drawing.SystemColors.Control;
			this.buttonBar1.Location = new System.Drawing.Point(0, 146);
			this.buttonBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonBar1.Name = "buttonBar1";
			this.buttonBar1.Size = new System.Drawing.Size(934, 29);
			this.buttonBar1.TabIndex = 1;
			this.buttonBar1.Text = "buttonBar1";
			this.textControl1.ButtonBar = this.buttonBar1;
			this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
			this.textControl1.FormattingPrinter = "Standard";
			this.textControl1.Location = new System.Drawing.Point(0, 118);
			this.textControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textControl1.Name = "textControl1";
			this.textControl1.PageMargins.Bottom = 78.75;
			this.textControl1.PageMargins.Left = 78.75;
			this.textControl1.PageMargins.Right = 78.75;
			this.textControl1.PageMargins.Top = 78.75;
			this.textControl1.PageSize.Height = 1169.31;
			this.textControl1.PageSize.Width = 826.81;
			this.textControl1.Ribbon = this.ribbon1;
			this.textControl1.RulerBar = this.rulerBar1;
			this.textControl1.Size = new System.Drawing.Size(1159, 1051);
			this.textControl1.StatusBar = this.statusBar1;
			this.textControl1.TabIndex = 2;
			this.textControl1.UserNames = null;
			this.textControl1.VerticalRulerBar = this.rulerBar2;
			this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.rulerBar1.Location = new System.Drawing.Point(0, 143);
			this.rulerBar1.Name = "rulerBar1";
			this.rulerBar1.Size = new System.Drawing.Size(1159, 25);
			this.rulerBar1.TabIndex = 5;
			this.rulerBar1.Text = "rulerBar1";
			this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.statusBar1.Location = new System.Drawing.Point(0, 1147);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(1159, 22);
			this.statusBar1.TabIndex = 4;
			this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Left;
			this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.rulerBar2.Location = new System.Drawing.Point(0, 168);
			this.rulerBar2.Name = "rulerBar2";
			this.rulerBar2.Size = new System.Drawing.Size(25, 979);
			this.rulerBar2.TabIndex = 6;
			this.rulerBar2.Text = "rulerBar2";
			this.ribbonTab1.KeyTip = "";
			this.ribbonTab1.Location = new System.Drawing.Point(0, 0);
			this.ribbonTab1.Name = "ribbonTab1";
			this.ribbonTab1.Size = new System.Drawing.Size(200, 40);
			this.ribbonTab1.TabIndex = 0;
			this.ribbonTab2.KeyTip = "";
			this.ribbonTab2.Location = new System.Drawing.Point(0, 0);
			this.ribbonTab2.Name = "ribbonTab2";
			this.ribbonTab2.Size = new System.Drawing.Size(200, 40);
			this.ribbonTab2.TabIndex = 0;
			this.ribbonTab3.KeyTip = "";
			this.ribbonTab3.Location = new System.Drawing.Point(0, 0);
			this.ribbonTab3.Name = "ribbonTab3";
			this.ribbonTab3.Size = new System.Drawing.Size(200, 40);
			this.ribbonTab3.TabIndex = 0;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.labelVorgang,
																						this.progressBar,
																						this.toolStripSeparator1,
																						this.toolStripLabel1,
																						this.labelVerbrauchteZeit,
																						this.toolStripSeparator2,
																						this.labelAnzahl,
																						this.labelSeiten,
																						this.toolStripSeparator3,
																						this.toolStripSeparator4});
			this.toolStrip1.Location = new System.Drawing.Point(0, 118);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1159, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			this.labelVorgang.Name = "labelVorgang";
			this.labelVorgang.Size = new System.Drawing.Size(16, 22);
			this.labelVorgang.Text = "...";
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(500, 22);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(91, 22);
			this.toolStripLabel1.Text = "Zeit verstrichen:";
			this.labelVerbrauchteZeit.Name = "labelVerbrauchteZeit";
			this.labelVerbrauchteZeit.Size = new System.Drawing.Size(16, 22);
			this.labelVerbrauchteZeit.Text = "...";
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			this.labelAnzahl.Name = "labelAnzahl";
			this.labelAnzahl.Size = new System.Drawing.Size(16, 22);
			this.labelAnzahl.Text = "...";
			this.labelSeiten.Name = "labelSeiten";
			this.labelSeiten.Size = new System.Drawing.Size(16, 22);
			this.labelSeiten.Text = "...";
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1159, 1169);
			this.Controls.Add(this.rulerBar2);
			this.Controls.Add(this.rulerBar1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.textControl1);
			this.Controls.Add(this.buttonBar1);
			this.Controls.Add(this.ribbon1);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "EditorSingle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Editor Version 2.0";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ribbon1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
