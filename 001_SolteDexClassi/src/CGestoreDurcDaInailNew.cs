/*
 * Drives an embedded WebView2 browser through the INAIL portal to fetch DURC regularity
 * certificates for a list of fiscal codes, and sorts the outcomes into two result lists by request
 * origin. EffettuaVerifica checks authorisation and input, then runs NavigazioneDurcDaInail as a
 * cancellable operation. That method logs in, queries each distinct fiscal code, and clicks the
 * Italian PDF link. The click opens a popup, which the new-window handler cancels; it then has the
 * page fetch the PDF and post it back as a data URL. The message handler writes the bytes to
 * _nomeFilePdfDaScaricare and raises _downloadCompletato, which the loop polls before renaming the
 * file after the protocol number.
 */
using SolteDex.WebUtilities.Classi;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Diagnostics.Eventing.Reader;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;

namespace SolteDex.Classi
{
    public class CGestoreDurcDaInailNew : CGestoreBase
    {
        /// <summary>
        /// Login page used as the navigation start; its TARGET query points back to the portal's
        /// access page once authentication succeeds.
        /// </summary>
        private readonly string C_URL_LOGIN_INAIL  = "https://www.inail.it/app/iaa/IAA/public/login?TARGET=https:%2F%2Fwww.inail.it%2Fnso-access-page%2F";
        /// <summary>
        /// Regularity search page; it is loaded afresh for every fiscal code and compared with the
        /// current URL to decide whether a login navigation is needed.
        /// </summary>
        private readonly string C_URL_RICERCA = "https://www.inail.it/sol-durconline/consultaregolarita.do";
        /// <summary>
        /// Base pause in milliseconds after each search submit; EffettuaVerifica overwrites it with
        /// the caller's value.
        /// </summary>
        private int _intervalloTraDueRichiesteMilliseconds = 1000;
        /// <summary>
        /// Shared between the navigation loop, which sets the target path just before clicking
        /// download, and the message handler, which writes the PDF bytes to it.
        /// </summary>
        private string _nomeFilePdfDaScaricare = "";
        /// <summary>
        /// Set only by the message handler and polled by the navigation loop; it is cleared before
        /// each download click.
        /// </summary>
        private bool _downloadCompletato = false;

        public CGestoreDurcDaInailNew(FrmEdge pformRef) : base(pformRef)
        {
            
        }

        /// <summary>
        /// Input rows for the whole run; several rows may share a fiscal code, and each one is
        /// updated by PopolaListeRisultati.
        /// </summary>
        private List<CApiDurcElencoPraticheResponse> _listaDurcDaElaborare { get; set; }
        /// <summary>
        /// Rows of API origin that have a result, at most one per fiscal code; recreated at the
        /// start of every navigation.
        /// </summary>
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerApi { get; set; }
        /// <summary>
        /// Rows of CSV origin that have a result, at most one per fiscal code; recreated at the
        /// start of every navigation.
        /// </summary>
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerCsv { get; set; }

