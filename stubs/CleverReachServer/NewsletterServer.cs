// Stand-in for the CleverReach REST service (not the real product): an HttpListener on 127.0.0.1 that
// checks the login against the credentials it was started with, keeps in memory the groups, their
// attributes and receivers the client creates, and answers every request from what it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CleverReachServer
{
    public class Gruppe
    {
        public int Id;
        public string Name;
        public List<Attribut> Attribute = new List<Attribut>();
        public List<Empfaenger> Empfaenger = new List<Empfaenger>();
    }

    public class Attribut
    {
        public int Id;
        public string Name;
        public string Typ;
    }

    public class Empfaenger
    {
        public int Id;
        public string EMail;
        public long Aktiviert;
        public long Registriert;
        public Dictionary<string, string> Werte = new Dictionary<string, string>();
    }

    public class NewsletterServer
    {
        /// <summary>What the server holds; read by whoever hosts it in-process.</summary>
        public readonly List<Gruppe> Gruppen = new List<Gruppe>();
        /// <summary>Base URL for the client, e.g. http://127.0.0.1:8089/v3</summary>
        public readonly string BasisUrl;

        private readonly HttpListener listener = new HttpListener();
        private readonly int clientId;
        private readonly string login;
        private readonly string passwort;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly object sperre = new object();
        private int naechsteId = 1;

        public NewsletterServer(int port, int clientId, string login, string passwort)
        {
            this.clientId = clientId;
            this.login = login;
            this.passwort = passwort;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            BasisUrl = "http://127.0.0.1:" + port + "/v3";
        }

        public void Start()
        {
            listener.Start();
            Thread t = new Thread(Annehmen);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Annehmen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Bearbeiten(ctx));
            }
        }

        private void Bearbeiten(HttpListenerContext ctx)
        {
            int status;
            object antwort;
            try
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = sr.ReadToEnd();
                string raw = ctx.Request.RawUrl;
                string query = "";
                int q = raw.IndexOf('?');
                if (q >= 0)
                {
                    query = raw.Substring(q + 1);
                    raw = raw.Substring(0, q);
                }
                // The path keeps its escapes (an address as a%40b.de) until split into segments.
                List<string> pfad = raw.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToList();
                if (pfad.Count > 0 && pfad[0] == "v3")
                    pfad.RemoveAt(0);
                Dictionary<string, string> parameter = new Dictionary<string, string>();
                foreach (string teil in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = teil.Split(new[] { '=' }, 2);
                    parameter[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
                }
                JToken json = body.Length > 0 ? JToken.Parse(body) : null;
                lock (sperre)
                {
                    status = Beantworten(ctx.Request.HttpMethod, pfad, parameter, json, ctx.Request.Headers["Authorization"], out antwort);
                }
            }
            catch (Exception ex)
            {
                status = 400;
                antwort = Fehler(400, ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(antwort));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static object Fehler(int code, string text)
        {
            return new { error = new { code = code, message = text } };
        }

        private int Beantworten(string methode, List<string> pfad, Dictionary<string, string> parameter, JToken json, string auth, out object antwort)
        {
            if (pfad.Count == 1 && pfad[0] == "login.json" && methode == "POST")
            {
                if ((int?)json["client_id"] == clientId && (string)json["login"] == login && (string)json["password"] == passwort)
                {
                    // Tokens go into a set that is never pruned, so a token stays valid until the
                    // server stops, while CleverReach's access tokens expire.
                    string token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    antwort = token;
                    return 200;
                }
                antwort = Fehler(401, "Unauthorized: wrong credentials");
                return 401;
            }
            if (auth == null || !auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7)))
            {
                antwort = Fehler(401, "Unauthorized: token missing or invalid");
                return 401;
            }

            antwort = Fehler(404, "Not Found");
            if (pfad.Count >= 1 && pfad[0] == "groups.json")
            {
                if (pfad.Count == 1)
                {
                    if (methode == "GET")
                    {
                        antwort = Gruppen.Select(GruppeJson).ToList();
                        return 200;
                    }
                    if (methode == "POST")
                    {
                        Gruppe neu = new Gruppe { Id = naechsteId++, Name = (string)json["name"] };
                        Gruppen.Add(neu);
                        antwort = GruppeJson(neu);
                        return 200;
                    }
                    return 404;
                }
                Gruppe g = Gruppen.FirstOrDefault(x => x.Id.ToString() == pfad[1]);
                if (g == null)
                    return 404;
                if (pfad.Count == 2 && methode == "PUT")
                {
                    g.Name = (string)json["name"];
                    antwort = GruppeJson(g);
                    return 200;
                }
                if (pfad.Count == 2 && methode == "DELETE")
                {
                    Gruppen.Remove(g);
                    antwort = true;
                    return 200;
                }
                if (pfad.Count == 3 && pfad[2] == "clear" && methode == "DELETE")
                {
                    g.Empfaenger.Clear();
                    antwort = true;
                    return 200;
                }
                if (pfad.Count == 3 && pfad[2] == "stats" && methode == "GET")
                {
                    antwort = new { total_count = g.Empfaenger.Count };
                    return 200;
                }
                if (pfad.Count == 3 && pfad[2] == "attributes")
                {
                    if (methode == "GET")
                    {
                        antwort = g.Attribute.Select(a => AttributJson(g, a)).ToList();
                        return 200;
                    }
                    if (methode == "POST")
                    {
                        Attribut a = new Attribut { Id = naechsteId++, Name = (string)json["name"], Typ = (string)json["type"] };
                        g.Attribute.Add(a);
                        antwort = AttributJson(g, a);
                        return 200;
                    }
                    return 404;
                }
                if (pfad.Count >= 3 && pfad[2] == "receivers")
                {
                    if (pfad.Count == 3 && methode == "GET")
                    {
                        string typ = parameter.ContainsKey("type") ? parameter["type"] : "all";
                        int groesse = parameter.ContainsKey("pagesize") ? int.Parse(parameter["pagesize"]) : 100;
                        int seite = parameter.ContainsKey("page") ? int.Parse(parameter["page"]) : 0;
                        antwort = g.Empfaenger
                            .Where(e => typ == "active" ? e.Aktiviert > 0 : typ == "inactive" ? e.Aktiviert == 0 : true)
                            .Skip(seite * groesse).Take(groesse)
                            .Select(e => EmpfaengerJson(e)).ToList();
                        return 200;
                    }
                    if (pfad.Count == 3 && methode == "POST")
                    {
                        string email = (string)json["email"];
                        Empfaenger e = Suchen(g, email);
                        if (e == null)
                        {
                            e = new Empfaenger { Id = naechsteId++, EMail = email };
                            g.Empfaenger.Add(e);
                        }
                        e.Aktiviert = Zeit(json["activated"]);
                        e.Registriert = Zeit(json["registered"]);
                        if (json["attributes"] is JObject werte)
                        {
                            foreach (JProperty p in werte.Properties())
                                e.Werte[p.Name] = (string)p.Value;
                        }
                        antwort = EmpfaengerJson(e);
                        return 200;
                    }
                    if (pfad.Count == 4)
                    {
                        Empfaenger e = Suchen(g, pfad[3]);
                        if (e == null)
                            return 404;
                        if (methode == "GET")
                        {
                            antwort = EmpfaengerJson(e);
                            return 200;
                        }
                        if (methode == "DELETE")
                        {
                            g.Empfaenger.Remove(e);
                            antwort = true;
                            return 200;
                        }
                    }
                }
                return 404;
            }
            if (pfad.Count >= 2 && pfad[0] == "receivers.json")
            {
                string email = pfad[1];
                List<Gruppe> mitglied = Gruppen.Where(x => Suchen(x, email) != null).ToList();
                if (mitglied.Count == 0)
                    return 404;
                if (pfad.Count == 2 && methode == "DELETE")
                {
                    foreach (Gruppe x in mitglied)
                        x.Empfaenger.Remove(Suchen(x, email));
                    antwort = true;
                    return 200;
                }
                if (pfad.Count == 3 && pfad[2] == "groups" && methode == "GET")
                {
                    antwort = mitglied.Select(x => x.Id).ToArray();
                    return 200;
                }
                if (pfad.Count == 4 && pfad[2] == "attributes" && methode == "PUT")
                {
                    Gruppe g = mitglied.FirstOrDefault(x => x.Attribute.Any(a => a.Id.ToString() == pfad[3]));
                    if (g == null)
                        return 404;
                    Attribut a2 = g.Attribute.First(a => a.Id.ToString() == pfad[3]);
                    Suchen(g, email).Werte[a2.Name] = (string)json["value"];
                    antwort = true;
                    return 200;
                }
            }
            return 404;
        }

        private static Empfaenger Suchen(Gruppe g, string email)
        {
            return g.Empfaenger.FirstOrDefault(e => string.Equals(e.EMail, email, StringComparison.OrdinalIgnoreCase));
        }

        private static long Zeit(JToken t)
        {
            long l;
            return t != null && long.TryParse((string)t, out l) ? l : 0;
        }

        private static object GruppeJson(Gruppe g)
        {
            return new { id = g.Id, name = g.Name };
        }

        private static object AttributJson(Gruppe g, Attribut a)
        {
            return new { id = a.Id, name = a.Name, type = a.Typ, groups_id = g.Id };
        }

        private static object EmpfaengerJson(Empfaenger e)
        {
            return new
            {
                id = e.Id,
                email = e.EMail,
                activated = e.Aktiviert,
                registered = e.Registriert,
                attributes = e.Werte
            };
        }
    }
}
