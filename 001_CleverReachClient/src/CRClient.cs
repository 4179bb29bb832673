using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace CleverReachClient
{
    /// <summary>
    /// Client of the newsletter service's REST interface (JSON). LoginAsync fetches the token that
    /// every later request of this instance carries. Refused credentials or a refused token throw
    /// AuthenticationException; any other failed answer throws HttpRequestException.
    /// </summary>
    public class CRClient
    {
        /// <summary>
        /// Base address of the REST interface, without a closing slash.
        /// </summary>
        public static string CleverReach_URL = "https://rest.cleverreach.com/v3";

        private HttpClient client = new HttpClient();

        public async Task LoginAsync(int dClientId, string sLogin, string sPwd)
        {
            LoginObj lo = new LoginObj();
            lo.client_id = dClientId;
            lo.login = sLogin;
            lo.password = sPwd;
            string token = JsonConvert.DeserializeObject<string>(await Senden(HttpMethod.Post, "/login.json", lo));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        public async Task<GroupObj> CreateGroup(string sName)
        {
            UpdateGroupObj ug = new UpdateGroupObj();
            ug.name = sName;
            return JsonConvert.DeserializeObject<GroupObj>(await Senden(HttpMethod.Post, "/groups.json", ug));
        }

        public async Task ChangeGroup(int dGroupId, string sName)
        {
            UpdateGroupObj ug = new UpdateGroupObj();
            ug.name = sName;
            await Senden(HttpMethod.Put, "/groups.json/" + dGroupId, ug);
        }

        public async Task DelGroup(int dGroupId)
        {
            await Senden(HttpMethod.Delete, "/groups.json/" + dGroupId, null);
        }

        /// <summary>
        /// Removes every receiver from the group; the group and its attributes stay.
        /// </summary>
        public async Task TruncateGroup(int dGroupId)
        {
            await Senden(HttpMethod.Delete, "/groups.json/" + dGroupId + "/clear", null);
        }

        public async Task<ICollection<GroupObj>> QueryGroups()
        {
            return JsonConvert.DeserializeObject<List<GroupObj>>(await Senden(HttpMethod.Get, "/groups.json", null));
        }

        public async Task<StatsObj> StatGroup(int dGroupId)
        {
            return JsonConvert.DeserializeObject<StatsObj>(await Senden(HttpMethod.Get, "/groups.json/" + dGroupId + "/stats", null));
        }

        public async Task AddAttributeInGroup(GroupObj group, string sName, AttributeType type)
        {
            AttributesObj ao = new AttributesObj();
            ao.groups_id = group.id;
            ao.name = sName;
            ao.type = type;
            await Senden(HttpMethod.Post, "/groups.json/" + group.id + "/attributes", ao);
        }

        /// <summary>
        /// Adds the address to the group as active, with the given attribute values. sEMail is the
        /// plain address, it travels in the body.
        /// </summary>
        public async Task AddReceiver(GroupObj group, string sEMail, Dictionary<string, string> daten)
        {
            string jetzt = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            ReceiverObj ro = new ReceiverObj();
            ro.email = sEMail;
            ro.activated = jetzt;
            ro.registered = jetzt;
            ro.attributes = daten;
            await Senden(HttpMethod.Post, "/groups.json/" + group.id + "/receivers", ro);
        }

        /// <summary>
        /// sEMail is already in its URL form ("@" as "%40"), as for every call below that puts
        /// the address into the path.
        /// </summary>
        public async Task DelReceiver(GroupObj group, string sEMail)
        {
            await DelReceiver(group.id, sEMail);
        }

        public async Task DelReceiver(int dGroupId, string sEMail)
        {
            await Senden(HttpMethod.Delete, "/groups.json/" + dGroupId + "/receivers/" + sEMail, null);
        }

        /// <summary>
        /// Removes the address from every group.
        /// </summary>
        public async Task DelReceiverAll(string sEMail)
        {
            await Senden(HttpMethod.Delete, "/receivers.json/" + sEMail, null);
        }

        /// <summary>
        /// One page of the group's receivers; sType is "active", "inactive" or "all".
        /// </summary>
        public async Task<ICollection<ReceiverObj>> GetReceivers(GroupObj group, int dPageSize, string sType, int dPage)
        {
            string pfad = string.Format("/groups.json/{0}/receivers?pagesize={1}&page={2}&type={3}", group.id, dPageSize, dPage, sType);
            return JsonConvert.DeserializeObject<List<ReceiverObj>>(await Senden(HttpMethod.Get, pfad, null));
        }

        /// <summary>
        /// Ids of the groups the address belongs to; null when the service knows the address in
        /// no group.
        /// </summary>
        public async Task<int[]> QueryGroupsOnEMail(string sEMail)
        {
            string antwort = await Senden(HttpMethod.Get, "/receivers.json/" + sEMail + "/groups", null, true);
            if (antwort == null)
                return null;
            return JsonConvert.DeserializeObject<int[]>(antwort);
        }

        /// <summary>
        /// The group's attributes with the values the address holds in that group. sEMail is the
        /// plain address; it is escaped here.
        /// </summary>
        public async Task<ICollection<AttributesObj>> GetAttributes(int dGroupId, string sEMail)
        {
            List<AttributesObj> attrs = JsonConvert.DeserializeObject<List<AttributesObj>>(await Senden(HttpMethod.Get, "/groups.json/" + dGroupId + "/attributes", null));
            GetReceiverObj empfaenger = JsonConvert.DeserializeObject<GetReceiverObj>(await Senden(HttpMethod.Get, "/groups.json/" + dGroupId + "/receivers/" + Uri.EscapeDataString(sEMail), null));
            foreach (AttributesObj ao in attrs)
            {
                string sWert = null;
                if (empfaenger.attributes != null)
                    empfaenger.attributes.TryGetValue(ao.name, out sWert);
                ao.value = sWert;
            }
            return attrs;
        }

        public async Task ChgAttribute(string sEMail, int dAttributeId, ValueObj value)
        {
            await Senden(HttpMethod.Put, "/receivers.json/" + sEMail + "/attributes/" + dAttributeId, value);
        }

        /// <summary>
        /// Sends one request with body as JSON and returns the answer's text. With bNullBeiNotFound
        /// a 404 answer returns null instead of throwing.
        /// </summary>
        private async Task<string> Senden(HttpMethod method, string sPfad, object body, bool bNullBeiNotFound = false)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, CleverReach_URL + sPfad);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = await client.SendAsync(request))
            {
                string antwort = await response.Content.ReadAsStringAsync();
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                    throw new AuthenticationException(antwort);
                if (bNullBeiNotFound && response.StatusCode == HttpStatusCode.NotFound)
                    return null;
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException(string.Format("{0} {1}: {2} {3}", method, sPfad, (int)response.StatusCode, antwort));
                return antwort;
            }
        }
    }
}
