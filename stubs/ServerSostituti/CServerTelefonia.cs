// Server sostitutivi (stubs/ServerSostituti): il portale di telefonia t-phone. "/" sostituisce il sito pubblico
// https://t-phone.it/, "/pbx/" il login del centralino https://pbx.t-phone.it/ (campi username e password,
// un button[type='submit']) con le utenze di utenti_telefonia.txt; "/pbx/centralino.php" è la pagina dopo il login.
using System.Net;

namespace ServerSostituti
{
    public class CServerTelefonia : CServerHttp
    {
        public CServerTelefonia(int pPorta, string pFileUtenti) : base(pPorta, pFileUtenti) { }

        protected override void GestisciRichiesta(HttpListenerContext pContesto)
        {
            switch (pContesto.Request.Url.AbsolutePath)
            {
                case "/":
                    Pagina(pContesto, "t-phone", "<h1>t-phone</h1><p>Centralino telefonico in cloud.</p><a href=\"/pbx/\">Area clienti</a>");
                    break;
                case "/pbx/":
                    Login(pContesto);
                    break;
                case "/pbx/centralino.php":
                    string sUtente = UtenteSessione(pContesto);
                    if (sUtente == null) Reindirizza(pContesto, "/pbx/");
                    else Pagina(pContesto, "Centralino", $"<h1 id=\"centralino\">Centralino di {Html(sUtente)}</h1>");
                    break;
                default:
                    Rispondi(pContesto, 404, "text/plain", "Pagina non trovata");
                    break;
            }
        }

        private void Login(HttpListenerContext pContesto)
        {
            if (EseguiLogin(pContesto, "password", "/pbx/centralino.php", out string sErrore)) return;
            Pagina(pContesto, "Accesso centralino", "<h1>Accesso al centralino</h1>" + sErrore +
                   "<form method=\"post\" action=\"/pbx/\"><input type=\"text\" name=\"username\">" +
                   "<input type=\"password\" name=\"password\"><button type=\"submit\">Accedi</button></form>");
        }
    }
}
