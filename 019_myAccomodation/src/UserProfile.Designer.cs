namespace myAccomodation
{
    partial class UserProfile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfile));
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup0 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem01 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem02 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem03 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem04 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem05 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem11 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem12 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem13 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem14 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem15 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem16 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem17 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem18 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem19 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem110 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem111 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem21 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem22 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem31 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem32 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem33 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem34 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem41 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem42 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem43 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem44 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem51 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem52 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem53 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem54 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem55 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem56 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup6 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem61 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem62 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup7 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem71 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem72 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup8 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem81 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem82 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem explorerBarItem83 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.userliste = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.neuerUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteUser = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.kennung = new System.Windows.Forms.TextBox();
            this.lastpwchange = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pwdaendern = new System.Windows.Forms.CheckBox();
            this.locked = new System.Windows.Forms.CheckBox();
            this.position = new System.Windows.Forms.TextBox();
            this.email = new System.Windows.Forms.TextBox();
            this.lastlogin = new System.Windows.Forms.Label();
            this.username = new System.Windows.Forms.TextBox();
            this.userid = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.pwdverify = new System.Windows.Forms.TextBox();
            this.pwd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userliste,
            this.toolStripSeparator1,
            this.neuerUser,
            this.toolStripSeparator2,
            this.deleteUser});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1105, 31);
            this.toolStrip1.TabIndex = 50;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // userliste
            // 
            this.userliste.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userliste.Name = "userliste";
            this.userliste.Size = new System.Drawing.Size(256, 31);
            this.userliste.SelectedIndexChanged += new System.EventHandler(this.userliste_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // neuerUser
            // 
            this.neuerUser.Image = ((System.Drawing.Image)(resources.GetObject("neuerUser.Image")));
            this.neuerUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.neuerUser.Name = "neuerUser";
            this.neuerUser.Size = new System.Drawing.Size(119, 28);
            this.neuerUser.Text = "Neuer User...";
            this.neuerUser.Click += new System.EventHandler(this.neuerUser_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // deleteUser
            // 
            this.deleteUser.Image = ((System.Drawing.Image)(resources.GetObject("deleteUser.Image")));
            this.deleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteUser.Name = "deleteUser";
            this.deleteUser.Size = new System.Drawing.Size(120, 28);
            this.deleteUser.Text = "User löschen";
            this.deleteUser.ToolTipText = "User löschen";
            this.deleteUser.Click += new System.EventHandler(this.deleteUser_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 31);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.kennung);
            this.splitContainer1.Panel1.Controls.Add(this.lastpwchange);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.pwdaendern);
            this.splitContainer1.Panel1.Controls.Add(this.locked);
            this.splitContainer1.Panel1.Controls.Add(this.position);
            this.splitContainer1.Panel1.Controls.Add(this.email);
            this.splitContainer1.Panel1.Controls.Add(this.lastlogin);
            this.splitContainer1.Panel1.Controls.Add(this.username);
            this.splitContainer1.Panel1.Controls.Add(this.userid);
            this.splitContainer1.Panel1.Controls.Add(this.btnSpeichern);
            this.splitContainer1.Panel1.Controls.Add(this.pwdverify);
            this.splitContainer1.Panel1.Controls.Add(this.pwd);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.explorerBar1);
            this.splitContainer1.Size = new System.Drawing.Size(1105, 585);
            this.splitContainer1.SplitterDistance = 553;
            this.splitContainer1.TabIndex = 54;
            // 
            // kennung
            // 
            this.kennung.Location = new System.Drawing.Point(178, 62);
            this.kennung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kennung.MaxLength = 10;
            this.kennung.Name = "kennung";
            this.kennung.Size = new System.Drawing.Size(180, 25);
            this.kennung.TabIndex = 53;
            // 
            // lastpwchange
            // 
            this.lastpwchange.AutoSize = true;
            this.lastpwchange.Location = new System.Drawing.Point(178, 282);
            this.lastpwchange.Name = "lastpwchange";
            this.lastpwchange.Size = new System.Drawing.Size(56, 17);
            this.lastpwchange.TabIndex = 77;
            this.lastpwchange.Text = "xxxxxxxx";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 282);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(151, 17);
            this.label12.TabIndex = 76;
            this.label12.Text = "Letzter Passwortwechsel:";
            // 
            // pwdaendern
            // 
            this.pwdaendern.AutoSize = true;
            this.pwdaendern.Location = new System.Drawing.Point(178, 215);
            this.pwdaendern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwdaendern.Name = "pwdaendern";
            this.pwdaendern.Size = new System.Drawing.Size(334, 21);
            this.pwdaendern.TabIndex = 65;
            this.pwdaendern.Text = "User muss Passwort bei nächster Anmeldung ändern";
            this.pwdaendern.UseVisualStyleBackColor = true;
            // 
            // locked
            // 
            this.locked.AutoSize = true;
            this.locked.Location = new System.Drawing.Point(381, 64);
            this.locked.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.locked.Name = "locked";
            this.locked.Size = new System.Drawing.Size(108, 21);
            this.locked.TabIndex = 59;
            this.locked.Text = "User gesperrt";
            this.locked.UseVisualStyleBackColor = true;
            // 
            // position
            // 
            this.position.Enabled = false;
            this.position.Location = new System.Drawing.Point(178, 353);
            this.position.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.position.Name = "position";
            this.position.Size = new System.Drawing.Size(355, 25);
            this.position.TabIndex = 71;
            // 
            // email
            // 
            this.email.Enabled = false;
            this.email.Location = new System.Drawing.Point(178, 318);
            this.email.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(355, 25);
            this.email.TabIndex = 69;
            // 
            // lastlogin
            // 
            this.lastlogin.AutoSize = true;
            this.lastlogin.Location = new System.Drawing.Point(178, 251);
            this.lastlogin.Name = "lastlogin";
            this.lastlogin.Size = new System.Drawing.Size(56, 17);
            this.lastlogin.TabIndex = 75;
            this.lastlogin.Text = "xxxxxxxx";
            // 
            // username
            // 
            this.username.Enabled = false;
            this.username.Location = new System.Drawing.Point(178, 99);
            this.username.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.username.MaxLength = 50;
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(355, 25);
            this.username.TabIndex = 55;
            // 
            // userid
            // 
            this.userid.AutoSize = true;
            this.userid.Location = new System.Drawing.Point(178, 28);
            this.userid.Name = "userid";
            this.userid.Size = new System.Drawing.Size(56, 17);
            this.userid.TabIndex = 74;
            this.userid.Text = "xxxxxxxx";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(178, 394);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(181, 57);
            this.btnSpeichern.TabIndex = 73;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // pwdverify
            // 
            this.pwdverify.Location = new System.Drawing.Point(178, 176);
            this.pwdverify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwdverify.Name = "pwdverify";
            this.pwdverify.PasswordChar = '*';
            this.pwdverify.Size = new System.Drawing.Size(180, 25);
            this.pwdverify.TabIndex = 63;
            // 
            // pwd
            // 
            this.pwd.Location = new System.Drawing.Point(178, 138);
            this.pwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwd.Name = "pwd";
            this.pwd.PasswordChar = '*';
            this.pwd.Size = new System.Drawing.Size(180, 25);
            this.pwd.TabIndex = 61;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(105, 357);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 17);
            this.label10.TabIndex = 72;
            this.label10.Text = "Funktion:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(124, 321);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 17);
            this.label9.TabIndex = 70;
            this.label9.Text = "eMail:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(82, 251);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 17);
            this.label7.TabIndex = 66;
            this.label7.Text = "Letzter Login:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 17);
            this.label5.TabIndex = 62;
            this.label5.Text = "Username:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(103, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 17);
            this.label4.TabIndex = 60;
            this.label4.Text = "Kennung:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 57;
            this.label3.Text = "User Id:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 17);
            this.label2.TabIndex = 56;
            this.label2.Text = "Passwort wiederholen:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 17);
            this.label1.TabIndex = 54;
            this.label1.Text = "Passwort:";
            // 
            // explorerBar1
            // 
            this.explorerBar1.DefaultItemImageIndex = 1;
            this.explorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar1.Enabled = false;
            this.explorerBar1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            explorerBarItem01.Key = "01";
            explorerBarItem01.Text = "Benutzerverwaltung";
            explorerBarItem02.Key = "02";
            explorerBarItem02.Text = "Einstellungen ändern";
            explorerBarItem03.Key = "03";
            explorerBarItem03.Text = "Allgemeine Parameter";
            explorerBarItem04.Key = "04";
            explorerBarItem04.Text = "Vorlagen verwalten";
            explorerBarItem05.Key = "05";
            explorerBarItem05.Text = "Anbindung Schnittstellen";
            explorerBarGroup0.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem01,
            explorerBarItem02,
            explorerBarItem03,
            explorerBarItem04,
            explorerBarItem05});
            explorerBarGroup0.Key = "0";
            explorerBarGroup0.Text = "Basisrechte";
            explorerBarItem11.Key = "11";
            explorerBarItem11.Text = "Mandantenstamm";
            explorerBarItem12.Key = "12";
            explorerBarItem12.Text = "Zimmerdatenverwaltung";
            explorerBarItem13.Key = "13";
            explorerBarItem13.Text = "Preisverwaltung";
            explorerBarItem14.Key = "14";
            explorerBarItem14.Text = "Gast Stammdaten";
            explorerBarItem15.Key = "15";
            explorerBarItem15.Text = "Arrangements";
            explorerBarItem16.Key = "16";
            explorerBarItem16.Text = "Preisgruppen";
            explorerBarItem17.Key = "17";
            explorerBarItem17.Text = "Verpflegungen";
            explorerBarItem18.Key = "18";
            explorerBarItem18.Text = "Serviceleistungen";
            explorerBarItem19.Key = "19";
            explorerBarItem19.Text = "Merkmalstamm";
            explorerBarItem110.Key = "110";
            explorerBarItem110.Text = "Zusatzleistungen";
            explorerBarItem111.Key = "111";
            explorerBarItem111.Text = "Konditionen";
            explorerBarGroup1.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem11,
            explorerBarItem12,
            explorerBarItem13,
            explorerBarItem14,
            explorerBarItem15,
            explorerBarItem16,
            explorerBarItem17,
            explorerBarItem18,
            explorerBarItem19,
            explorerBarItem110,
            explorerBarItem111});
            explorerBarGroup1.Key = "1";
            explorerBarGroup1.Text = "Stammdatenverwaltung";
            explorerBarItem21.Key = "21";
            explorerBarItem21.Text = "Buchungen eintragen/ändern";
            explorerBarItem22.Key = "22";
            explorerBarItem22.Text = "Buchungen stornieren";
            explorerBarGroup2.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem21,
            explorerBarItem22});
            explorerBarGroup2.Key = "2";
            explorerBarGroup2.Text = "Terminplan";
            explorerBarItem31.Key = "31";
            explorerBarItem31.Text = "Gastabrechnung";
            explorerBarItem32.Key = "32";
            explorerBarItem32.Text = "Gastabrechnungen stornieren";
            explorerBarItem33.Key = "33";
            explorerBarItem33.Text = "Zahlungen";
            explorerBarItem34.Key = "34";
            explorerBarItem34.Text = "Zahlungen stornieren";
            explorerBarGroup3.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem31,
            explorerBarItem32,
            explorerBarItem33,
            explorerBarItem34});
            explorerBarGroup3.Key = "3";
            explorerBarGroup3.Text = "Abrechnung";
            explorerBarItem41.Key = "41";
            explorerBarItem41.Text = "Übernachtungsstatistik";
            explorerBarItem42.Key = "42";
            explorerBarItem42.Text = "Umsatzstatistik";
            explorerBarItem43.Key = "43";
            explorerBarItem43.Text = "Tagesabschluss durchführen";
            explorerBarItem44.Key = "44";
            explorerBarItem44.Text = "Servicetätigkeiten durchführen";
            explorerBarGroup4.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem41,
            explorerBarItem42,
            explorerBarItem43,
            explorerBarItem44});
            explorerBarGroup4.Key = "4";
            explorerBarGroup4.Text = "Statistik / Manager";
            explorerBarGroup5.Expanded = false;
            explorerBarItem51.Key = "51";
            explorerBarItem51.Text = "Adressdaten-Export/Selektion";
            explorerBarItem51.ToolTipText = "Erlaubnis Adress-Selektion z.B. für Mailing durchzuführen";
            explorerBarItem52.Key = "52";
            explorerBarItem52.Text = "Datev-Export";
            explorerBarItem53.Key = "53";
            explorerBarItem53.Text = "Adress-Importprofile verwalten";
            explorerBarItem54.Key = "54";
            explorerBarItem54.Text = "Adressen importieren";
            explorerBarItem55.Key = "55";
            explorerBarItem55.Text = "Meldescheine exportieren";
            explorerBarItem56.Key = "56";
            explorerBarItem56.Text = "Trust-You Datenexport";
            explorerBarGroup5.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem51,
            explorerBarItem52,
            explorerBarItem53,
            explorerBarItem54,
            explorerBarItem55,
            explorerBarItem56});
            explorerBarGroup5.Key = "5";
            explorerBarGroup5.Text = "Import/Export";
            explorerBarItem61.Key = "61";
            explorerBarItem61.Text = "belvoRio Buchungsraten ändern";
            explorerBarItem62.Key = "62";
            explorerBarItem62.Text = "belvoRio Konditionen ändern";
            explorerBarGroup6.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem61,
            explorerBarItem62});
            explorerBarGroup6.Key = "6";
            explorerBarGroup6.Text = "Schnittstellen";
            explorerBarItem71.Key = "71";
            explorerBarItem71.Text = "Reinigungskraft";
            explorerBarItem72.Key = "72";
            explorerBarItem72.Text = "Hausmeister";
            explorerBarGroup7.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem71,
            explorerBarItem72});
            explorerBarGroup7.Key = "7";
            explorerBarGroup7.Text = "Housekeeping";
            explorerBarItem81.Key = "81";
            explorerBarItem81.Text = "Events verwalten";
            explorerBarItem82.Key = "82";
            explorerBarItem82.Text = "Events buchen";
            explorerBarItem83.Key = "83";
            explorerBarItem83.Text = "Eventplan anzeigen";
            explorerBarGroup8.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            explorerBarItem81,
            explorerBarItem82,
            explorerBarItem83});
            explorerBarGroup8.Key = "8";
            explorerBarGroup8.Text = "Events";
            this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup0,
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4,
            explorerBarGroup5,
            explorerBarGroup6,
            explorerBarGroup7,
            explorerBarGroup8});
            this.explorerBar1.ImageList = this.imageList1;
            this.explorerBar1.KeepSelection = true;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(548, 585);
            this.explorerBar1.TabIndex = 54;
            this.explorerBar1.VerticalScrollPosition = 62;
            this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2010;
            this.explorerBar1.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.explorerBar1_ItemClick);
            this.explorerBar1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.explorerBar1_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "clean.ico");
            this.imageList1.Images.SetKeyName(1, "editdelete.ico");
            // 
            // UserProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 616);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzer verwalten";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserProfile_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox userliste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton neuerUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton deleteUser;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox kennung;
        private System.Windows.Forms.Label lastpwchange;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox pwdaendern;
        private System.Windows.Forms.CheckBox locked;
        private System.Windows.Forms.TextBox position;
        private System.Windows.Forms.TextBox email;
        private System.Windows.Forms.Label lastlogin;
        private System.Windows.Forms.TextBox username;
        private System.Windows.Forms.Label userid;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.TextBox pwdverify;
        private System.Windows.Forms.TextBox pwd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
