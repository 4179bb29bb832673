/*
 * Edits user profiles in one of three modes held in m_dMode: a forced password change, plain
 * editing of the logged-in user's own name, e-mail and position, or administration of every active
 * user with their rights. In admin mode the toolstrip list loads one user from the users table
 * into m_userinfo_local, and the explorer bar shows that user's rights as icons. Double-clicking
 * an item toggles its icon, and getValues packs the icons back into nine integers that Save writes
 * through UserInfo. Deleting a user only sets their status to 1, which hides them from the list.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class UserProfile : Form
    {
        private MainForm m_f;
        /// <summary>
        /// Current mode, one of the Constants.PROFIL_MODE_* values; btnSpeichern_Click branches on
        /// it.
        /// </summary>
        private int m_dMode = 0;
        /// <summary>
        /// Mode reached by the constructor, restored when a user is picked from the list so a
        /// new-user session ends.
        /// </summary>
        private int m_dOrgMode = 0;
        /// <summary>
        /// User chosen in the list or being created; stays null until a selection or a save in
        /// new-user mode.
        /// </summary>
        private UserInfo m_userinfo_local = null;
        private database m_db;
        /// <summary>
        /// One rights integer per explorer bar group: group key "0" maps to index 0 and so on up to
        /// "8", matching Rights1..Rights9.
        /// </summary>
        int[] dRightVal = new int[9];

        public UserProfile(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            dRightVal[0] = 0;
            dRightVal[1] = 0;
            dRightVal[2] = 0;
            dRightVal[3] = 0;
            dRightVal[4] = 0;
            dRightVal[5] = 0;
            dRightVal[6] = 0;
            dRightVal[7] = 0;
            dRightVal[8] = 0;

            // Disables every input and hides the toolstrip first, so each mode below only has to
            // enable what it allows.
            InitMode();

            if (m_f.m_userinfo.bNeedsPwdChange)
            {
                setPwdChangeMode();
            }
            else
            {
                setUserMode();

                // Rights1 of -1 counts as full rights, so such a user gets admin mode even without
                // the explicit user-management right.
                if ((m_f.m_userinfo.Rights1 == -1) ||
                    (m_f.m_userinfo.darfBenutzerVerwalten()))
                {
                    FillUserList();
                    setAdminMode();
                }
            }

            // In admin mode the mask stays empty, with the "xxxxxxxx" placeholders, until a user
            // is picked; the Save button refuses placeholder ids.
            if (m_dMode != Constants.PROFIL_MODE_ADMIN)
            {
                setValues(m_f.m_userinfo);
            }

            // Must run after the mode is settled, since setPwdChangeMode and setAdminMode both
            // change m_dMode.
            m_dOrgMode = m_dMode;
        }
        /// <summary>
        /// Lets the caller force the password dialog on an open form: inputs are disabled again
        /// before the dialog runs.
        /// </summary>
        public void setPwdChange()
        {
            InitMode();
            setPwdChangeMode();
        }

        private void setValues(UserInfo ui)
        {
            userid.Text = ui.Id.ToString();
            kennung.Text = ui.Logon;
            username.Text = ui.Username;
            // Date and time are joined into one label text, short date first and then long time.
            lastlogin.Text = ui.LastLogin.ToShortDateString() + " " + ui.LastLogin.ToLongTimeString();
            lastpwchange.Text = ui.LastPwChange.ToShortDateString() + " " + ui.LastPwChange.ToLongTimeString();
            email.Text = ui.EMail;
            position.Text = ui.Position;
            locked.Checked = ui.bLocked;
            pwdaendern.Checked = ui.bNeedsPwdChange;
        }
        private void getValues(UserInfo ui)
        {
            if (ui != null)
            {
                try
                {
                    // A non-numeric id, such as the placeholder text, becomes 0.
                    ui.Id = int.Parse(userid.Text);
                }
                catch (FormatException)
                {
                    ui.Id = 0;
                }
                ui.Logon = kennung.Text;
                ui.Username = username.Text;
                ui.EMail = email.Text;
                ui.Position = position.Text;
                ui.bLocked = locked.Checked;
                ui.bNeedsPwdChange = pwdaendern.Checked;

                dRightVal[0] = 0;
                dRightVal[1] = 0;
                dRightVal[2] = 0;
                dRightVal[3] = 0;
                dRightVal[4] = 0;
                dRightVal[5] = 0;
                dRightVal[6] = 0;
                dRightVal[7] = 0;
                dRightVal[8] = 0;

                // Rebuilds the rights from the icons: an item shown with image 0 counts as
                // granted. For key "111", keyNr is 1 (group Stammdatenverwaltung) and itemNr is
                // 11, so getBitVal(11) is added to dRightVal[1].
                for (int a = 0; a < explorerBar1.Groups.Count; a++)
                {
                    for (int b = 0; b < explorerBar1.Groups[a].Items.Count; b++)
                    {
                        String key = explorerBar1.Groups[a].Items[b].Key;
                        // Only the first character picks the group, so group keys must stay single
                        // digits 0 to 8 to index dRightVal.
                        int keyNr = Int32.Parse(key.Substring(0, 1));
                        int itemNr = Int32.Parse(key.Substring(1));

                        if (explorerBar1.Groups[a].Items[b].ImageIndex == 0)
                        {
                            dRightVal[keyNr] += Constants.getBitVal(itemNr);
                        }
                    }
                }
                ui.Rights1 = dRightVal[0];
                ui.Rights2 = dRightVal[1];
                ui.Rights3 = dRightVal[2];
                ui.Rights4 = dRightVal[3];
                ui.Rights5 = dRightVal[4];
                ui.Rights6 = dRightVal[5];
                ui.Rights7 = dRightVal[6];
                ui.Rights8 = dRightVal[7];
                ui.Rights9 = dRightVal[8];
            }
        }

        private void clearMask()
        {
            UserInfo ui = new UserInfo();
            setValues(ui);
        }
        private void InitMode()
        {
            username.Enabled = false;
            locked.Enabled = false;
            pwdaendern.Enabled = false;
            email.Enabled = false;
            position.Enabled = false;
            toolStrip1.Visible = false;

            pwd.Enabled = false;
            pwdverify.Enabled = false;

            kennung.Enabled = false;
        }

        private void setPwdChangeMode()
        {
            pwd.Enabled = false;
            pwdverify.Enabled = false;
            m_dMode = Constants.PROFIL_MODE_PWDCHANGE;
            UserPasswordChange dChange = new UserPasswordChange();
            // The form's own pwd fields stay disabled; the new password comes only from this modal
            // dialog.
            if (dChange.ShowDialog() == DialogResult.OK)
            {
                // A null password from the dialog is reported as a mismatch between the two
                // entries.
                if (dChange.getPassword() != null)
                {
                    if (m_f.m_userinfo.updatePassword(string.Format("{0}", m_f.m_userinfo.Id), m_f.m_userinfo.Logon, dChange.getPassword(), m_db))
                    {
                        MessageBox.Show("Neue eingegebenes Passwort wurde gesetzt. Bitte künftig das neue Passwort verwenden!",
                                        "Erfolg",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                        // On success this form closes with OK. If updatePassword returns false, no
                        // message is shown and the form stays open.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Passwörter sind nicht identisch!",
                                    "Fehler",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// setUserMode has to run first, because it sets m_dMode to user mode, which the next lines
        /// override to admin.
        /// </summary>
        private void setAdminMode()
        {
            setUserMode();
            locked.Enabled = true;
            pwdaendern.Enabled = true;
            m_dMode = Constants.PROFIL_MODE_ADMIN;
            toolStrip1.Visible = true;
            explorerBar1.Enabled = true;
        }

        private void setUserMode()
        {
            username.Enabled = true;
            email.Enabled = true;
            position.Enabled = true;
            m_dMode = Constants.PROFIL_MODE_USER;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // The designer fills userid with "xxxxxxxx", and only setValues replaces it, so this
            // blocks saving until a user is loaded or the mask is cleared.
            if (userid.Text.StartsWith("x"))
            {
                MessageBox.Show("Speichern nicht möglich, entweder User auswählen oder vorher Neuer User anklicken!",
                                "Fehler",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (m_dMode == Constants.PROFIL_MODE_NEWUSER)
                {
                    if (m_userinfo_local == null)
                    {
                        m_userinfo_local = new UserInfo();
                    }
                    getValues(m_userinfo_local);
                    // The logon is looked up first: if a profile with it already exists, that
                    // record is updated under its id instead of a second record being inserted.
                    int id = m_userinfo_local.getProfilId(m_db, m_userinfo_local.Logon);
                    if (id > 0)
                    {
                        m_userinfo_local.Id = id;
                        m_userinfo_local.updateProfil(m_db);
                    }
                    else
                    {
                        m_userinfo_local.saveProfil(m_db);
                    }
                    FillUserList();
                }
                else if (m_dMode == Constants.PROFIL_MODE_ADMIN)
                {
                    // Without a selection nothing is saved in admin mode.
                    if (m_userinfo_local != null)
                    {
                        getValues(m_userinfo_local);
                        m_userinfo_local.updateProfil(m_db);
                    }
                }
                else
                {
                    // In user mode only the three editable fields are copied onto the logged-in
                    // user's object, so rights and lock flags stay unchanged.
                    m_f.m_userinfo.Username = username.Text;
                    m_f.m_userinfo.EMail = email.Text;
                    m_f.m_userinfo.Position = position.Text;
                    m_f.m_userinfo.updateProfil(m_db);
                    this.DialogResult = DialogResult.OK;
                }
                // The logon is editable only while creating a user and is locked again after any
                // save.
                this.kennung.Enabled = false;
            }
        }

        private void FillUserList()
        {
            userliste.Items.Clear();
            // Status 0 marks active users; deleted users, whose status is 1, are left out.
            string sSql = "select * from users where status = 0";
            FormDataHandler dt = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (dt.check())
            {
                do
                {
                    add2list(dt.get("username").ToString(), dt.get("logon").ToString());
                } while (dt.next());
            }
        }

        private void add2list(string sUsername, string sLogon)
        {
            // Entries have the form "logon (username)"; userliste_SelectedIndexChanged depends on
            // that layout to get the logon back.
            userliste.Items.Add(sLogon + " (" + sUsername + ")");
        }

        private void userliste_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            String item = userliste.SelectedItem.ToString();
            // Everything before the first '(' is used as the logon, with single quotes doubled so
            // the SQL string literal stays closed.
            sb.AppendFormat("select * from users where status = 0 and logon = '{0}'", item.Substring(0, item.IndexOf('(')).Replace("'", "''"));
            dbfield[] aFelder = m_db.aSelectSQL(sb.ToString());
            m_userinfo_local = new UserInfo();
            m_userinfo_local.Fill(aFelder);
            setValues(m_userinfo_local);
            fillExplorerBar();
            kennung.Enabled = false;
            // Picking a user ends new-user mode, so a later Save updates that user.
            m_dMode = m_dOrgMode;
        }

        private void fillExplorerBar()
        {
            dRightVal[0] = m_userinfo_local.Rights1;
            dRightVal[1] = m_userinfo_local.Rights2;
            dRightVal[2] = m_userinfo_local.Rights3;
            dRightVal[3] = m_userinfo_local.Rights4;
            dRightVal[4] = m_userinfo_local.Rights5;
            dRightVal[5] = m_userinfo_local.Rights6;
            dRightVal[6] = m_userinfo_local.Rights7;
            dRightVal[7] = m_userinfo_local.Rights8;
            dRightVal[8] = m_userinfo_local.Rights9;

            for (int a = 0; a < explorerBar1.Groups.Count; a++)
            {
                for (int b = 0; b < explorerBar1.Groups[a].Items.Count; b++)
                {
                    String key = explorerBar1.Groups[a].Items[b].Key;
                    int keyNr = Int32.Parse(key.Substring(0, 1));
                    int itemNr = Int32.Parse(key.Substring(1));
                    // An item is shown as granted (image 0) only when every bit of its getBitVal
                    // value is set in its group's integer; otherwise it shows image 1.
                    if ((dRightVal[keyNr] & Constants.getBitVal(itemNr)) == Constants.getBitVal(itemNr))
                    {
                        explorerBar1.Groups[a].Items[b].ImageIndex = 0;
                    }
                    else
                    {
                        explorerBar1.Groups[a].Items[b].ImageIndex = 1;
                    }
                }
            }
        }

        private void neuerUser_Click(object sender, EventArgs e)
        {
            // Save now takes the insert-or-update path, and the cleared mask sets userid to a new
            // UserInfo's id, so the placeholder check passes.
            m_dMode = Constants.PROFIL_MODE_NEWUSER;
            kennung.Enabled = true;
            clearMask();
        }

        private void deleteUser_Click(object sender, EventArgs e)
        {
            if (userliste.SelectedIndex >= 0)
            {
                // The logged-in user cannot delete their own profile.
                if (m_userinfo_local.Id == m_f.m_userinfo.Id)
                {
                    MessageBox.Show("Der aktuell angemeldete Benutzer kann nicht gelöscht werden!",
                                    "Fehler",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Soft delete: status is set to 1 for this id, and the row stays in the table.
                    dbfield[] aFields = new dbfield[1];
                    aFields[0] = new dbfield();
                    aFields[0].setFieldname("status");
                    aFields[0].setValue("1");
                    keytype[] aKeys = new keytype[1];
                    aKeys[0] = new keytype();
                    aKeys[0].setKeyField("id");
                    aKeys[0].setKeyValue(m_userinfo_local.Id.ToString());
                    if (m_db.update("users", aFields, aKeys))
                    {
                        // Reloading the list drops the deleted user because only status 0 is read.
                        FillUserList();
                        userliste.Text = "";
                        clearMask();
                    }
                }
            }
        }

        private void UserProfile_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Tag has to hold the ToolStripItem that the main form's window list uses for this
            // form; the cast throws if Tag holds some other type.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        private void explorerBar1_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
        {
            int val = e.Item.ImageIndex;
            String key = e.Item.Key;
        }

        private void explorerBar1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Janus.Windows.ExplorerBar.ExplorerBarItem item = explorerBar1.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
            {
                // Toggles between granted (0) and not granted (1). The change reaches the database
                // only when getValues runs during Save.
                if (item.ImageIndex == 1)
                {
                    item.ImageIndex = 0;
                }
                else
                {
                    item.ImageIndex = 1;
                }
                String key = item.Key;
            }
        }
    }
}