        /// <summary>
        /// Entry point: it sets up the run, stops early if authorisation or validation fails, then
        /// awaits the browser workflow. Any exception is turned into an error result instead of
        /// being thrown. The caller reads per-subject outcomes from the returned result and the two
        /// Elaborati lists.
        /// </summary>
        public async Task<CEsitoOperazione> EffettuaVerifica(
          string pUserName,
          string pPassword,
          string pCodPin,
          string pCOD_SEG,
          List<CApiDurcElencoPraticheResponse> pDurcDaElaborare,
          System.Threading.CancellationToken pCancellationToken,
          string pUtenteLicenza,
          string pPasswordLicenza,
          bool pAttivaGestioneLicenze,
          bool pMostraBrowser = false,
          IProgress<CProgressoElaborazione> pProgress = null,
          int pIntervalloMilliseconds = 1000)
        {

            try
            {
                formRef.MostraFinestraBrowser(false, false);
                
                _intervalloTraDueRichiesteMilliseconds = pIntervalloMilliseconds;
                // Passes the cancellation token and progress reporter to the base before
                // navigation starts, because the per-code loop checks both on every iteration.
                InizializzaDatiGenerali(pUtenteLicenza, pPasswordLicenza, pAttivaGestioneLicenze, pMostraBrowser, pCancellationToken,pProgress);
                InizializzaDatiLogin(pUserName, pPassword, pCodPin, pCOD_SEG);
                if (string.IsNullOrEmpty(pUtenteLicenza) && string.IsNullOrEmpty(pPasswordLicenza)) pAttivaGestioneLicenze = false;
                // The form's authorisation is checked before any browser work starts; a non-ok
                // result is returned unchanged.
                CEsitoOperazione esitoAuth = formRef.Autorizzazione();
                if (esitoAuth.esito != EsitoOperazioneEnum.ok)
                {

                    return (esitoAuth);
                }

                formRef.InizioLavoro();

                // Assigned before Validazione because validation rejects a null or empty list.
                _listaDurcDaElaborare = pDurcDaElaborare;

                CEsitoOperazione esitoValidazioneInput = Validazione();


                if (esitoValidazioneInput.esito != EsitoOperazioneEnum.ok)
                {
                    return AssegnaEsitoErrore(TipoErroreEnum.erroreparametriLogin, $"Errore nei parametri di lancio {esitoValidazioneInput}", "");
                }


                // The workflow runs through the base's cancellable starter, and its result becomes
                // the shared esitoOperazione that is returned below.
                esitoOperazione = await StartOperazioneAnnullabile(NavigazioneDurcDaInail);
            }
            catch (Exception ex)
            {
                return (AssegnaEsitoDaEccezione(ex, "CGestoreDurcDaInailNew - EffettuaVerifica"));
            }

            return (esitoOperazione);
        }

        /// <summary>
        /// Keeps the base validation result unless one of the local checks fails. The license check
        /// comes first: the run is refused unless both the license code and the password equal
        /// fixed values. After that, a missing or empty list of rows is an error.
        /// </summary>
        protected override CEsitoOperazione Validazione()
        {
            var ret = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nonDefinito, "");
            ret = base.Validazione();
            if (CodiceLicenza != "<CODICE_LICENZA>" ||  PasswordLicenza != "<PASSWORD_LICENZA>")
            {
                return ret.AssegnaEsito(EsitoOperazioneEnum.errore,TipoErroreEnum.erroreparametriLogin,"Questa operazione è disponibile solo per nostro Caf!","");
            } else if (_listaDurcDaElaborare == null || _listaDurcDaElaborare.Count == 0)
            {
                return ret.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, "Non fornito elenco di durc/cf da elaborare.", "");
            }

