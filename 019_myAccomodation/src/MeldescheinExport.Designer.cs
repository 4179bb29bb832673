using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    partial class MeldescheinExport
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbEMailErlaubt = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbHZusAnrede = new System.Windows.Forms.TextBox();
            this.tbHGebDatum = new System.Windows.Forms.TextBox();
            this.cbHLand = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cbHStaatsangeh = new System.Windows.Forms.ComboBox();
            this.cbHAnrede = new System.Windows.Forms.ComboBox();
            this.tbHEmail = new System.Windows.Forms.TextBox();
            this.tbHOrt = new System.Windows.Forms.TextBox();
            this.tbHPlz = new System.Windows.Forms.TextBox();
            this.tbHStrasse = new System.Windows.Forms.TextBox();
            this.tbHPassnummer = new System.Windows.Forms.TextBox();
            this.tbHNachname = new System.Windows.Forms.TextBox();
            this.tbHVorname = new System.Windows.Forms.TextBox();
            this.tbHGastId = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpAbreise = new System.Windows.Forms.DateTimePicker();
            this.dtpAnreise = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnMsSpeichern = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbB7ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB6ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB5ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB4ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB3ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB2ZusAnrede = new System.Windows.Forms.TextBox();
            this.tbB1ZusAnrede = new System.Windows.Forms.TextBox();
            this.cbB7Anrede = new System.Windows.Forms.ComboBox();
            this.cbB6Anrede = new System.Windows.Forms.ComboBox();
            this.cbB5Anrede = new System.Windows.Forms.ComboBox();
            this.cbB4Anrede = new System.Windows.Forms.ComboBox();
            this.cbB3Anrede = new System.Windows.Forms.ComboBox();
            this.cbB2Anrede = new System.Windows.Forms.ComboBox();
            this.cbB1Anrede = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn7teAuswahl = new System.Windows.Forms.Button();
            this.btn6teAuswahl = new System.Windows.Forms.Button();
            this.btn5teAuswahl = new System.Windows.Forms.Button();
            this.tbB7GebDatum = new System.Windows.Forms.TextBox();
            this.tbB6GebDatum = new System.Windows.Forms.TextBox();
            this.tbB5GebDatum = new System.Windows.Forms.TextBox();
            this.tbB5Vorname = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.tbB7Vorname = new System.Windows.Forms.TextBox();
            this.tbB6Vorname = new System.Windows.Forms.TextBox();
            this.cbXteAuswahl = new System.Windows.Forms.ComboBox();
            this.btnXteAuswahlClose = new System.Windows.Forms.Button();
            this.btn4teAuswahl = new System.Windows.Forms.Button();
            this.btn3teAuswahl = new System.Windows.Forms.Button();
            this.btn2teAuswahl = new System.Windows.Forms.Button();
            this.btn1teAuswahl = new System.Windows.Forms.Button();
            this.tbB4GebDatum = new System.Windows.Forms.TextBox();
            this.tbB3GebDatum = new System.Windows.Forms.TextBox();
            this.tbB2GebDatum = new System.Windows.Forms.TextBox();
            this.tbB1GebDatum = new System.Windows.Forms.TextBox();
            this.tbB1Vorname = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbB4Vorname = new System.Windows.Forms.TextBox();
            this.tbB3Vorname = new System.Windows.Forms.TextBox();
            this.tbB2Vorname = new System.Windows.Forms.TextBox();
            this.tbB1Nachname = new System.Windows.Forms.TextBox();
            this.tbB5Nachname = new System.Windows.Forms.TextBox();
            this.tbB7Nachname = new System.Windows.Forms.TextBox();
            this.tbB6Nachname = new System.Windows.Forms.TextBox();
            this.tbB4Nachname = new System.Windows.Forms.TextBox();
            this.tbB3Nachname = new System.Windows.Forms.TextBox();
            this.tbB2Nachname = new System.Windows.Forms.TextBox();
            this.tbB1GastId = new System.Windows.Forms.TextBox();
            this.tbB2GastId = new System.Windows.Forms.TextBox();
            this.tbB3GastId = new System.Windows.Forms.TextBox();
            this.tbB4GastId = new System.Windows.Forms.TextBox();
            this.tbB5GastId = new System.Windows.Forms.TextBox();
            this.tbB6GastId = new System.Windows.Forms.TextBox();
            this.tbB7GastId = new System.Windows.Forms.TextBox();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbEMailErlaubt);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tbHZusAnrede);
            this.groupBox2.Controls.Add(this.tbHGebDatum);
            this.groupBox2.Controls.Add(this.cbHLand);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.cbHStaatsangeh);
            this.groupBox2.Controls.Add(this.cbHAnrede);
            this.groupBox2.Controls.Add(this.tbHEmail);
            this.groupBox2.Controls.Add(this.tbHOrt);
            this.groupBox2.Controls.Add(this.tbHPlz);
            this.groupBox2.Controls.Add(this.tbHStrasse);
            this.groupBox2.Controls.Add(this.tbHPassnummer);
            this.groupBox2.Controls.Add(this.tbHNachname);
            this.groupBox2.Controls.Add(this.tbHVorname);
            this.groupBox2.Controls.Add(this.tbHGastId);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(9, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(749, 207);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Hauptperson ";
            // 
            // cbEMailErlaubt
            // 
            this.cbEMailErlaubt.AutoSize = true;
            this.cbEMailErlaubt.Location = new System.Drawing.Point(428, 165);
            this.cbEMailErlaubt.Name = "cbEMailErlaubt";
            this.cbEMailErlaubt.Size = new System.Drawing.Size(95, 19);
            this.cbEMailErlaubt.TabIndex = 91;
            this.cbEMailErlaubt.Text = "eMail erlaubt";
            this.cbEMailErlaubt.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(210, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 15);
            this.label9.TabIndex = 90;
            this.label9.Text = "zus. Anrede:";
            // 
            // tbHZusAnrede
            // 
            this.tbHZusAnrede.Location = new System.Drawing.Point(293, 23);
            this.tbHZusAnrede.Name = "tbHZusAnrede";
            this.tbHZusAnrede.Size = new System.Drawing.Size(108, 23);
            this.tbHZusAnrede.TabIndex = 4;
            this.tbHZusAnrede.TabStop = false;
            // 
            // tbHGebDatum
            // 
            this.tbHGebDatum.Location = new System.Drawing.Point(516, 22);
            this.tbHGebDatum.Name = "tbHGebDatum";
            this.tbHGebDatum.Size = new System.Drawing.Size(89, 23);
            this.tbHGebDatum.TabIndex = 5;
            this.tbHGebDatum.TabStop = false;
            // 
            // cbHLand
            // 
            this.cbHLand.FormattingEnabled = true;
            this.cbHLand.Location = new System.Drawing.Point(93, 134);
            this.cbHLand.Name = "cbHLand";
            this.cbHLand.Size = new System.Drawing.Size(308, 23);
            this.cbHLand.TabIndex = 11;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(47, 137);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 15);
            this.label42.TabIndex = 88;
            this.label42.Text = "Land:";
            // 
            // cbHStaatsangeh
            // 
            this.cbHStaatsangeh.FormattingEnabled = true;
            this.cbHStaatsangeh.Location = new System.Drawing.Point(516, 111);
            this.cbHStaatsangeh.Name = "cbHStaatsangeh";
            this.cbHStaatsangeh.Size = new System.Drawing.Size(220, 23);
            this.cbHStaatsangeh.TabIndex = 15;
            // 
            // cbHAnrede
            // 
            this.cbHAnrede.FormattingEnabled = true;
            this.cbHAnrede.Location = new System.Drawing.Point(93, 22);
            this.cbHAnrede.Name = "cbHAnrede";
            this.cbHAnrede.Size = new System.Drawing.Size(95, 23);
            this.cbHAnrede.TabIndex = 3;
            // 
            // tbHEmail
            // 
            this.tbHEmail.Location = new System.Drawing.Point(93, 162);
            this.tbHEmail.Name = "tbHEmail";
            this.tbHEmail.Size = new System.Drawing.Size(308, 23);
            this.tbHEmail.TabIndex = 12;
            // 
            // tbHOrt
            // 
            this.tbHOrt.Location = new System.Drawing.Point(184, 108);
            this.tbHOrt.Name = "tbHOrt";
            this.tbHOrt.Size = new System.Drawing.Size(217, 23);
            this.tbHOrt.TabIndex = 10;
            // 
            // tbHPlz
            // 
            this.tbHPlz.Location = new System.Drawing.Point(93, 108);
            this.tbHPlz.Name = "tbHPlz";
            this.tbHPlz.Size = new System.Drawing.Size(73, 23);
            this.tbHPlz.TabIndex = 9;
            // 
            // tbHStrasse
            // 
            this.tbHStrasse.Location = new System.Drawing.Point(93, 81);
            this.tbHStrasse.Name = "tbHStrasse";
            this.tbHStrasse.Size = new System.Drawing.Size(232, 23);
            this.tbHStrasse.TabIndex = 8;
            // 
            // tbHPassnummer
            // 
            this.tbHPassnummer.Location = new System.Drawing.Point(516, 81);
            this.tbHPassnummer.Name = "tbHPassnummer";
            this.tbHPassnummer.Size = new System.Drawing.Size(220, 23);
            this.tbHPassnummer.TabIndex = 13;
            // 
            // tbHNachname
            // 
            this.tbHNachname.Location = new System.Drawing.Point(516, 52);
            this.tbHNachname.Name = "tbHNachname";
            this.tbHNachname.Size = new System.Drawing.Size(220, 23);
            this.tbHNachname.TabIndex = 7;
            // 
            // tbHVorname
            // 
            this.tbHVorname.Location = new System.Drawing.Point(93, 52);
            this.tbHVorname.Name = "tbHVorname";
            this.tbHVorname.Size = new System.Drawing.Size(232, 23);
            this.tbHVorname.TabIndex = 6;
            // 
            // tbHGastId
            // 
            this.tbHGastId.Enabled = false;
            this.tbHGastId.Location = new System.Drawing.Point(660, 22);
            this.tbHGastId.Name = "tbHGastId";
            this.tbHGastId.Size = new System.Drawing.Size(76, 23);
            this.tbHGastId.TabIndex = 3;
            this.tbHGastId.TabStop = false;
            this.tbHGastId.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(47, 166);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(39, 15);
            this.label35.TabIndex = 73;
            this.label35.Text = "eMail:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(426, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 15);
            this.label16.TabIndex = 72;
            this.label16.Text = "Passnummer:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(426, 113);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 15);
            this.label15.TabIndex = 71;
            this.label15.Text = "Staatsangeh.:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(38, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 15);
            this.label14.TabIndex = 70;
            this.label14.Text = "Anrede:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(433, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 15);
            this.label12.TabIndex = 69;
            this.label12.Text = "Geb. Datum:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 15);
            this.label7.TabIndex = 67;
            this.label7.Text = "PLZ / Ort:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(38, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "Straße:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 65;
            this.label5.Text = "Vorname:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 64;
            this.label4.Text = "Nachname:";
            // 
            // dtpAbreise
            // 
            this.dtpAbreise.Location = new System.Drawing.Point(401, 22);
            this.dtpAbreise.Name = "dtpAbreise";
            this.dtpAbreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAbreise.TabIndex = 85;
            // 
            // dtpAnreise
            // 
            this.dtpAnreise.Location = new System.Drawing.Point(80, 22);
            this.dtpAnreise.Name = "dtpAnreise";
            this.dtpAnreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAnreise.TabIndex = 83;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(339, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 84;
            this.label2.Text = "Abreise:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 15);
            this.label1.TabIndex = 82;
            this.label1.Text = "Anreise:";
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.BackColor = System.Drawing.Color.LightGray;
            this.btnAbbrechen.Location = new System.Drawing.Point(782, 104);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(268, 43);
            this.btnAbbrechen.TabIndex = 87;
            this.btnAbbrechen.Text = "Vorgang abbrechen, nicht speichern";
            this.btnAbbrechen.UseVisualStyleBackColor = false;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnMsSpeichern
            // 
            this.btnMsSpeichern.BackColor = System.Drawing.Color.Lime;
            this.btnMsSpeichern.Location = new System.Drawing.Point(784, 212);
            this.btnMsSpeichern.Name = "btnMsSpeichern";
            this.btnMsSpeichern.Size = new System.Drawing.Size(268, 43);
            this.btnMsSpeichern.TabIndex = 88;
            this.btnMsSpeichern.Text = "Meldeschein speichern";
            this.btnMsSpeichern.UseVisualStyleBackColor = false;
            this.btnMsSpeichern.Click += new System.EventHandler(this.btnMsSpeichern_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbB7ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB6ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB5ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB4ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB3ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB2ZusAnrede);
            this.groupBox3.Controls.Add(this.tbB1ZusAnrede);
            this.groupBox3.Controls.Add(this.cbB7Anrede);
            this.groupBox3.Controls.Add(this.cbB6Anrede);
            this.groupBox3.Controls.Add(this.cbB5Anrede);
            this.groupBox3.Controls.Add(this.cbB4Anrede);
            this.groupBox3.Controls.Add(this.cbB3Anrede);
            this.groupBox3.Controls.Add(this.cbB2Anrede);
            this.groupBox3.Controls.Add(this.cbB1Anrede);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.btn7teAuswahl);
            this.groupBox3.Controls.Add(this.btn6teAuswahl);
            this.groupBox3.Controls.Add(this.btn5teAuswahl);
            this.groupBox3.Controls.Add(this.tbB7GebDatum);
            this.groupBox3.Controls.Add(this.tbB6GebDatum);
            this.groupBox3.Controls.Add(this.tbB5GebDatum);
            this.groupBox3.Controls.Add(this.tbB5Vorname);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.tbB7Vorname);
            this.groupBox3.Controls.Add(this.tbB6Vorname);
            this.groupBox3.Controls.Add(this.cbXteAuswahl);
            this.groupBox3.Controls.Add(this.btnXteAuswahlClose);
            this.groupBox3.Controls.Add(this.btn4teAuswahl);
            this.groupBox3.Controls.Add(this.btn3teAuswahl);
            this.groupBox3.Controls.Add(this.btn2teAuswahl);
            this.groupBox3.Controls.Add(this.btn1teAuswahl);
            this.groupBox3.Controls.Add(this.tbB4GebDatum);
            this.groupBox3.Controls.Add(this.tbB3GebDatum);
            this.groupBox3.Controls.Add(this.tbB2GebDatum);
            this.groupBox3.Controls.Add(this.tbB1GebDatum);
            this.groupBox3.Controls.Add(this.tbB1Vorname);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.tbB4Vorname);
            this.groupBox3.Controls.Add(this.tbB3Vorname);
            this.groupBox3.Controls.Add(this.tbB2Vorname);
            this.groupBox3.Controls.Add(this.tbB1Nachname);
            this.groupBox3.Controls.Add(this.tbB5Nachname);
            this.groupBox3.Controls.Add(this.tbB7Nachname);
            this.groupBox3.Controls.Add(this.tbB6Nachname);
            this.groupBox3.Controls.Add(this.tbB4Nachname);
            this.groupBox3.Controls.Add(this.tbB3Nachname);
            this.groupBox3.Controls.Add(this.tbB2Nachname);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(7, 268);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1043, 260);
            this.groupBox3.TabIndex = 89;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Weitere Begleitpersonen ";
            // 
            // tbB7ZusAnrede
            // 
            this.tbB7ZusAnrede.Location = new System.Drawing.Point(173, 215);
            this.tbB7ZusAnrede.Name = "tbB7ZusAnrede";
            this.tbB7ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB7ZusAnrede.TabIndex = 151;
            this.tbB7ZusAnrede.TabStop = false;
            // 
            // tbB6ZusAnrede
            // 
            this.tbB6ZusAnrede.Location = new System.Drawing.Point(173, 187);
            this.tbB6ZusAnrede.Name = "tbB6ZusAnrede";
            this.tbB6ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB6ZusAnrede.TabIndex = 150;
            this.tbB6ZusAnrede.TabStop = false;
            // 
            // tbB5ZusAnrede
            // 
            this.tbB5ZusAnrede.Location = new System.Drawing.Point(173, 158);
            this.tbB5ZusAnrede.Name = "tbB5ZusAnrede";
            this.tbB5ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB5ZusAnrede.TabIndex = 149;
            this.tbB5ZusAnrede.TabStop = false;
            // 
            // tbB4ZusAnrede
            // 
            this.tbB4ZusAnrede.Location = new System.Drawing.Point(173, 129);
            this.tbB4ZusAnrede.Name = "tbB4ZusAnrede";
            this.tbB4ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB4ZusAnrede.TabIndex = 148;
            this.tbB4ZusAnrede.TabStop = false;
            // 
            // tbB3ZusAnrede
            // 
            this.tbB3ZusAnrede.Location = new System.Drawing.Point(173, 101);
            this.tbB3ZusAnrede.Name = "tbB3ZusAnrede";
            this.tbB3ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB3ZusAnrede.TabIndex = 147;
            this.tbB3ZusAnrede.TabStop = false;
            // 
            // tbB2ZusAnrede
            // 
            this.tbB2ZusAnrede.Location = new System.Drawing.Point(173, 73);
            this.tbB2ZusAnrede.Name = "tbB2ZusAnrede";
            this.tbB2ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB2ZusAnrede.TabIndex = 146;
            this.tbB2ZusAnrede.TabStop = false;
            // 
            // tbB1ZusAnrede
            // 
            this.tbB1ZusAnrede.Location = new System.Drawing.Point(173, 45);
            this.tbB1ZusAnrede.Name = "tbB1ZusAnrede";
            this.tbB1ZusAnrede.Size = new System.Drawing.Size(108, 22);
            this.tbB1ZusAnrede.TabIndex = 145;
            this.tbB1ZusAnrede.TabStop = false;
            // 
            // cbB7Anrede
            // 
            this.cbB7Anrede.FormattingEnabled = true;
            this.cbB7Anrede.Location = new System.Drawing.Point(61, 215);
            this.cbB7Anrede.Name = "cbB7Anrede";
            this.cbB7Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB7Anrede.TabIndex = 144;
            // 
            // cbB6Anrede
            // 
            this.cbB6Anrede.FormattingEnabled = true;
            this.cbB6Anrede.Location = new System.Drawing.Point(61, 187);
            this.cbB6Anrede.Name = "cbB6Anrede";
            this.cbB6Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB6Anrede.TabIndex = 143;
            // 
            // cbB5Anrede
            // 
            this.cbB5Anrede.FormattingEnabled = true;
            this.cbB5Anrede.Location = new System.Drawing.Point(61, 158);
            this.cbB5Anrede.Name = "cbB5Anrede";
            this.cbB5Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB5Anrede.TabIndex = 142;
            // 
            // cbB4Anrede
            // 
            this.cbB4Anrede.FormattingEnabled = true;
            this.cbB4Anrede.Location = new System.Drawing.Point(61, 129);
            this.cbB4Anrede.Name = "cbB4Anrede";
            this.cbB4Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB4Anrede.TabIndex = 141;
            // 
            // cbB3Anrede
            // 
            this.cbB3Anrede.FormattingEnabled = true;
            this.cbB3Anrede.Location = new System.Drawing.Point(61, 101);
            this.cbB3Anrede.Name = "cbB3Anrede";
            this.cbB3Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB3Anrede.TabIndex = 140;
            // 
            // cbB2Anrede
            // 
            this.cbB2Anrede.FormattingEnabled = true;
            this.cbB2Anrede.Location = new System.Drawing.Point(61, 73);
            this.cbB2Anrede.Name = "cbB2Anrede";
            this.cbB2Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB2Anrede.TabIndex = 139;
            // 
            // cbB1Anrede
            // 
            this.cbB1Anrede.FormattingEnabled = true;
            this.cbB1Anrede.Location = new System.Drawing.Point(61, 45);
            this.cbB1Anrede.Name = "cbB1Anrede";
            this.cbB1Anrede.Size = new System.Drawing.Size(95, 24);
            this.cbB1Anrede.TabIndex = 138;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(926, 22);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(82, 16);
            this.label39.TabIndex = 137;
            this.label39.Text = "Geb. Datum";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(527, 22);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(75, 16);
            this.label38.TabIndex = 136;
            this.label38.Text = "Nachname";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(295, 22);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(64, 16);
            this.label37.TabIndex = 135;
            this.label37.Text = "Vorname";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(171, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 16);
            this.label10.TabIndex = 134;
            this.label10.Text = "zus.Anrede";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(59, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 16);
            this.label8.TabIndex = 133;
            this.label8.Text = "Anrede";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 132;
            this.label3.Text = "Begl.";
            // 
            // btn7teAuswahl
            // 
            this.btn7teAuswahl.Location = new System.Drawing.Point(892, 213);
            this.btn7teAuswahl.Name = "btn7teAuswahl";
            this.btn7teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn7teAuswahl.TabIndex = 131;
            this.btn7teAuswahl.Text = "...";
            this.btn7teAuswahl.UseVisualStyleBackColor = true;
            this.btn7teAuswahl.Click += new System.EventHandler(this.btn7teAuswahl_Click);
            // 
            // btn6teAuswahl
            // 
            this.btn6teAuswahl.Location = new System.Drawing.Point(892, 186);
            this.btn6teAuswahl.Name = "btn6teAuswahl";
            this.btn6teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn6teAuswahl.TabIndex = 129;
            this.btn6teAuswahl.Text = "...";
            this.btn6teAuswahl.UseVisualStyleBackColor = true;
            this.btn6teAuswahl.Click += new System.EventHandler(this.btn6teAuswahl_Click);
            // 
            // btn5teAuswahl
            // 
            this.btn5teAuswahl.Location = new System.Drawing.Point(892, 157);
            this.btn5teAuswahl.Name = "btn5teAuswahl";
            this.btn5teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn5teAuswahl.TabIndex = 128;
            this.btn5teAuswahl.Text = "...";
            this.btn5teAuswahl.UseVisualStyleBackColor = true;
            this.btn5teAuswahl.Click += new System.EventHandler(this.btn5teAuswahl_Click);
            // 
            // tbB7GebDatum
            // 
            this.tbB7GebDatum.Location = new System.Drawing.Point(929, 214);
            this.tbB7GebDatum.Name = "tbB7GebDatum";
            this.tbB7GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB7GebDatum.TabIndex = 111;
            this.tbB7GebDatum.TabStop = false;
            // 
            // tbB6GebDatum
            // 
            this.tbB6GebDatum.Location = new System.Drawing.Point(929, 186);
            this.tbB6GebDatum.Name = "tbB6GebDatum";
            this.tbB6GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB6GebDatum.TabIndex = 108;
            this.tbB6GebDatum.TabStop = false;
            // 
            // tbB5GebDatum
            // 
            this.tbB5GebDatum.Location = new System.Drawing.Point(929, 158);
            this.tbB5GebDatum.Name = "tbB5GebDatum";
            this.tbB5GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB5GebDatum.TabIndex = 105;
            this.tbB5GebDatum.TabStop = false;
            // 
            // tbB5Vorname
            // 
            this.tbB5Vorname.Location = new System.Drawing.Point(297, 158);
            this.tbB5Vorname.Name = "tbB5Vorname";
            this.tbB5Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB5Vorname.TabIndex = 104;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(17, 218);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(26, 16);
            this.label17.TabIndex = 122;
            this.label17.Text = "7te";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(17, 189);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(26, 16);
            this.label32.TabIndex = 119;
            this.label32.Text = "6te";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(17, 161);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(26, 16);
            this.label36.TabIndex = 116;
            this.label36.Text = "5te";
            // 
            // tbB7Vorname
            // 
            this.tbB7Vorname.Location = new System.Drawing.Point(297, 214);
            this.tbB7Vorname.Name = "tbB7Vorname";
            this.tbB7Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB7Vorname.TabIndex = 110;
            // 
            // tbB6Vorname
            // 
            this.tbB6Vorname.Location = new System.Drawing.Point(297, 186);
            this.tbB6Vorname.Name = "tbB6Vorname";
            this.tbB6Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB6Vorname.TabIndex = 107;
            // 
            // cbXteAuswahl
            // 
            this.cbXteAuswahl.FormattingEnabled = true;
            this.cbXteAuswahl.Location = new System.Drawing.Point(529, 45);
            this.cbXteAuswahl.Name = "cbXteAuswahl";
            this.cbXteAuswahl.Size = new System.Drawing.Size(355, 24);
            this.cbXteAuswahl.TabIndex = 96;
            this.cbXteAuswahl.Visible = false;
            this.cbXteAuswahl.SelectedIndexChanged += new System.EventHandler(this.cbXteAuswahl_SelectedIndexChanged);
            // 
            // btnXteAuswahlClose
            // 
            this.btnXteAuswahlClose.BackColor = System.Drawing.Color.Pink;
            this.btnXteAuswahlClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXteAuswahlClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXteAuswahlClose.Location = new System.Drawing.Point(892, 44);
            this.btnXteAuswahlClose.Name = "btnXteAuswahlClose";
            this.btnXteAuswahlClose.Size = new System.Drawing.Size(29, 22);
            this.btnXteAuswahlClose.TabIndex = 103;
            this.btnXteAuswahlClose.Text = "x";
            this.btnXteAuswahlClose.UseVisualStyleBackColor = false;
            this.btnXteAuswahlClose.Visible = false;
            this.btnXteAuswahlClose.Click += new System.EventHandler(this.btnXteAuswahlClose_Click);
            // 
            // btn4teAuswahl
            // 
            this.btn4teAuswahl.Location = new System.Drawing.Point(892, 128);
            this.btn4teAuswahl.Name = "btn4teAuswahl";
            this.btn4teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn4teAuswahl.TabIndex = 98;
            this.btn4teAuswahl.Text = "...";
            this.btn4teAuswahl.UseVisualStyleBackColor = true;
            this.btn4teAuswahl.Click += new System.EventHandler(this.btn4teAuswahl_Click);
            // 
            // btn3teAuswahl
            // 
            this.btn3teAuswahl.Location = new System.Drawing.Point(892, 99);
            this.btn3teAuswahl.Name = "btn3teAuswahl";
            this.btn3teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn3teAuswahl.TabIndex = 97;
            this.btn3teAuswahl.Text = "...";
            this.btn3teAuswahl.UseVisualStyleBackColor = true;
            this.btn3teAuswahl.Click += new System.EventHandler(this.btn3teAuswahl_Click);
            // 
            // btn2teAuswahl
            // 
            this.btn2teAuswahl.Location = new System.Drawing.Point(892, 72);
            this.btn2teAuswahl.Name = "btn2teAuswahl";
            this.btn2teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn2teAuswahl.TabIndex = 96;
            this.btn2teAuswahl.Text = "...";
            this.btn2teAuswahl.UseVisualStyleBackColor = true;
            this.btn2teAuswahl.Click += new System.EventHandler(this.btn2teAuswahl_Click);
            // 
            // btn1teAuswahl
            // 
            this.btn1teAuswahl.Location = new System.Drawing.Point(892, 43);
            this.btn1teAuswahl.Name = "btn1teAuswahl";
            this.btn1teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn1teAuswahl.TabIndex = 95;
            this.btn1teAuswahl.Text = "...";
            this.btn1teAuswahl.UseVisualStyleBackColor = true;
            this.btn1teAuswahl.Click += new System.EventHandler(this.btn1teAuswahl_Click);
            // 
            // tbB4GebDatum
            // 
            this.tbB4GebDatum.Location = new System.Drawing.Point(929, 129);
            this.tbB4GebDatum.Name = "tbB4GebDatum";
            this.tbB4GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB4GebDatum.TabIndex = 35;
            this.tbB4GebDatum.TabStop = false;
            // 
            // tbB3GebDatum
            // 
            this.tbB3GebDatum.Location = new System.Drawing.Point(929, 100);
            this.tbB3GebDatum.Name = "tbB3GebDatum";
            this.tbB3GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB3GebDatum.TabIndex = 32;
            this.tbB3GebDatum.TabStop = false;
            // 
            // tbB2GebDatum
            // 
            this.tbB2GebDatum.Location = new System.Drawing.Point(929, 72);
            this.tbB2GebDatum.Name = "tbB2GebDatum";
            this.tbB2GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB2GebDatum.TabIndex = 29;
            this.tbB2GebDatum.TabStop = false;
            // 
            // tbB1GebDatum
            // 
            this.tbB1GebDatum.Location = new System.Drawing.Point(929, 45);
            this.tbB1GebDatum.Name = "tbB1GebDatum";
            this.tbB1GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB1GebDatum.TabIndex = 26;
            this.tbB1GebDatum.TabStop = false;
            // 
            // tbB1Vorname
            // 
            this.tbB1Vorname.Location = new System.Drawing.Point(297, 44);
            this.tbB1Vorname.Name = "tbB1Vorname";
            this.tbB1Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB1Vorname.TabIndex = 25;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(17, 132);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(26, 16);
            this.label31.TabIndex = 92;
            this.label31.Text = "4te";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(17, 104);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(26, 16);
            this.label28.TabIndex = 88;
            this.label28.Text = "3te";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(17, 76);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 16);
            this.label25.TabIndex = 84;
            this.label25.Text = "2te";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(17, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 16);
            this.label20.TabIndex = 80;
            this.label20.Text = "1te ";
            // 
            // tbB4Vorname
            // 
            this.tbB4Vorname.Location = new System.Drawing.Point(297, 128);
            this.tbB4Vorname.Name = "tbB4Vorname";
            this.tbB4Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB4Vorname.TabIndex = 34;
            // 
            // tbB3Vorname
            // 
            this.tbB3Vorname.Location = new System.Drawing.Point(297, 100);
            this.tbB3Vorname.Name = "tbB3Vorname";
            this.tbB3Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB3Vorname.TabIndex = 31;
            // 
            // tbB2Vorname
            // 
            this.tbB2Vorname.Location = new System.Drawing.Point(297, 72);
            this.tbB2Vorname.Name = "tbB2Vorname";
            this.tbB2Vorname.Size = new System.Drawing.Size(222, 22);
            this.tbB2Vorname.TabIndex = 28;
            // 
            // tbB1Nachname
            // 
            this.tbB1Nachname.Location = new System.Drawing.Point(529, 45);
            this.tbB1Nachname.Name = "tbB1Nachname";
            this.tbB1Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB1Nachname.TabIndex = 152;
            // 
            // tbB5Nachname
            // 
            this.tbB5Nachname.Location = new System.Drawing.Point(529, 158);
            this.tbB5Nachname.Name = "tbB5Nachname";
            this.tbB5Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB5Nachname.TabIndex = 156;
            // 
            // tbB7Nachname
            // 
            this.tbB7Nachname.Location = new System.Drawing.Point(529, 215);
            this.tbB7Nachname.Name = "tbB7Nachname";
            this.tbB7Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB7Nachname.TabIndex = 158;
            // 
            // tbB6Nachname
            // 
            this.tbB6Nachname.Location = new System.Drawing.Point(529, 187);
            this.tbB6Nachname.Name = "tbB6Nachname";
            this.tbB6Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB6Nachname.TabIndex = 157;
            // 
            // tbB4Nachname
            // 
            this.tbB4Nachname.Location = new System.Drawing.Point(529, 129);
            this.tbB4Nachname.Name = "tbB4Nachname";
            this.tbB4Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB4Nachname.TabIndex = 155;
            // 
            // tbB3Nachname
            // 
            this.tbB3Nachname.Location = new System.Drawing.Point(529, 101);
            this.tbB3Nachname.Name = "tbB3Nachname";
            this.tbB3Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB3Nachname.TabIndex = 154;
            // 
            // tbB2Nachname
            // 
            this.tbB2Nachname.Location = new System.Drawing.Point(529, 73);
            this.tbB2Nachname.Name = "tbB2Nachname";
            this.tbB2Nachname.Size = new System.Drawing.Size(355, 22);
            this.tbB2Nachname.TabIndex = 153;
            // 
            // tbB1GastId
            // 
            this.tbB1GastId.Enabled = false;
            this.tbB1GastId.Location = new System.Drawing.Point(783, 20);
            this.tbB1GastId.Name = "tbB1GastId";
            this.tbB1GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB1GastId.TabIndex = 90;
            this.tbB1GastId.TabStop = false;
            this.tbB1GastId.Visible = false;
            // 
            // tbB2GastId
            // 
            this.tbB2GastId.Enabled = false;
            this.tbB2GastId.Location = new System.Drawing.Point(865, 20);
            this.tbB2GastId.Name = "tbB2GastId";
            this.tbB2GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB2GastId.TabIndex = 91;
            this.tbB2GastId.TabStop = false;
            this.tbB2GastId.Visible = false;
            // 
            // tbB3GastId
            // 
            this.tbB3GastId.Enabled = false;
            this.tbB3GastId.Location = new System.Drawing.Point(947, 20);
            this.tbB3GastId.Name = "tbB3GastId";
            this.tbB3GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB3GastId.TabIndex = 92;
            this.tbB3GastId.TabStop = false;
            this.tbB3GastId.Visible = false;
            // 
            // tbB4GastId
            // 
            this.tbB4GastId.Enabled = false;
            this.tbB4GastId.Location = new System.Drawing.Point(783, 46);
            this.tbB4GastId.Name = "tbB4GastId";
            this.tbB4GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB4GastId.TabIndex = 93;
            this.tbB4GastId.TabStop = false;
            this.tbB4GastId.Visible = false;
            // 
            // tbB5GastId
            // 
            this.tbB5GastId.Enabled = false;
            this.tbB5GastId.Location = new System.Drawing.Point(865, 46);
            this.tbB5GastId.Name = "tbB5GastId";
            this.tbB5GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB5GastId.TabIndex = 94;
            this.tbB5GastId.TabStop = false;
            this.tbB5GastId.Visible = false;
            // 
            // tbB6GastId
            // 
            this.tbB6GastId.Enabled = false;
            this.tbB6GastId.Location = new System.Drawing.Point(947, 46);
            this.tbB6GastId.Name = "tbB6GastId";
            this.tbB6GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB6GastId.TabIndex = 95;
            this.tbB6GastId.TabStop = false;
            this.tbB6GastId.Visible = false;
            // 
            // tbB7GastId
            // 
            this.tbB7GastId.Enabled = false;
            this.tbB7GastId.Location = new System.Drawing.Point(783, 72);
            this.tbB7GastId.Name = "tbB7GastId";
            this.tbB7GastId.Size = new System.Drawing.Size(76, 23);
            this.tbB7GastId.TabIndex = 96;
            this.tbB7GastId.TabStop = false;
            this.tbB7GastId.Visible = false;
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.BackColor = System.Drawing.Color.LightCoral;
            this.btnLoeschen.Location = new System.Drawing.Point(782, 169);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(268, 43);
            this.btnLoeschen.TabIndex = 97;
            this.btnLoeschen.Text = "Gespeicherten Satz löschen";
            this.btnLoeschen.UseVisualStyleBackColor = false;
            this.btnLoeschen.Visible = false;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // MeldescheinExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.tbB7GastId);
            this.Controls.Add(this.tbB6GastId);
            this.Controls.Add(this.tbB5GastId);
            this.Controls.Add(this.tbB4GastId);
            this.Controls.Add(this.tbB3GastId);
            this.Controls.Add(this.tbB2GastId);
            this.Controls.Add(this.tbB1GastId);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnMsSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dtpAbreise);
            this.Controls.Add(this.dtpAnreise);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MeldescheinExport";
            this.Size = new System.Drawing.Size(1076, 553);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbEMailErlaubt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbHZusAnrede;
        private System.Windows.Forms.TextBox tbHGebDatum;
        private System.Windows.Forms.ComboBox cbHLand;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbHStaatsangeh;
        private System.Windows.Forms.ComboBox cbHAnrede;
        private System.Windows.Forms.TextBox tbHEmail;
        private System.Windows.Forms.TextBox tbHOrt;
        private System.Windows.Forms.TextBox tbHPlz;
        private System.Windows.Forms.TextBox tbHStrasse;
        private System.Windows.Forms.TextBox tbHPassnummer;
        private System.Windows.Forms.TextBox tbHNachname;
        private System.Windows.Forms.TextBox tbHVorname;
        private System.Windows.Forms.TextBox tbHGastId;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DateTimePicker dtpAbreise;
        private DateTimePicker dtpAnreise;
        private Label label2;
        private Label label1;
        private Button btnAbbrechen;
        private Button btnMsSpeichern;
        private GroupBox groupBox3;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label10;
        private Label label8;
        private Label label3;
        private Button btn7teAuswahl;
        private Button btn6teAuswahl;
        private Button btn5teAuswahl;
        private TextBox tbB7GebDatum;
        private TextBox tbB6GebDatum;
        private TextBox tbB5GebDatum;
        private TextBox tbB5Vorname;
        private Label label17;
        private Label label32;
        private Label label36;
        private TextBox tbB7Vorname;
        private TextBox tbB6Vorname;
        private ComboBox cbXteAuswahl;
        private Button btnXteAuswahlClose;
        private Button btn4teAuswahl;
        private Button btn3teAuswahl;
        private Button btn2teAuswahl;
        private Button btn1teAuswahl;
        private TextBox tbB4GebDatum;
        private TextBox tbB3GebDatum;
        private TextBox tbB2GebDatum;
        private TextBox tbB1GebDatum;
        private TextBox tbB1Vorname;
        private Label label31;
        private Label label28;
        private Label label25;
        private Label label20;
        private TextBox tbB4Vorname;
        private TextBox tbB3Vorname;
        private TextBox tbB2Vorname;
        private TextBox tbB5Nachname;
        private TextBox tbB7Nachname;
        private TextBox tbB6Nachname;
        private TextBox tbB1Nachname;
        private TextBox tbB4Nachname;
        private TextBox tbB3Nachname;
        private TextBox tbB2Nachname;
        private TextBox tbB7ZusAnrede;
        private TextBox tbB6ZusAnrede;
        private TextBox tbB5ZusAnrede;
        private TextBox tbB4ZusAnrede;
        private TextBox tbB3ZusAnrede;
        private TextBox tbB2ZusAnrede;
        private TextBox tbB1ZusAnrede;
        private ComboBox cbB7Anrede;
        private ComboBox cbB6Anrede;
        private ComboBox cbB5Anrede;
        private ComboBox cbB4Anrede;
        private ComboBox cbB3Anrede;
        private ComboBox cbB2Anrede;
        private ComboBox cbB1Anrede;
        private TextBox tbB1GastId;
        private TextBox tbB2GastId;
        private TextBox tbB3GastId;
        private TextBox tbB4GastId;
        private TextBox tbB5GastId;
        private TextBox tbB6GastId;
        private TextBox tbB7GastId;
        private Button btnLoeschen;
    }
}
