/*
 * Turns calls on a CRClient into group and receiver operations whose results go into WinForms
 * controls. Instance methods share one client that only login signs in, and they report failures
 * through m_sLastError. Static methods each build and sign in a fresh client from the account id,
 * email and password passed in, do their work, and then usually reload the list given. Group names
 * are resolved to a GroupObj by scanning QueryGroups, and an address is passed with "@" written as
 * "%40" where a call takes it as a receiver key. Bulk imports and paged receiver reads deliver
 * their results through the handler set by setEventHandler.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Forms;
using System.Security.Authentication;

namespace CleverReachClient
{
    public class ApiHandler
    {
        /// <summary>
        /// Created unsigned-in by the constructor and shared by every instance method; nothing but
        /// login signs it in, so login has to finish before the other instance calls are used.
        /// </summary>
        private CRClient crclient;
        /// <summary>
        /// Cleared when an instance call starts, so a value describes only that call. login stores
        /// a fixed message for rejected credentials, and the catching query methods store
        /// ex.ToString(), which includes the stack trace.
        /// </summary>
        public string m_sLastError = "";
        /// <summary>
        /// The finally blocks of AdressenAnlegen and the paged EmpfaengerHolen invoke this
        /// directly, with the data as sender and without a null check, so setEventHandler must be
        /// called before either of them runs.
        /// </summary>
        private EventHandler eventHandler;

		
        public ApiHandler()
        {
            crclient = new CRClient();
        }

        public void setEventHandler(EventHandler e)
        {
            eventHandler = e;
        }

		/// <summary>
		/// Only AuthenticationException becomes m_sLastError; any other failure from LoginAsync
		/// propagates to the caller. An empty m_sLastError afterwards means the login call returned
		/// normally.
		/// </summary>
		public async Task login(int dId, string sEmail, string sPwd)
		{
			try
			{
				m_sLastError = "";
				await crclient.LoginAsync(dId, sEmail, sPwd);
			}
			catch (AuthenticationException)
			{
				m_sLastError = "CleverReach Zugangsdaten sind falsch.";
			}
		}

		/// <summary>
		/// Uses the shared client. m_sLastError is cleared but never set here, because failures
		/// propagate as exceptions.
		/// </summary>
		public async Task GruppeAnlegen(string sGruppe)
        {
            m_sLastError = "";
            await this.crclient.CreateGroup(sGruppe);
        }

        /// <summary>
        /// A fixed sequence: sign in, create the group, add seven attributes one after another (six
        /// text, gebdatum as date), then reload lv. The names match the keys that the seven-field
        /// AdresseAnlegen overload fills. Only a credential failure is caught and shown in
        /// statusLabel; a later failure propagates and leaves the group with whatever attributes
        /// were added so far.
        /// </summary>
        public static async Task GruppeAnlegen(int dId, string sEmail, string sPwd, string sGruppe, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                GroupObj group = await crclient.CreateGroup(sGruppe);
                await crclient.AddAttributeInGroup(group, "firma", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "vorname", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "nachname", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "plz", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "ort", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "anrede", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "gebdatum", AttributeType.date);
                // The reload signs in again, because GruppenHolen builds its own client.
                await ApiHandler.GruppenHolen(dId, sEmail, sPwd, lv, statusLabel);
            }
            catch (AuthenticationException)
            {
                statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
            }
        }

        /// <summary>
        /// Same sequence as GruppeAnlegen, but with only the three attributes that the three-field
        /// AdresseAnlegen overloads write.
        /// </summary>
        public static async Task GruppeAnlegenVorNachAnrede(int dId, string sEmail, string sPwd, string sGruppe, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                GroupObj group = await crclient.CreateGroup(sGruppe);
                await crclient.AddAttributeInGroup(group, "vorname", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "nachname", AttributeType.text);
                await crclient.AddAttributeInGroup(group, "anrede", AttributeType.text);
                await ApiHandler.GruppenHolen(dId, sEmail, sPwd, lv, statusLabel);
            }
            catch (AuthenticationException)
            {
                statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
            }
        }

        /// <summary>
        /// Renames group dGruppeId to sGruppe and reloads lv. Only a credential failure is caught;
        /// any other failure propagates before the reload.
        /// </summary>
        public static async Task GruppeAendern(int dId, string sEmail, string sPwd, int dGruppeId, string sGruppe, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                await crclient.ChangeGroup(dGruppeId, sGruppe);
                await ApiHandler.GruppenHolen(dId, sEmail, sPwd, lv, statusLabel);
            }
            catch (AuthenticationException)
            {
                statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
            }
        }

        /// <summary>
        /// Instance counterpart of the static delete: uses the shared client, clears m_sLastError
        /// and lets failures propagate.
        /// </summary>
        public async Task GruppeLoeschen(int id)
        {
            m_sLastError = "";
            await this.crclient.DelGroup(id);
        }

        /// <summary>
        /// Deletes group dGruppe by id, then reloads lv. If a non-credential failure propagates,
        /// the list is not reloaded.
        /// </summary>
        public static async Task GruppeLoeschen(int dId, string sEmail, string sPwd, int dGruppe, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                await crclient.DelGroup(dGruppe);
                await ApiHandler.GruppenHolen(dId, sEmail, sPwd, lv, statusLabel);
            }
            catch (AuthenticationException)
            {
                statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
            }
        }

        /// <summary>
        /// Empties group dGruppe with TruncateGroup, then reloads lv so that its count column shows
        /// the new total_count.
        /// </summary>
        public static async Task GruppeLeeren(int dId, string sEmail, string sPwd, int dGruppe, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                await crclient.TruncateGroup(dGruppe);
                await ApiHandler.GruppenHolen(dId, sEmail, sPwd, lv, statusLabel);
            }
            catch (AuthenticationException)
            {
                statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
            }
        }

		/// <summary>
		/// Adds sEMail with no fields to the group named sGruppe through the shared client. Any
		/// failure, an unknown group name included, ends up in m_sLastError.
		/// </summary>
		public async Task AdresseAnlegen(string sGruppe, string sEMail)
        {
            m_sLastError = "";
            try
            {
                ICollection<GroupObj> groups = await this.crclient.QueryGroups();
                // nGroupPos stops at the first group whose name equals sGruppe (ordinal,
                // case-sensitive). With groups A, B, C and sGruppe "B" it stops at 1. With no
                // match it reaches 3, the count, and ElementAt throws ArgumentOutOfRangeException,
                // which the catch records. Every later lookup by name works the same way.
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                Dictionary<string, string> daten = new Dictionary<string, string>();
                await crclient.AddReceiver(group, sEMail, daten);
            }
            catch (Exception ex)
            {
                m_sLastError = ex.ToString();
            }
        }

        /// <summary>
        /// Finds the group by name as above and sends the seven fields under the keys that
        /// GruppeAnlegen created. When lv is given, it then redraws the membership list for the
        /// address. Every exception, a missing group included, is swallowed, so the caller gets no
        /// sign of failure.
        /// </summary>
        public static async Task AdresseAnlegen(int dId, string sEmail, string sPwd, 
			string sGruppe, string sEMail, string sFirma,
            string sVorname, string sNachname, string sPlz, 
			string sOrt, string sAnrede, string sGebDatum, System.Windows.Forms.ListView lv)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int nGroupPos = 0;
                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                // Add cannot collide because the seven keys are fixed and distinct; null values
                // pass through as given.
                Dictionary<string, string> daten = new Dictionary<string, string>();
                daten.Add("firma", sFirma);
                daten.Add("vorname", sVorname);
                daten.Add("nachname", sNachname);
                daten.Add("plz", sPlz);
                daten.Add("ort", sOrt);
                daten.Add("anrede", sAnrede);
                daten.Add("gebdatum", sGebDatum);
                await crclient.AddReceiver(group, sEMail, daten);
                if (lv != null)
                {
                    // The redraw is for sEMail, the receiver address, not sEmail, the account
                    // login; the two names differ only in letter case.
                    await GruppenHolenGastdaten(dId, sEmail, sPwd, lv, sEMail);
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Three-field variant that matches GruppeAnlegenVorNachAnrede, with the same lookup, the
        /// same swallowing and the same optional redraw.
        /// </summary>
        public static async Task AdresseAnlegen(int dId, string sEmail, string sPwd,
            string sGruppe, string sEMail, string sVorname, string sNachname, String sAnrede, System.Windows.Forms.ListView lv)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int nGroupPos = 0;
                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }
                GroupObj group = groups.ElementAt(nGroupPos);
                Dictionary<string, string> daten = new Dictionary<string, string>();
                daten.Add("vorname", sVorname);
                daten.Add("nachname", sNachname);
                daten.Add("anrede", sAnrede);
                await crclient.AddReceiver(group, sEMail, daten);
                if (lv != null)
                {
                    await GruppenHolenGastdaten(dId, sEmail, sPwd, lv, sEMail);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Instead of redrawing a list, appends a result column to lvi: "Ok" after AddReceiver
        /// returns, "Fehler" on any exception, and nothing when lvi is null. Each call signs in
        /// with its own client.
        /// </summary>
        public static async Task AdresseAnlegen(int dId, string sEmail, string sPwd,
            string sGruppe, string sEMail, string sVorname, string sNachname, String sAnrede, System.Windows.Forms.ListViewItem lvi)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                Dictionary<string, string> daten = new Dictionary<string, string>();
                daten.Add("vorname", sVorname);
                daten.Add("nachname", sNachname);
                daten.Add("anrede", sAnrede);
                await crclient.AddReceiver(group, sEMail, daten);
                if (!(lvi == null))
                {
                    lvi.SubItems.Add("Ok");
                }
            }
            catch (Exception)
            {
                if (!(lvi == null))
                {
                    lvi.SubItems.Add("Fehler");
                }
            }
        }

        /// <summary>
        /// Bulk import into the group named sGruppe. Each Hashtable is one receiver: its "email"
        /// entry becomes the address and every other entry becomes a field. Whatever happens, the
        /// finally passes htDaten to eventHandler, so the caller is notified after a failure too.
        /// </summary>
        public async Task AdressenAnlegen(int dId, string sEmail, string sPwd,
            string sGruppe, List<Hashtable> htDaten, System.Windows.Forms.ToolStripProgressBar pb)
        {
            try
            {
                // The bar is reset to 0..count before signing in, so it is reset even if the login
                // fails.
                pb.Minimum = 0;
                pb.Maximum = htDaten.Count;
                pb.Value = 0;
                pb.Step = 1;
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                var groups = await crclient.QueryGroups();
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);

                foreach (Hashtable h in htDaten)
                {
                    Dictionary<string, string> daten = new Dictionary<string, string>();
                    string strEmail = "";
                    // Keys and values are cast to string. A non-string entry throws
                    // InvalidCastException, which the outer catch swallows, so the rows after it
                    // are not sent.
                    foreach (DictionaryEntry word in h)
                    {
                        if (((string)word.Key).Equals("email"))
                            strEmail = (string)word.Value;
                        else
                            daten.Add((string)word.Key, (string)word.Value);
                    }

                    // A row without an email, or with an empty one, is skipped and does not step
                    // the bar. For example, 10 rows with 2 lacking an email leave the bar at 8 of
                    // 10.
                    if (strEmail.Length > 0)
                    {
                        await crclient.AddReceiver(group, strEmail, daten);
                        // A failure while stepping the bar is swallowed so that it cannot stop the
                        // import.
                        try
                        {
                            pb.PerformStep();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                MyEventArgs eventArgs = new MyEventArgs();
                eventHandler(htDaten, eventArgs);
            }
        }

        /// <summary>
        /// Sets attribute sAttr to sVal for sEMail in every group the address belongs to. All
        /// errors are swallowed.
        /// </summary>
        public static async Task AttributeAendern(int dId, string sEmail, string sPwd, string sEMail, string sAttr, string sVal)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                // The membership query and ChgAttribute get the address with "@" as "%40", while
                // GetAttributes gets it unencoded.
                int[] groupsBelonged = await crclient.QueryGroupsOnEMail(sEMail.Replace("@", "%40"));

                if (groupsBelonged != null)
                {
                    foreach (int gb in groupsBelonged)
                    {
                        ICollection<AttributesObj> attrs = await crclient.GetAttributes(gb, sEMail);
                        int nAttrPos = 0;

                        foreach(AttributesObj ao in attrs)
                        {
                            if (ao.name.Equals(sAttr))
                                break;
                            else
                                nAttrPos++;
                        }

                        // nAttrPos equals attrs.Count when no attribute has that name; the group
                        // is then skipped.
                        if (attrs.Count > nAttrPos)
                        {
                            AttributesObj attrToChange = attrs.ElementAt(nAttrPos);
                            ValueObj newValue = new ValueObj();
                            // An empty sVal is sent as a single space, so clearing a field writes
                            // " " rather than "".
                            if (sVal.Length == 0)
                                newValue.value = " ";
                            else
                                newValue.value = sVal;
                            
                            await crclient.ChgAttribute(sEMail.Replace("@", "%40"), attrToChange.id, newValue);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Moves sEMail to sNewEMail in each group it belongs to by copying its fields over. Groups
        /// are matched against the membership ids so that AddReceiver gets a GroupObj: with groups
        /// 4, 7 and 9 and membership [7], only group 7 is handled.
        /// </summary>
        public static async Task EMailAendern(int dId, string sEmail, string sPwd, string sEMail, string sNewEMail)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int[] groupsBelonged = await crclient.QueryGroupsOnEMail(sEMail.Replace("@", "%40"));

                // A null membership array means that no group is touched.
                if (groupsBelonged != null)
                {
                    foreach (GroupObj g in groups)
                    {
                        foreach (int gb in groupsBelonged)
                        {
                            if (g.id == gb)
                            {
                                // Fields are read, written under the new address, and only
                                // then is the old address deleted. If adding fails, the
                                // exception is swallowed and the old address stays in that
                                // group. An address that differs only in case is the same
                                // receiver, so it is not deleted.
                                ICollection<AttributesObj> attr = await crclient.GetAttributes(gb, sEMail);
                                Dictionary<string, string> daten = new Dictionary<string, string>();

                                foreach (AttributesObj ao in attr)
                                {
                                    // Values are read by name, so a repeated name carries the
                                    // same value and is written once.
                                    daten[ao.name] = ao.value;
                                }
                                await crclient.AddReceiver(g, sNewEMail, daten);
                                if (!sNewEMail.Equals(sEMail, StringComparison.OrdinalIgnoreCase))
                                    await crclient.DelReceiver(gb, sEMail.Replace("@", "%40"));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes sEMail from the group named sGruppe, found by the same lookup, and redraws lv
        /// for that address when lv is given. Errors are swallowed.
        /// </summary>
        public static async Task AdresseLoeschen(int dId, string sEmail, string sPwd,
			string sGruppe, string sEMail, System.Windows.Forms.ListView lv)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int nGroupPos = 0;
                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                await crclient.DelReceiver(group, sEMail.Replace("@", "%40"));
                if (lv != null)
                {
                    await GruppenHolenGastdaten(dId, sEmail, sPwd, lv, sEMail);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Removes the address through DelReceiverAll, then redraws. lv is passed on unchecked
        /// because GruppenHolenGastdaten itself ignores a null list.
        /// </summary>
        public static async Task AdresseLoeschenAlle(int dId, string sEmail, string sPwd, string sEMail, System.Windows.Forms.ListView lv)
        {
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                await crclient.DelReceiverAll(sEMail.Replace("@", "%40"));
                await GruppenHolenGastdaten(dId, sEmail, sPwd, lv, sEMail);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Appends addresses to lb without clearing it. Only page 0 is requested, with a limit of
        /// 5000 and the "active" filter.
        /// </summary>
        public async Task EmpfaengerHolen(string sGruppe, ListBox lb)
        {
            m_sLastError = "";
            try
            {
                ICollection<GroupObj> groups = await this.crclient.QueryGroups();
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                ICollection<ReceiverObj> koll =  await crclient.GetReceivers(group, 5000, 
                    "active", 0);
                foreach (ReceiverObj c in koll)
                {
                    lb.Items.Add(c.email);
                }
            }
            catch (Exception ex)
            {
                m_sLastError = ex.ToString();
            }
        }

        /// <summary>
        /// Collects email → attributes for each active receiver of the group. The method returns
        /// nothing: the finally hands the Hashtable to eventHandler, which gets an empty or partial
        /// table after an error.
        /// </summary>
        public async Task EmpfaengerHolen(int dId, string sEmail, string sPwd, string sGruppe)
        {
            Hashtable ht = new Hashtable();
            try
            {
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                GroupObj group = groups.ElementAt(nGroupPos);
                // Pages hold 50, and the loop stops at the first page whose count is not 50. With
                // 120 receivers it reads pages 0, 1 and 2 (50, 50, 20) and stops; a group of
                // exactly 100 needs a third request before it ends.
                int page = 0;
                ICollection<ReceiverObj> koll = await crclient.GetReceivers(group,
                    50,
                    "active", page);
                while (true)
                {
                    foreach (ReceiverObj c in koll)
                    {
                        // Hashtable.Add throws on an email it already holds. The catch then ends
                        // the paging, and the handler gets the rows gathered so far.
                        ht.Add(c.email, c.attributes);
                    }
                    if (koll.Count != 50)
                        break;
                    page++;
                    koll = await crclient.GetReceivers(group,
                        50,
                        "active", page);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                MyEventArgs eventArgs = new MyEventArgs();
                eventHandler(ht, eventArgs);
            }
        }

        /// <summary>
        /// Appends the group names to lb through the shared client; lb is not cleared.
        /// </summary>
        public async Task GruppenHolen(ListBox lb)
        {
            m_sLastError = "";
            try
            {
                ICollection<GroupObj> groups = await this.crclient.QueryGroups();

                foreach (GroupObj gr in groups)
                {
                    lb.Items.Add(gr.name);
                }
            }
            catch (Exception ex)
            {
                m_sLastError = ex.ToString();
            }
        }

        public static async Task GruppenHolen(int dId, string sEmail, string sPwd, ComboBox cb)
        {
            try
            {
                // Cleared before signing in, so after a swallowed failure cb is left empty or
                // partly filled.
                cb.Items.Clear();
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();

                foreach (GroupObj gr in groups)
                {
                    cb.Items.Add(gr.name);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// One row per group: the id as text and Tag, then the name, StatGroup's total_count and
        /// three empty subitems, which pad every row to six columns.
        /// </summary>
        public static async Task GruppenHolen(int dId, string sEmail, string sPwd, System.Windows.Forms.ListView lv, System.Windows.Forms.ToolStripStatusLabel statusLabel)
        {
            try
            {
                // Cleared first; on any failure the list stays empty and the label says why. Cleared
                // again and filled at once after the last answer, so refreshes that overlap do not
                // add rows twice.
                lv.Items.Clear();
                CRClient crclient = new CRClient();
                await crclient.LoginAsync(dId, sEmail, sPwd);
                ICollection<GroupObj> groups = await crclient.QueryGroups();
                List<System.Windows.Forms.ListViewItem> neu = new List<System.Windows.Forms.ListViewItem>();
                System.Windows.Forms.ListViewItem lvi = null;
                System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;
                if (!(groups == null))
                {
                    foreach (GroupObj gr in groups)
                    {
                        lvi = new System.Windows.Forms.ListViewItem();
                        lvi.Text = string.Format("{0}", gr.id);
                        lvi.Tag = gr.id;
                        // One StatGroup request per group, each awaited in turn, so loading takes
                        // longer the more groups there are.
                        StatsObj so = await crclient.StatGroup(gr.id);
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = gr.name;
                        lvi.SubItems.Add(lvsi);
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = string.Format("{0}", so.total_count);
                        lvi.SubItems.Add(lvsi);
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                        neu.Add(lvi);
                    }
                    lv.Items.Clear();
                    lv.Items.AddRange(neu.ToArray());
                    if (!(statusLabel == null))
                    {
                        statusLabel.Text = "Gruppen erfolgreich abgeholt";
                    }
                }
                else
                {
                    lv.Items.Clear();
                    // A null group collection is shown as an empty list with this message.
                    statusLabel.Text = "Noch keine Gruppen angelegt";
                }
            }
            catch (AuthenticationException)
            {
                if (!(statusLabel == null))
                {
                    statusLabel.Text = "CleverReach Zugangsdaten sind falsch.";
                }
            }
            catch (Exception ex)
            {
                if (!(statusLabel == null))
                {
                    // ex.ToString() includes the exception type and stack trace.
                    statusLabel.Text = "Fehler: " + ex.ToString();
                }
            }

        }

        /// <summary>
        /// Lists every group, checked with image 0 when sGastEMail belongs to it, and unchecked
        /// with image 1 otherwise. A null membership array leaves all unchecked. Errors are
        /// swallowed. The list is cleared only after the last answer, so refreshes that overlap
        /// do not add rows twice.
        /// </summary>
        public static async Task GruppenHolenGastdaten(int dId, string sEmail, string sPwd, System.Windows.Forms.ListView lv, string sGastEMail)
        {
            // A null lv makes the whole call do nothing, so callers such as AdresseLoeschenAlle
            // can pass it unchecked.
            if (!(lv == null))
            {
                try
                {
                    CRClient crclient = new CRClient();
                    await crclient.LoginAsync(dId, sEmail, sPwd);
                    ICollection<GroupObj> groups = await crclient.QueryGroups();

                    // The membership query gets the address with "@" written as "%40".
                    int[] groupsBelonged = await crclient.QueryGroupsOnEMail(sGastEMail.Replace("@", "%40"));

                    lv.Items.Clear();
                    System.Windows.Forms.ListViewItem lvi = null;

                    foreach (GroupObj gr in groups)
                    {
                        lvi = new System.Windows.Forms.ListViewItem();
                        lvi.Text = gr.name;
                        lvi.Tag = gr.id;
                        lvi.ImageIndex = 1;
                        lvi.Checked = false;
                        if (!(groupsBelonged == null))
                        {
                            foreach (int gb in groupsBelonged)
                            {
                                if (gr.id == gb)
                                {
                                    lvi.ImageIndex = 0;
                                    lvi.Checked = true;
                                    break;
                                }
                            }
                        }

                        lv.Items.Add(lvi);
                    }
                }
                catch (AuthenticationException)
                {

                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Returns the first group named exactly sGruppe, through the shared client. It returns
        /// null and fills m_sLastError when no group matches or the query fails.
        /// </summary>
        public async Task<GroupObj> getGroup(string sGruppe)
        {
            m_sLastError = "";
            try
            {
                ICollection<GroupObj> groups = await this.crclient.QueryGroups();
                int nGroupPos = 0;

                foreach (GroupObj gr in groups)
                {
                    if (gr.name.Equals(sGruppe))
                        break;
                    else
                        nGroupPos++;
                }

                return groups.ElementAt(nGroupPos);
            }
            catch (Exception ex)
            {
                m_sLastError = ex.ToString();
            }
            return null;
        }
    }
}
