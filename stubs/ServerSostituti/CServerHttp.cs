// Server sostitutivi (stubs/ServerSostituti): base comune, un HttpListener su 127.0.0.1 con sessioni a cookie,
// lettura dei moduli e dell'elenco utenze.
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Web;

namespace ServerSostituti
{
    public abstract class CServerHttp
    {
        #region Campi
        private const string C_COOKIE_SESSIONE = "SESSIONE";
        private readonly HttpListener listener = new HttpListener();
        private readonly string fileUtenti;
        /// <summary>Sessioni aperte: id del cookie -> utente.</summary>
        private readonly ConcurrentDictionary<string, string> sessioni = new ConcurrentDictionary<string, string>();
        #endregion

        protected CServerHttp(int pPorta, string pFileUtenti)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{pPorta}/");
            fileUtenti = pFileUtenti;
        }

        public void Avvia()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext oContesto = await listener.GetContextAsync();
                    _ = Task.Run(() => Servi(oContesto));
                }
            });
        }

        private void Servi(HttpListenerContext pContesto)
        {
            try
            {
                Console.WriteLine($"{pContesto.Request.HttpMethod} {pContesto.Request.Url.AbsolutePath}");
                GestisciRichiesta(pContesto);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore: " + ex);
                try { Rispondi(pContesto, 500, "text/plain", "Errore interno: " + ex.Message); } catch (Exception) { }
            }
        }

        protected abstract void GestisciRichiesta(HttpListenerContext pContesto);

        #region Utenze e sessioni
        /// <summary>
        /// Vero se la coppia utente/password è nell'elenco utenze (righe "utente;password", # per i commenti).
        /// </summary>
        protected bool CredenzialiValide(string pUtente, string pPassword)
        {
            return File.ReadAllLines(fileUtenti)
                       .Where(r => r.Trim() != "" && !r.StartsWith("#"))
                       .Select(r => r.Split(';'))
                       .Any(a => a.Length == 2 && a[0].Trim() == pUtente && a[1].Trim() == pPassword);
        }

        /// <summary>
        /// Gestisce l'invio di un modulo di login (campo username e il campo password indicato): con credenziali valide
        /// apre la sessione e reindirizza alla pagina dopo il login (true); altrimenti dà il messaggio d'errore da mostrare.
        /// </summary>
        protected bool EseguiLogin(HttpListenerContext pContesto, string pCampoPassword, string pDopoLogin, out string pErrore)
        {
            pErrore = "";
            if (pContesto.Request.HttpMethod != "POST") return false;
            NameValueCollection oModulo = LeggiModulo(pContesto);
            if (CredenzialiValide(oModulo["username"], oModulo[pCampoPassword]))
            {
                ApriSessione(pContesto, oModulo["username"]);
                Reindirizza(pContesto, pDopoLogin);
                return true;
            }
            pErrore = "<p id=\"errore\">Nome utente o password errati</p>";
            return false;
        }

        private void ApriSessione(HttpListenerContext pContesto, string pUtente)
        {
            string sId = Guid.NewGuid().ToString("N");
            sessioni[sId] = pUtente;
            pContesto.Response.Headers.Add("Set-Cookie", $"{C_COOKIE_SESSIONE}={sId}; Path=/; HttpOnly");
        }

        /// <summary>
        /// Utente della sessione della richiesta, null se non c'è login.
        /// </summary>
        protected string UtenteSessione(HttpListenerContext pContesto)
        {
            Cookie oCookie = pContesto.Request.Cookies[C_COOKIE_SESSIONE];
            return oCookie != null && sessioni.TryGetValue(oCookie.Value, out string sUtente) ? sUtente : null;
        }
        #endregion

        #region Richieste e risposte
        private static NameValueCollection LeggiModulo(HttpListenerContext pContesto)
        {
            using (StreamReader sr = new StreamReader(pContesto.Request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(sr.ReadToEnd());
        }

        protected static void Rispondi(HttpListenerContext pContesto, int pStato, string pTipo, string pTesto)
        {
            byte[] aDati = Encoding.UTF8.GetBytes(pTesto);
            pContesto.Response.StatusCode = pStato;
            pContesto.Response.ContentType = pTipo + "; charset=utf-8";
            pContesto.Response.ContentLength64 = aDati.Length;
            pContesto.Response.OutputStream.Write(aDati, 0, aDati.Length);
            pContesto.Response.Close();
        }

        protected static void Pagina(HttpListenerContext pContesto, string pTitolo, string pCorpo)
        {
            Rispondi(pContesto, 200, "text/html", $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{pTitolo}</title></head><body>{pCorpo}</body></html>");
        }

        protected static void Reindirizza(HttpListenerContext pContesto, string pIndirizzo)
        {
            pContesto.Response.StatusCode = 302;
            pContesto.Response.RedirectLocation = pIndirizzo;
            pContesto.Response.Close();
        }

        protected static string Html(string pTesto) => HttpUtility.HtmlEncode(pTesto);
        #endregion
    }
}
