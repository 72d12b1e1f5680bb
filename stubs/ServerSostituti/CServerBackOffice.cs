// Server sostitutivi (stubs/ServerSostituti): il back office ("CRM"). Pagine: login.php (campi username e pwd,
// un input[type='submit']) con le utenze di utenti_backoffice.txt, poi index.php (#kt_aside e
// #kt_quick_panel_toggle che mostra il link mrdoc.php), mrdoc.php e clienti/vardati.php, solo con la sessione.
// API: POST /api/fiscali.php (multipart: codice_licenza, password_licenza, tipo_file, anno e lo zip nel campo
// "file"): controlla la licenza, apre lo zip, legge il record di testa della fornitura, conserva il file e
// risponde {"Esito":{"esito","descrizione"}}.
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ServerSostituti
{
    public class CServerBackOffice : CServerHttp
    {
        private readonly string cartellaRicevuti;

        public CServerBackOffice(int pPorta, string pFileUtenti, string pCartellaRicevuti) : base(pPorta, pFileUtenti)
        {
            cartellaRicevuti = pCartellaRicevuti;
        }

        protected override void GestisciRichiesta(HttpListenerContext pContesto)
        {
            string sPercorso = pContesto.Request.Url.AbsolutePath;
            if (sPercorso == "/" || sPercorso == "/login.php") { Login(pContesto); return; }
            if (sPercorso == "/api/fiscali.php" && pContesto.Request.HttpMethod == "POST") { InvioFileFiscale(pContesto); return; }

            string sUtente = UtenteSessione(pContesto);
            if (sUtente == null && (sPercorso == "/index.php" || sPercorso == "/mrdoc.php" || sPercorso == "/clienti/vardati.php"))
            {
                Reindirizza(pContesto, "/login.php");
                return;
            }
            switch (sPercorso)
            {
                case "/index.php":
                    Pagina(pContesto, "Back office", "<div id=\"kt_aside\"><a href=\"index.php\">Home</a> <a href=\"clienti/vardati.php\">Variazione dati</a></div>" +
                           "<button id=\"kt_quick_panel_toggle\" onclick=\"document.getElementById('kt_quick_panel').style.display='block'\">Pannello rapido</button>" +
                           "<div id=\"kt_quick_panel\" style=\"display:none\"><a href=\"mrdoc.php\">MR DOC</a></div>" +
                           $"<p>Benvenuto {Html(sUtente)}</p>");
                    break;
                case "/mrdoc.php":
                    Pagina(pContesto, "MR DOC", $"<h1 id=\"mrdoc\">Area documentale di {Html(sUtente)}</h1>");
                    break;
                case "/clienti/vardati.php":
                    Pagina(pContesto, "Variazione dati", $"<h1 id=\"vardati\">Variazione dati (modello AA5/AA6) di {Html(sUtente)}</h1>");
                    break;
                default:
                    Rispondi(pContesto, 404, "text/plain", "Pagina non trovata");
                    break;
            }
        }

        #region Pagine
        private void Login(HttpListenerContext pContesto)
        {
            if (EseguiLogin(pContesto, "pwd", "/index.php", out string sErrore)) return;
            Pagina(pContesto, "Accesso", "<h1>Accesso al back office</h1>" + sErrore +
                   "<form method=\"post\" action=\"/login.php\"><input type=\"text\" name=\"username\">" +
                   "<input type=\"password\" name=\"pwd\"><input type=\"submit\" value=\"Accedi\"></form>");
        }
        #endregion

        #region API invio file fiscali
        private void InvioFileFiscale(HttpListenerContext pContesto)
        {
            string sEsito = "Errore", sDescrizione;
            try
            {
                Dictionary<string, KeyValuePair<string, byte[]>> parti = LeggiMultipart(pContesto);
                string Campo(string n) => parti.TryGetValue(n, out var p) ? Encoding.UTF8.GetString(p.Value).Trim() : "";
                string[] mancanti = new[] { "codice_licenza", "password_licenza", "tipo_file", "anno" }.Where(n => Campo(n) == "").ToArray();
                if (mancanti.Length > 0)
                    sDescrizione = "Parametri mancanti: " + string.Join(", ", mancanti);
                else if (!CredenzialiValide(Campo("codice_licenza"), Campo("password_licenza")))
                    sDescrizione = "Codice licenza o password non validi";
                else if (!parti.TryGetValue("file", out var oFile) || oFile.Value.Length == 0)
                    sDescrizione = "Nessun file ricevuto";
                else
                    sEsito = LeggiEConservaFornitura(oFile.Value, Campo("codice_licenza"), Campo("anno"), out sDescrizione);
            }
            catch (InvalidDataException ex)
            {
                sDescrizione = ex.Message;
            }
            Rispondi(pContesto, 200, "application/json", JsonSerializer.Serialize(new { Esito = new { esito = sEsito, descrizione = sDescrizione } }));
        }

        /// <summary>
        /// Apre lo zip, legge il record di testa del file di fornitura (tipo record A, codice fornitura alle posizioni
        /// 16-20, le cui ultime due cifre sono l'anno di presentazione) e lo conserva nella cartella della licenza.
        /// </summary>
        private string LeggiEConservaFornitura(byte[] pZip, string pLicenza, string pAnno, out string pDescrizione)
        {
            ZipArchive oZip;
            try { oZip = new ZipArchive(new MemoryStream(pZip), ZipArchiveMode.Read); }
            catch (InvalidDataException) { throw new InvalidDataException("Il file ricevuto non è un archivio zip valido"); }
            using (oZip)
            {
                ZipArchiveEntry oVoce = oZip.Entries.FirstOrDefault(v => v.Name != "") ?? throw new InvalidDataException("L'archivio zip è vuoto");
                string sNomeFile = oVoce.Name;
                byte[] aFornitura;
                using (MemoryStream ms = new MemoryStream()) { using (Stream s = oVoce.Open()) s.CopyTo(ms); aFornitura = ms.ToArray(); }

                string sTesta = new StreamReader(new MemoryStream(aFornitura), Encoding.GetEncoding("iso-8859-1")).ReadLine()?.Trim() ?? "";
                if (sTesta.Length < 20 || sTesta[0] != 'A')
                    throw new InvalidDataException($"Il file {sNomeFile} non inizia con il record di testa (A) di una fornitura");
                string sCodice = sTesta.Substring(15, 5);
                if (!sCodice.All(char.IsLetterOrDigit))
                    throw new InvalidDataException($"Codice fornitura non valido nel file {sNomeFile}");
                // l'anno d'imposta dichiarato è quello di presentazione della fornitura o il precedente
                if (Regex.IsMatch(sCodice, @"\d\d$"))
                {
                    int iAnnoFornitura = 2000 + int.Parse(sCodice.Substring(3));
                    if (!int.TryParse(pAnno, out int iAnno) || (iAnno != iAnnoFornitura && iAnno != iAnnoFornitura - 1))
                        throw new InvalidDataException($"L'anno {pAnno} non corrisponde alla fornitura {sCodice}");
                }

                string sCartella = Path.Combine(cartellaRicevuti, pLicenza);
                Directory.CreateDirectory(sCartella);
                string sPercorso = Path.Combine(sCartella, $"{sCodice}_{pAnno}_{sNomeFile}");
                File.WriteAllBytes(sPercorso, aFornitura);
                pDescrizione = $"Fornitura {sCodice} dell'anno {pAnno} ricevuta ({sNomeFile})";
                return "Ok";
            }
        }

        /// <summary>
        /// Legge il corpo multipart/form-data: nome del campo -> (nome del file, contenuto).
        /// </summary>
        private static Dictionary<string, KeyValuePair<string, byte[]>> LeggiMultipart(HttpListenerContext pContesto)
        {
            Match oConfine = Regex.Match(pContesto.Request.ContentType ?? "", "^multipart/form-data;.*boundary=\"?([^\";]+)");
            if (!oConfine.Success) throw new InvalidDataException("La richiesta non è multipart/form-data");
            byte[] aConfine = Encoding.ASCII.GetBytes("--" + oConfine.Groups[1].Value);
            byte[] aCorpo;
            using (MemoryStream ms = new MemoryStream()) { pContesto.Request.InputStream.CopyTo(ms); aCorpo = ms.ToArray(); }

            Dictionary<string, KeyValuePair<string, byte[]>> parti = new Dictionary<string, KeyValuePair<string, byte[]>>();
            int iPos = Cerca(aCorpo, aConfine, 0);
            while (iPos >= 0)
            {
                int iInizio = iPos + aConfine.Length + 2;
                int iFine = Cerca(aCorpo, aConfine, iInizio);
                int iFineIntestazioni = Cerca(aCorpo, Encoding.ASCII.GetBytes("\r\n\r\n"), iInizio);
                if (iFine < 0 || iFineIntestazioni < 0 || iFineIntestazioni > iFine) break;
                string sIntestazioni = Encoding.UTF8.GetString(aCorpo, iInizio, iFineIntestazioni - iInizio);
                string sNome = Regex.Match(sIntestazioni, "name=\"([^\"]*)\"").Groups[1].Value;
                string sFile = Regex.Match(sIntestazioni, "filename=\"([^\"]*)\"").Groups[1].Value;
                int iDati = iFineIntestazioni + 4;
                parti[sNome] = new KeyValuePair<string, byte[]>(sFile, aCorpo.Skip(iDati).Take(iFine - 2 - iDati).ToArray());
                iPos = iFine;
            }
            return parti;
        }

        private static int Cerca(byte[] pDati, byte[] pCercato, int pDa)
        {
            for (int i = pDa; i <= pDati.Length - pCercato.Length; i++)
            {
                int j = 0;
                while (j < pCercato.Length && pDati[i + j] == pCercato[j]) j++;
                if (j == pCercato.Length) return i;
            }
            return -1;
        }
        #endregion
    }
}