                return ret;
        }

        /// <summary>
        /// Writes one subject's outcome into every input row with that fiscal code, so duplicate
        /// rows all get the same link and flags. Only the first row per fiscal code is added to the
        /// matching output list. For example, two CSV rows for one code are both updated, but
        /// ElaboratiPerCsv gains a single entry.
        /// </summary>
        private void PopolaListeRisultati(string pCodiceFiscale, string pNomeFilePdf, bool pErroriDownloadPdf, bool pDurcDisponibile)
        {
            var elementiDaElaborare = _listaDurcDaElaborare
                .Where(x => (x.cf == pCodiceFiscale)).ToList();
            foreach (var elemento in elementiDaElaborare)
            {
                // Rows whose origin is neither CSV nor API are left untouched and go into no
                // output list.
                if (elemento.origine != OrigineRichiestaDurcEnum.CSV && elemento.origine != OrigineRichiestaDurcEnum.API) continue;
                elemento.linkFileDurc = pNomeFilePdf;
                elemento.durc_disponibile = pDurcDisponibile;
                elemento.erroriNelDownloadPdf = pErroriDownloadPdf;
                if (elemento.origine == OrigineRichiestaDurcEnum.CSV)
                {
                    var esisteGia = ElaboratiPerCsv.FirstOrDefault(x=> x.cf == pCodiceFiscale);
                    if (esisteGia==null) ElaboratiPerCsv.Add(elemento);
                }
                else if (elemento.origine == OrigineRichiestaDurcEnum.API)
                {
                    var esisteGia = ElaboratiPerApi.FirstOrDefault(x => x.cf == pCodiceFiscale);
                    if (esisteGia == null) ElaboratiPerApi.Add(elemento);
                }
            }
        }

        /// <summary>
        /// Distinct keeps the browser from querying the same fiscal code twice when several rows
        /// share it.
        /// </summary>
        private List<string> getElencoCFDaElaborare()
        {
            return _listaDurcDaElaborare.Select(x => x.cf).Distinct().ToList();
        }

        /// <summary>
        /// Browser workflow: login, open the regularity page, then query each fiscal code in turn.
        /// A failure before the loop ends the run with an error. Inside the loop, a failure is
        /// recorded against that subject and the loop moves to the next code.
        /// </summary>
        async Task<CEsitoOperazione> NavigazioneDurcDaInail()
        {

            ElaboratiPerApi = new List<CApiDurcElencoPraticheResponse>();
            ElaboratiPerCsv = new List<CApiDurcElencoPraticheResponse>();
            Logga($"Inizio navigazione su url {C_URL_LOGIN_INAIL}", LogGravitaEnum.dettagliato);
            await InizializzaWebBrowser(C_URL_LOGIN_INAIL);
            
            // Both handlers must be attached before any download click, since the PDF arrives only
            // through them.
            formRef.getBrowser().CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
            formRef.getBrowser().CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
            string domElem = "";
            
            bool okDomElem = false;
            string currentUrl = await formRef.getCurrentUrlAsync();
            //check di atterraggio
            if (currentUrl != C_URL_RICERCA)
            
            {
                formRef.getBrowser().CoreWebView2.Navigate(C_URL_LOGIN_INAIL);
            }

            await formRef.NavigaEAttendiPagina(C_URL_LOGIN_INAIL, 30);

            // Clicks the second login tab, which the error text calls access via CNS, once it
            // becomes visible.
            domElem = "a[data-toggle='pill'][href='#tab2']";
            okDomElem = await formRef.WaitForVisibility(domElem, 30);
            if (!okDomElem)
            {
                esitoOperazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
$"Non trovato elemento {domElem} scelta Accesso tramite CNS in pagina login", "");
                formRef.utility.SegnalaAnomalia(esitoOperazione.descrizione);
                return esitoOperazione;
            }
            await formRef.querySelectorAllClick(domElem);
            formRef.MostraFinestraBrowser(false, false);

            string javascript = @"
                var funzioneTrovaConsult = function() {
                    debugger;
                    var links = document.querySelectorAll('a');
                    for(var i = 0; i < links.length; i++) {
                        if(links[i].textContent === 'Consultazione Regolarità') {
                            return ""TROVATO"";
                        }
                    }
                    return ""NONTROVATO"" 
                };
                funzioneTrovaConsult(); 
            ";

            // Polls the link-search script for up to 120 until a link whose text is exactly
            // 'Consultazione Regolarità' appears, which shows the login went through.
            okDomElem = await formRef.WaitForCondition(javascript, (testo) => testo == "TROVATO", 120);
            if (!okDomElem)
            {
                esitoOperazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
$"Non trovato elemento {domElem}, durante la fase di login. Non risolto login.", "");
                formRef.utility.SegnalaAnomalia(esitoOperazione.descrizione);
                return esitoOperazione;
            }
            // Clicks that link so the portal session reaches the consultation area before the
            // per-code loop begins.
            await CercaLinkConsultazioneRegolarita(true);

            int counterRichiesteDurc = 0;
            // Total of distinct codes, used as the denominator of the progress percentage.
            var totaleCondomini = getElencoCFDaElaborare().Count;
            string chiaveSoggetto = "";

            foreach (var codiceFiscaleDurc in getElencoCFDaElaborare())
            {
                counterRichiesteDurc++;

                chiaveSoggetto = $"{codiceFiscaleDurc}";

                // Cancellation is checked only at the start of each subject, so a download already
                // in progress finishes before the run stops.
                if (cancellationToken.IsCancellationRequested)
                {
                    esitoOperazione.esito = EsitoOperazioneEnum.errore;
                    esitoOperazione.descrizione = "Procedura interrotta dall'utente";
                    formRef.OnLavoroCompletato(null);
                    return esitoOperazione;
                }
                // Integer percentage, e.g. subject 3 of 8 gives 300 / 8 = 37.
                if (progress != null) progress.Report(new CProgressoElaborazione() { NumeroElemento = counterRichiesteDurc, PercentualeAvanzamento = (counterRichiesteDurc * 100) / totaleCondomini, TotaleElementi = totaleCondomini, OggettoElaborato = codiceFiscaleDurc });
                

                // The search page is reloaded for each code so every query starts from an empty
                // form.
                await formRef.NavigaEAttendiPagina(C_URL_RICERCA, 30);
                domElem = "#durconline_codiceFiscale";
                okDomElem = await formRef.WaitForVisibility(domElem, 60);
                if (!okDomElem)
                {
                    esitoOperazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
$"Non trovato elemento {domElem}, in pagina verifica regolarità durc, campo codice fiscale", "");
                    formRef.utility.SegnalaAnomalia(esitoOperazione.descrizione);
                    return esitoOperazione;
                }


                okDomElem = await ValorizzaInputAngular(domElem, codiceFiscaleDurc);

                domElem = "input[type='submit']";
                okDomElem = await formRef.WaitForVisibility(domElem, 30);
                if (!okDomElem)
                {
                    var subEsito=esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
$"Non trovato pulsante 'Consulta Regolarità' elemento: {domElem}", false, "");
                    formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                    

                    // Without a submit button this subject is skipped; the result lists are not
                    // updated for it.
                    continue;
                }

                await formRef.querySelectorAllClick(domElem);
                // Passes bounds of the configured interval and one second more, i.e. 1000 to 2000
                // ms with the default, to pause between submits.
                await AttesaPseudoUmana(_intervalloTraDueRichiesteMilliseconds, _intervalloTraDueRichiesteMilliseconds + 1000);

                //NOTA#1: o appare download pdf oppure non è disponibie.
                //Va verificata anche pagina #preDownloadMsg che appare ma poi nel giro di max 10 secondi se c'è pdf disponibile appare il link

                string domElemScaricaDurcITA = "#it.regonline-scarica-pdf-ita";
                string domElemDurcNonDisponibile = "#bottomMsg";
                // Waits for either the Italian download element or the bottom message, whichever
                // shows first. Either one means the query has been answered.
                okDomElem = await formRef.WaitForVisibilityAlternativeValues(domElemScaricaDurcITA, domElemDurcNonDisponibile, 30);

                // Neither element appeared; the error is recorded, the lists stay unchanged and
                // the loop goes on to the next code.
                if (!okDomElem)
                {
                    var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
    $"Non trovato elemento {domElemScaricaDurcITA} o {domElemDurcNonDisponibile} in pagina verifica regolarità durc", false, "");
                    formRef.utility.SegnalaAnomalia(subEsito.descrizione);

                }
                else
                {
                    // A hidden result block means the portal has no DURC for this code. This is
                    // recorded as a warning, not an error.
                    bool okRisultato = await VerificaSeRisultatoPresente();
                    if (!okRisultato)
                    {
                        var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.avviso, TipoErroreEnum.nonDefinito,
    $"Durc non disponibile per il soggetto", false, "");
                        // No DURC: rows get an empty link, available = false and no download
                        // error.
                        PopolaListeRisultati(codiceFiscaleDurc, string.Empty, false,false);
                        continue;
                    }

                    //prelievo numero protocollo per rinomina file pdf
                    okDomElem = await formRef.WaitForVisibility("#numeroProtocollo", 30);
                    //restituisce stringa con virgolette
                    if (!okDomElem)
                    {
                        var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.nonDefinito,
$"Non riuscito il prelievo del numero protocollo", false, "");
                        continue;
                    }

                    string numeroProtocollo = await formRef.getTextValue("#numeroProtocollo");
                    // getTextValue returns a JSON string literal, so deserializing strips the
                    // quotes, e.g. "\"ABC\"" becomes ABC.
                    numeroProtocollo = System.Text.Json.JsonSerializer.Deserialize<string>(numeroProtocollo);
                    if (string.IsNullOrEmpty(numeroProtocollo))
                    {
                        var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.nonDefinito,
$"Non riuscito il prelievo del numero protocollo", false, "");
                        continue;
                    }
                    //click button download pdf in italiano
                    bool okClickScaricaPdf = await formRef.WaitForVisibility(".regonline-scarica-pdf-ita",30);
                    if (!okClickScaricaPdf)
                    {
                        var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.nonDefinito,
$"Non trovato link da cui scaricare durc in italiano", false, "");
                        continue;
                    }

                    //stabilisco nome file finale e intanto metto _nomeFilePdfDaScaricare in attesa del click che lancia il download
                    string percorsoPersonalizzato = Path.Combine(formRef.CartellaDownloadFiles, "Durc");

                    // Assicurati che la directory di destinazione esista
                    Directory.CreateDirectory(percorsoPersonalizzato);

                    // The temporary name is timestamped to the second; the file is renamed after
                    // the protocol once the download is complete.
                    _nomeFilePdfDaScaricare = Path.Combine(percorsoPersonalizzato, $"durc_{DateTime.Now.ToString("yyyyMMddHHmmss")}" + ".pdf");

                    // Cleared before the click so a flag from an earlier subject cannot be read as
                    // this download's completion.
                    _downloadCompletato = false; // Reset per questo file
                    
                    // This click opens a popup, which CoreWebView2_NewWindowRequested intercepts
                    // to start the fetch.
                    await formRef.querySelectorAllClick(".regonline-scarica-pdf-ita");

                    int timeoutCounter = 0;
                    // 300 checks of 100 ms each allow about 30 seconds for the message handler to
                    // set the flag.
                    while (!_downloadCompletato && timeoutCounter < 300)  // Check Flag
                    {
                        await Task.Delay(100);
                        timeoutCounter++;
                    }

                    if (_downloadCompletato)
                    {
                        Logga("OK: File salvato.", LogGravitaEnum.dettagliato);
                    }
                    else
                    {
                        Logga($"ERRORE: Timeout download per la pratica {_nomeFilePdfDaScaricare}", LogGravitaEnum.dettagliato);
                        var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
    $"ERRORE: Timeout download per la pratica {_nomeFilePdfDaScaricare}", false, "");
                        formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                        // Timeout: rows are marked available but with a download error and no
                        // link.
                        PopolaListeRisultati(codiceFiscaleDurc, string.Empty, true, true);
                        continue;
                    }

                    // The flag is set even when saving failed, so the file's existence is checked
                    // separately. With 60 attempts of 500 ms this waits about 30 seconds.
                    bool fileGenerato = await WaitForFile(_nomeFilePdfDaScaricare, 60);
                    if (fileGenerato)
                    {
                        // RINOMINO file con numero protocollo
                        string nuovoNomeFile= Path.Combine(Path.GetDirectoryName(_nomeFilePdfDaScaricare), $"certificato-{numeroProtocollo}.pdf");
                        // An older certificate with the same protocol number is removed first,
                        // because File.Move throws when the target exists.
                        if (File.Exists(nuovoNomeFile)) File.Delete(nuovoNomeFile);
                        File.Move(_nomeFilePdfDaScaricare, nuovoNomeFile);

                        esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.ok, TipoErroreEnum.nonDefinito,
    $"Pdf durc recuperato correttamente.", false, nuovoNomeFile);
                        PopolaListeRisultati(codiceFiscaleDurc, nuovoNomeFile,false, true);
                    }
                    else
                    {
                            var subEsito = esitoOperazione.AggiungiEsitoSoggetto(codiceFiscaleDurc, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE,
        $"Errore durante fase salvataggio e rinomina file PDF durc", false, "");
                        formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                        PopolaListeRisultati(codiceFiscaleDurc, string.Empty, true, true);
                    }
                }
            }

            // The overall result is ok even when some subjects failed; those failures are held in
            // the per-subject entries.
            esitoOperazione.esito = EsitoOperazioneEnum.ok;
            esitoOperazione.descrizione = $"Operazione completata";
            formRef.OnLavoroCompletato(null);
            return esitoOperazione;
        }

        /// <summary>
        /// Receives every string the page posts. Log lines, errors and bare URLs are filtered out;
        /// anything else is treated as a base64 data URL holding the PDF. Only a payload that
        /// starts with the PDF signature is saved.
        /// </summary>
        private void CoreWebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {

                string rawData = e.TryGetWebMessageAsString();
                // Progress lines from the fetch script are dropped without logging.
                if (rawData.StartsWith("LOG:"))
                {
                    return;
                }
                if (rawData.StartsWith("ERROR:"))
                {
                    Logga("Errore da Javascript: " + rawData, LogGravitaEnum.dettagliato);
                    return;
                }

                if (rawData.StartsWith("https:") || rawData.StartsWith("http:"))
                {
                    Logga("Messaggio da non gestire qui: " + rawData, LogGravitaEnum.dettagliato);
                    return;
                }

                // Rimuovi "data:application/pdf;base64," dall'inizio
                string base64 = rawData;
                // Split with a limit of 2 keeps everything after the first comma, which removes
                // the data-URL prefix. A payload with no comma is decoded as it stands.
                if (rawData.Contains(","))
                {
                    base64 = rawData.Split(new char[] { ',' }, 2)[1];
                }

                // --- VALIDAZIONE PDF ---
                byte[] fileBytes = Convert.FromBase64String(base64);

                bool isPdf = false;
                // Payloads shorter than five bytes cannot carry the signature and are rejected.
                if (fileBytes.Length >= 5)
                {
                    // I PDF iniziano sempre con "%PDF-"
                    string header = System.Text.Encoding.ASCII.GetString(fileBytes, 0, 5);
                    isPdf = (header == "%PDF-");
                }

                if (!isPdf)
                {
                    Logga("ATTENZIONE: Il file ricevuto NON è un PDF valido! Header: " +
                           (fileBytes.Length >= 10 ? System.Text.Encoding.ASCII.GetString(fileBytes, 0, Math.Min(10, fileBytes.Length)) : BitConverter.ToString(fileBytes)),
                            LogGravitaEnum.dettagliato);
                    // A rejected payload leaves _downloadCompletato false, so the loop runs to its
                    // timeout for this subject.
                    return;
                }
                // -----------------------

                if (string.IsNullOrEmpty(_nomeFilePdfDaScaricare))
                {
                    Logga("Nome file per salvataggio PDF non impostato.", LogGravitaEnum.dettagliato);
                    Debugger.Break();
                    return;
                }

                //salvataggio binario
                File.WriteAllBytes(_nomeFilePdfDaScaricare, fileBytes);
                // Set only after the write, so the loop never tries to rename a file that is half
                // written.
                _downloadCompletato = true;

            }
            catch (Exception ex)
            {
                formRef.utility.SegnalaAnomalia($"Errore salvataggio messaggio con file pdf: {ex.Message}");
                // The flag is also raised on failure so the loop stops waiting; WaitForFile then
                // decides whether the subject failed.
                _downloadCompletato = true;
            }
        }

        /// <summary>
        /// Runs when the download click tries to open a window. The window is suppressed, and its
        /// URL is handed to a fetch that runs inside the current page.
        /// </summary>
        private async void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // 1. Recuperiamo l'URL assoluto intercettato (es: https://inail.it/...protocollo.pdf)
            string urlDelPdf = e.Uri;

            Logga($"Popup intercettato verso: {urlDelPdf}", LogGravitaEnum.dettagliato);

            // 2. Blocchiamo l'apertura della finestra "fantasma"
            e.Handled = true;

            // 3. Lanciamo il fetch DALLA PAGINA PRINCIPALE PUNTANDO A QUELL'URL
            // Questo preserva la sessione e i cookie
            await LanciaDownloadViaPostMessage(urlDelPdf);
        }

        /// <summary>
        /// LANCIA JAVASCRIPT DI DOWNLOAD CHE FA FETCH URL E CONVERTIRE IN BASE 64
        /// </summary>
        private async Task LanciaDownloadViaPostMessage(string urlDaScaricare)
        {
            // Questo script fa il fetch usando la stessa session della pagina padre (più corretto)
            string jsScript = $@"
                    (async function() {{
                        try {{
                            const targetUrl = {System.Text.Json.JsonSerializer.Serialize(urlDaScaricare)};
                            window.chrome.webview.postMessage('LOG: Tentativo download da URL popup: ' + targetUrl);

                            // Fetch usando la sessione della pagina PADRE (che è valida!)
                            const response = await fetch(targetUrl);
                            if (!response.ok) throw new Error('HTTP ' + response.status);
                
                            const blob = await response.blob();
                
                            const reader = new FileReader();
                            reader.onloadend = function() {{
                                // SPEDISCI IL FILE A C#
                                window.chrome.webview.postMessage(reader.result);
                            }}
                            reader.onerror = function() {{
                                 window.chrome.webview.postMessage('ERROR: Errore conversione blob');
                            }}
                            reader.readAsDataURL(blob);

                        }} catch (err) {{
                            window.chrome.webview.postMessage('ERROR: ' + err.message);
                        }}
                    }})();
                ";

            // Serializing the URL to JSON turns it into a quoted JavaScript string literal. The
            // call does not wait for the fetch to finish; the file comes back later through
            // CoreWebView2_WebMessageReceived.
            await formRef.getBrowser().CoreWebView2.ExecuteScriptAsync(jsScript);
        }


        /// <summary>
        /// Checks every 500 ms, so timeout counts attempts, not seconds: 60 means about 30 seconds.
        /// Returns true as soon as the file exists.
        /// </summary>
        private async Task<bool> WaitForFile(string filePath, int timeout)
        {
            int attempts = 0;
            while (attempts < timeout)
            {
                if (File.Exists(filePath)) return true;
                await Task.Delay(500);
                attempts++;
            }
            return false;
        }

        /// <summary>
        /// Runs a script that clicks the first link with the exact text 'Consultazione Regolarità'.
        /// The return value is true whatever the script found, and pFaiClick does not change the
        /// script.
        /// </summary>
        private async Task<bool> CercaLinkConsultazioneRegolarita(bool pFaiClick)
        {
            string javascript = @"
                var funzioneTrovaConsult = function() {
                    var links = document.querySelectorAll('a');
                    for(var i = 0; i < links.length; i++) {
                        if(links[i].textContent === 'Consultazione Regolarità') {
                            links[i].click();
                            return ""TROVATO"";
                        }
                    }
                    return ""NONTROVATO"" 
                };
                funzioneTrovaConsult(); 
            ";

            // ExecuteScriptAsync returns the script's value as JSON text, hence the
            // deserialization below.
            string execJSResult = await formRef.getBrowser().CoreWebView2.ExecuteScriptAsync(javascript);
            if (execJSResult != null)
            {
                // Deserializzazione del risultato (stringa JSON -> C#)
                string result = System.Text.Json.JsonSerializer.Deserialize<string>(execJSResult);

            }
            return true;
        }

        /// <summary>
        /// Reports whether the element #regonline-risultato lacks the hidden class, which is how a
        /// found DURC shows on the page. Only the exact value VISIBILE counts as true; a null
        /// script result gives false.
        /// </summary>
        private async Task<bool> VerificaSeRisultatoPresente()
        {
            string javascript = @"
                var funzioneRisultatoHidden = function() {
                    debugger;
                    var risultato = document.querySelectorAll(""#regonline-risultato"")[0].classList.contains(""hidden"");
                    if (risultato) {
                        return ""NASCOSTO"";
                    } else {
                        return ""VISIBILE"";
                    }
                };
                funzioneRisultatoHidden(); 
            ";

            string execJSResult = await formRef.getBrowser().CoreWebView2.ExecuteScriptAsync(javascript);
            if (execJSResult != null)
            {
                // Deserializzazione del risultato (stringa JSON -> C#)
                string result = System.Text.Json.JsonSerializer.Deserialize<string>(execJSResult);
                return (result == "VISIBILE");
            }
            return false;

        }
    }
    /// <summary>
    /// One requested subject. PopolaListeRisultati fills in the availability, link and error
    /// fields, and origin decides which output list the row can join.
    /// </summary>
    public class CApiDurcElencoPraticheResponse
    {
        public string cf { get; set; }
        public int numero_richieste { get; set; }
        public string data_richiesta_piu_vecchia { get; set; }
        /// <summary>
        /// True when the portal showed a result for the fiscal code, even if the later download
        /// failed.
        /// </summary>
        public bool durc_disponibile { get; set; }
        /// <summary>
        /// Full path of the renamed PDF, or empty when nothing was saved.
        /// </summary>
        public string linkFileDurc { get; set; }
        /// <summary>
        /// True when the result was shown but the PDF could not be received or saved.
        /// </summary>
        public bool erroriNelDownloadPdf { get; set; }
        /// <summary>
        /// Only CSV and API rows are processed; other values are skipped by PopolaListeRisultati.
        /// </summary>
        public OrigineRichiestaDurcEnum origine {get;set;}
    }
}
