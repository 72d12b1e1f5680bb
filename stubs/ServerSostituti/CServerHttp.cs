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
                    HttpListenerContext ctx = await listener.GetContextAsync();
                    _ = Task.Run(() => Servi(ctx));
                }
            });
        }

        private void Servi(HttpListenerContext ctx)
        {
            try
            {
                Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.AbsolutePath}");
                GestisciRichiesta(ctx);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore: " + ex);
                try { Rispondi(ctx, 500, "text/plain", "Errore interno: " + ex.Message); } catch (Exception) { }
            }
        }

        protected abstract void GestisciRichiesta(HttpListenerContext ctx);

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
        protected bool EseguiLogin(HttpListenerContext ctx, string pCampoPassword, string pDopoLogin, out string pErrore)
        {
            pErrore = "";
            if (ctx.Request.HttpMethod != "POST") return false;
            NameValueCollection oModulo = LeggiModulo(ctx);
            if (CredenzialiValide(oModulo["username"], oModulo[pCampoPassword]))
            {
                ApriSessione(ctx, oModulo["username"]);
                Reindirizza(ctx, pDopoLogin);
                return true;
            }
            pErrore = "<p id=\"errore\">Nome utente o password errati</p>";
            return false;
        }

        private void ApriSessione(HttpListenerContext ctx, string pUtente)
        {
            string sId = Guid.NewGuid().ToString("N");
            sessioni[sId] = pUtente;
            ctx.Response.Headers.Add("Set-Cookie", $"{C_COOKIE_SESSIONE}={sId}; Path=/; HttpOnly");
        }

        /// <summary>
        /// Utente della sessione della richiesta, null se non c'è login.
        /// </summary>
        protected string UtenteSessione(HttpListenerContext ctx)
        {
            Cookie oCookie = ctx.Request.Cookies[C_COOKIE_SESSIONE];
            return oCookie != null && sessioni.TryGetValue(oCookie.Value, out string sUtente) ? sUtente : null;
        }
        #endregion

        #region Richieste e risposte
        private static NameValueCollection LeggiModulo(HttpListenerContext ctx)
        {
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(sr.ReadToEnd());
        }

        protected static void Rispondi(HttpListenerContext ctx, int pStato, string pTipo, string pTesto)
        {
            byte[] aDati = Encoding.UTF8.GetBytes(pTesto);
            ctx.Response.StatusCode = pStato;
            ctx.Response.ContentType = pTipo + "; charset=utf-8";
            ctx.Response.ContentLength64 = aDati.Length;
            ctx.Response.OutputStream.Write(aDati, 0, aDati.Length);
            ctx.Response.Close();
        }

        protected static void Pagina(HttpListenerContext ctx, string pTitolo, string pCorpo)
        {
            Rispondi(ctx, 200, "text/html", $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{pTitolo}</title></head><body>{pCorpo}</body></html>");
        }

        protected static void Reindirizza(HttpListenerContext ctx, string pIndirizzo)
        {
            ctx.Response.StatusCode = 302;
            ctx.Response.RedirectLocation = pIndirizzo;
            ctx.Response.Close();
        }

        protected static string Html(string pTesto) => HttpUtility.HtmlEncode(pTesto);
        #endregion
    }
}
