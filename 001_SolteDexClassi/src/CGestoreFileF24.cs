/*
 * Downloads F24 payment and credit records from the revenue agency's online fiscal drawer, one
 * taxpayer at a time, by driving an embedded WebView2 browser. Either public OttieniFileF24
 * overload fills the shared run parameters and validates the credentials and dates. It then hands
 * NavigazioneF24 to the base class's cancellable runner, which logs in once and calls
 * ElaborazioneDiUnSingoloSoggettoFiscale for each taxpayer. That method clicks through the
 * drawer's menus to the F24 search form, where PrelevaFileCsv runs the search and
 * getTributiF24FromTable scrapes the results table into rows for the CSV. Results gather in the
 * inherited esitoOperazione: the multi-taxpayer run gets per-taxpayer entries and a saved file for
 * each, and the single-taxpayer run gets the base64 CSV in datoAggiuntivo. _parametriLancio must
 * be set before ValidazioneParametri runs, because validation writes the capped end date into it.
 */
using SolteDex.Classi.Entities;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolteDex.Classi
{
    /// <summary>
    /// Every OttieniFileF24 call overwrites this instance's state (run parameters, save mode, user
    /// type, counter), so two calls running at once on one instance would share and overwrite it.
    /// </summary>
    public class CGestoreFileF24 : CGestoreBase
    {
        /// <summary>
        /// Replaced by each OttieniFileF24 call, then read by validation, navigation and the CSV
        /// search.
        /// </summary>
        private CParametriLancio _parametriLancio { get; set; }
        private CGestoreLogin _gestoreLogin { get; set; }
        private CGestoreCassettoFiscale _gestoreCassettoFiscale { get; set; }
        /// <summary>
        /// Chooses between writing each taxpayer's CSV to disk and returning it base64-encoded in
        /// esitoOperazione.datoAggiuntivo.
        /// </summary>
        private bool _salvaFileCsv { get; set; } = false;
        /// <summary>
        /// 1-based position of the taxpayer being processed, used only for progress reports.
        /// </summary>
        private int _counter { get; set; } = 0;


        /// <summary>
        /// Set at each call: the single-taxpayer overload resets it to AmministratoreCondominio, the
        /// multi-taxpayer overload takes it from its argument, and validation switches it to
        /// CafCommercialista when the built-in credentials are used.
        /// </summary>
        public TipologiaUtenza_Enum _tipologiaUtente { get; set; } = TipologiaUtenza_Enum.AmministratoreCondominio;

        /// <summary>
        /// The login and fiscal-drawer helpers are built on the same form, so every step drives one
        /// browser.
        /// </summary>
        public CGestoreFileF24(FrmEdge pformRef) : base(pformRef)
        {
            _gestoreLogin = new CGestoreLogin(pformRef);
            _gestoreCassettoFiscale = new CGestoreCassettoFiscale(pformRef);
        }

        /// <summary>
        /// Fetches the F24 data of the single taxpayer given by pPIVA, which is used for both
        /// constructor arguments of CSoggettoFiscale. Nothing is written to disk: the CSV comes
        /// back base64-encoded in the result's datoAggiuntivo. Validation is called with
        /// pChiamataDaObridex true, so an empty pPIVA is rejected.
        /// </summary>
        public async Task<CEsitoOperazione> OttieniFileF24(string pUserName, string pPassword, string pCodPin, string pPIVA, string pCOD_SEG,
                                                           DateTime pDataDa, DateTime pDataA, TipoFileF24Enum pTipoFileRichiesto, FormatoFile pFormatoRisultato,
                                                           CancellationToken pCancellationToken, string pUtenteLicenza, string pPasswordLicenza, bool pAttivaGestioneLicenze,
                                                           bool pMostraBrowser = false)
        {
            if (pMostraBrowser)
                formRef.MostraFinestraBrowser(false, false);

            // Licence data, cancellation token and browser visibility go to the base class before
            // validation runs.
            InizializzaDatiGenerali(pUtenteLicenza, pPasswordLicenza, pAttivaGestioneLicenze, pMostraBrowser, pCancellationToken);
            InizializzaDatiLogin(pUserName, pPassword, pCodPin, pCOD_SEG);

            // Starts with an empty taxpayer list. The one taxpayer is added only after validation
            // passes, so a failed validation leaves the list empty.
            _parametriLancio = new CParametriLancio(new List<CSoggettoFiscale>(), pDataDa, pDataA, pTipoFileRichiesto, pFormatoRisultato);
            _salvaFileCsv = false;

            formRef.InizioLavoro();

            try
            {
                // Reset before validation so that a previous run's CAF mode or user type does not
                // carry over; validation may set both again.
                formRef.GestioneCafInterno = false;
                _tipologiaUtente = TipologiaUtenza_Enum.AmministratoreCondominio;
                // Passing true makes pPIVA mandatory. The result of the first check that fails is
                // returned unchanged.
                CEsitoOperazione esitoValidazione = ValidazioneParametri(pDataDa, pDataA, true, pPIVA);
                if (esitoValidazione.esito != EsitoOperazioneEnum.ok)
                    return esitoValidazione;

                try
                {
                    CSoggettoFiscale soggettoFiscale = new CSoggettoFiscale(pPIVA, pPIVA);

                    // Validation sets CafCommercialista only when it switched to the built-in
                    // credentials; in that case the taxpayer is reached as Delegato.
                    if (_tipologiaUtente == TipologiaUtenza_Enum.CafCommercialista)
                        soggettoFiscale.accedi_comeEnum = AccediCome_Enum.Delegato;

                    _parametriLancio.listaSoggettiFiscali.Add(soggettoFiscale);
                    // The outcome of the whole navigation becomes the shared esitoOperazione, the
                    // same object the per-taxpayer steps write into.
                    esitoOperazione = await StartOperazioneAnnullabile(NavigazioneF24);
                }
                catch (Exception ex)
                {
                    // Any exception becomes an error result tagged with the method name instead of
                    // propagating to the caller.
                    return AssegnaEsitoDaEccezione(ex, "CGestoreFileF24 - OttieniFileF24 ");
                }
            }
            catch (Exception ex)
            {
                return AssegnaEsitoDaEccezione(ex, "CGestoreFileF24 - OttieniFileF24 ");

            }
            return esitoOperazione;
        }

        /// <summary>
        /// Processes a list of taxpayers, saves one CSV per taxpayer on disk, and reports progress
        /// through pProgress when one is given. The user type comes from pTipologiaUtente, but
        /// validation can still change it. pPIVA is not passed to validation, so if validation
        /// switches to the built-in credentials, its tax code check finds an empty value and
        /// returns an error.
        /// </summary>
        public async Task<CEsitoOperazione> OttieniFileF24(string pUserName, string pPassword, string pCodPin, string pCOD_SEG, DateTime pDataDa, DateTime pDataA,
                                                           List<CSoggettoFiscale> pListaSoggettiFiscali, TipoFileF24Enum pTipoFileRichiesto, FormatoFile pFormatoRisultato,
                                                           CancellationToken pCancellationToken, string pUtenteLicenza, string pPasswordLicenza, bool pAttivaGestioneLicenze,
                                                           bool pMostraBrowser = false, IProgress<CProgressoElaborazione> pProgress = null,
                                                           TipologiaUtenza_Enum pTipologiaUtente = TipologiaUtenza_Enum.AmministratoreCondominio)
        {
            try
            {
                if (pMostraBrowser)
                    formRef.MostraFinestraBrowser(false, false);

                InizializzaDatiGenerali(pUtenteLicenza, pPasswordLicenza, pAttivaGestioneLicenze, pMostraBrowser, pCancellationToken, pProgress);
                InizializzaDatiLogin(pUserName, pPassword, pCodPin, pCOD_SEG);

                // true: each taxpayer's CSV is written to a file instead of being returned in
                // memory.
                _salvaFileCsv = true;
                _tipologiaUtente = pTipologiaUtente;
                // The caller's list object is stored as is, and NavigazioneF24 iterates that same
                // list.
                _parametriLancio = new CParametriLancio(pListaSoggettiFiscali, pDataDa, pDataA, pTipoFileRichiesto, pFormatoRisultato);
                // Stored here so that NavigazioneF24 can report one step per taxpayer.
                this.progress = pProgress;

                formRef.InizioLavoro();

                // No tax code is passed, so pPIVA keeps its empty default.
                CEsitoOperazione esitoValidazione = ValidazioneParametri(pDataDa, pDataA, pChiamataDaObridex: false);
                if (esitoValidazione.esito != EsitoOperazioneEnum.ok)
                    return esitoValidazione;

                esitoOperazione = await StartOperazioneAnnullabile(NavigazioneF24);

            }
            catch (Exception ex)
            {
                return AssegnaEsitoDaEccezione(ex, "CGestoreFileF24 - OttieniFileF24 ");
            }
            return esitoOperazione;
        }
        /// <summary>
        /// Runs its checks in a fixed order, reports the first failure through SegnalaAnomalia and
        /// returns it; on success it returns esito ok. It also has side effects: it resets
        /// GestioneCafInterno, may switch to the built-in credentials and user type, and caps the
        /// end date inside _parametriLancio, which must already exist.
        /// </summary>
        private CEsitoOperazione ValidazioneParametri(DateTime pDataDa, DateTime pDataA, bool pChiamataDaObridex = false, string pPIVA = "")
        {
            CEsitoOperazione esitoValidazione = new CEsitoOperazione();

            // Cleared on every call, so CAF mode holds only for the run in which the built-in
            // credentials are loaded.
            formRef.GestioneCafInterno = false;
                
            // Built-in credentials are considered only without SPID and only when user name,
            // password and PIN are all empty; supplying any one of them skips this block.
            if(!formRef.AutenticazioneConSPID && String.IsNullOrEmpty(loginData.UserName) && String.IsNullOrEmpty(loginData.Password) && String.IsNullOrEmpty(loginData.CodicePin))
            {
                // If the form does not allow CAF use, the credentials stay empty and the user name
                // check below fails.
                bool abilitatoUsoCaf = formRef.AbilitatoUsoCaf();

                if (abilitatoUsoCaf)
                {
                    // This flag turns on the secret code and tax code checks further down.
                    formRef.GestioneCafInterno = true;

                    _tipologiaUtente = TipologiaUtenza_Enum.CafCommercialista;
                    // The stored values are base64-encoded; they are decoded into loginData,
                    // replacing the empty fields, and the secret code is filled as well.
                    loginData.UserName = CUtility.Base64Decode(CDefaultUserData.UserName);
                    loginData.Password = CUtility.Base64Decode(CDefaultUserData.Password);
                    loginData.CodicePin = CUtility.Base64Decode(CDefaultUserData.CodPin);
                    loginData.CodiceSegreto = CUtility.Base64Decode(CDefaultUserData.COD_SEG);
                }
            }

            // A user name is required even with SPID.
            if (String.IsNullOrEmpty(loginData.UserName))
            {
                esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, $"Parametro mancante: Nome Utente per login AdE");
                formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                return esitoValidazione;
            }
            // With SPID, the password and PIN are not required.
            if(!formRef.AutenticazioneConSPID)
            {
                if (String.IsNullOrEmpty(loginData.Password))
                {
                    esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, $"Parametro mancante: Password per login AdE");
                    formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                    return esitoValidazione;
                }
                if (String.IsNullOrEmpty(loginData.CodicePin))
                {
                    esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, $"Parametro mancante: Codice Pin per login AdE");
                    formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                    return esitoValidazione;
                }
            }

            // These two checks apply only when the built-in credentials were loaded above.
            if(formRef.GestioneCafInterno)
            {
                if (String.IsNullOrEmpty(loginData.CodiceSegreto))
                {
                    esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, $"Parametro mancante: Codice Segreto per login AdE");
                    formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                    return esitoValidazione;
                }
                // pPIVA defaults to an empty string, so in CAF mode any caller that does not pass
                // it fails here.
                if (String.IsNullOrEmpty(pPIVA))
                {
                    esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, $"Parametro mancante: Codice Fiscale/P.IVA");
                    formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                    return esitoValidazione;
                }
            }

            // default(DateTime) marks a date that was not supplied.
            if (pDataDa == default(DateTime) || pDataA == default(DateTime))
            {
                esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreIntervalloDate, "Data iniziale e/o finale non fornita");
                formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                return esitoValidazione;
            }

            // Equal dates pass and give a one-day range.
            if (pDataDa > pDataA)
            {
                esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreIntervalloDate, "La data iniziale è successiva alla data finale");
                formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                return esitoValidazione;
            }

            // The cap goes into the run parameters, which fill the portal's search form.
            if (pDataA > DateTime.Today)
            {
                // Only the stored end date changes. pDataA itself keeps the caller's value, and
                // the range check above has already run on it.
                _parametriLancio.pDataA = DateTime.Today;
            }

            // Checked last, so date errors take priority over a missing tax code.
            if(pChiamataDaObridex && String.IsNullOrEmpty(pPIVA))
            {
                esitoValidazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreIntervalloDate, $"Parametro mancante: codice fiscale condominio.");
                formRef.utility.SegnalaAnomalia(esitoValidazione.descrizione);
                return esitoValidazione;

            }

            // A new CEsitoOperazione is not assumed to be ok, so success is set explicitly.
            esitoValidazione.esito = EsitoOperazioneEnum.ok;
            return esitoValidazione;
        }
        /// <summary>
        /// Runs one search on the F24 search form already open in the browser and returns the CSV
        /// together with its outcome. The outcome is errore when neither results nor a warning
        /// appeared or when the portal showed a warning, avviso when the search gave no rows, and
        /// ok with a non-empty CSV. pIntestazioni is passed straight to CTributiF24.GeneraFileCsv.
        /// </summary>
        private async Task<(string CSV, CEsitoOperazione esito)> PrelevaFileCsv(TipoFileF24Enum pTipoFile, bool pIntestazioni)
        {

            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nonDefinito, "");

            /* selezione della tipologia di tributo cercato*/
            string versamentiCompensazioni = "";
            string javascript = "";
            // Versamenti ticks the debit option and Compensazioni the credit option. Any other
            // value ticks neither and leaves versamentiCompensazioni empty.
            if(pTipoFile == TipoFileF24Enum.Versamenti)
            {
                versamentiCompensazioni = "Tipologia tributo: Debito";
                javascript =  @"
                        document.querySelectorAll(""#D1_1"")[0].checked = true;
                    ";
                               await formRef.getBrowser().ExecuteScriptAsync(javascript);

            }
            else if(pTipoFile == TipoFileF24Enum.Compensazioni)
            {
                versamentiCompensazioni = "Tipologia tributo: Credito";

                javascript =  @"
                        document.querySelectorAll(""#C1_1"")[0].checked = true;
                    ";
                       await formRef.getBrowser().ExecuteScriptAsync(javascript);
            }

            // Used only in the warning text. The dates here use DateTime's default string form,
            // not the dd/MM/yyyy form typed into the search form.
            string debugCriteri = $"Criteri di ricerca, dalla data: {_parametriLancio.pDataDa} alla data:" + $" {_parametriLancio.pDataA} {versamentiCompensazioni}";

            /* Inserimento delle date di ricerca*/
            javascript =
                $@"
                document.querySelectorAll(""#dataDal_1"")[0].value = ""{_parametriLancio.pDataDa.ToString("dd/MM/yyyy")}"";
                document.querySelectorAll(""#dataAl_1"")[0].value = ""{_parametriLancio.pDataA.ToString("dd/MM/yyyy")}"";
            ";

            // Dates are written straight into the input values as dd/MM/yyyy, with day and month
            // padded to two digits and a four-digit year.
            await formRef.getBrowser().ExecuteScriptAsync(javascript);

            /* Il javascript contiene la stessa azione di navigazione effettuata quando si clicca il pulsante ""Visualizza"" della pagina, tant'è che in caso di ricerca fruttuosa usciamo dalla posizione attuale e navighiamo nella pagina successiva.*/

            await formRef.querySelectorAllClick(".btn.btn-primary[type='submit']");

            /* elaborazione dell'anomalia, Un esito anomalo del sistema viene segnalato in ogni caso con un messaggio, anche se nella ricerca non sono stati trovati risultati
             * Quindi teniamo in considerazione se una delle due condizioni è vera:
             *  1 - Se si è trovata una tabella di risultati associata alla ricerca,
             *  2 - Se non si è trovata nessuna tabella ma si è trovato un messaggio di errore. 
             *      La causa della mancata elaborazione del file o della mancata esposizione della tabella è quasi sempre dovuta al periodo di riferimento errato.
             * */
            string idElemDialogoErrore = ".notification.alert.alert-warning";
            // The warning selector is kept in a variable because it is checked again below to tell
            // which of the two elements appeared.
            bool okTabella = await formRef.WaitForVisibilityAlternativeValues("table.table", idElemDialogoErrore, 5);

            if (!okTabella)
            {
                /* Non si è trovata nè la tabella di risultati nè un messaggio di errore, l'operazione non è andata come dovuto
                 * Diciamo all'utente di verificare di persona cosa è accaduto*/

                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = "Non trovata tabella con i risultati tributi ,nè messaggio di errore, dopo aver inserito criteri di ricerca";
                formRef.utility.SegnalaAnomalia(esito.descrizione);
                return ("", esito);
            }

            // Both the table and a warning can be on the page; the warning is checked first and
            // decides the outcome.
            bool esisteAnomalia = await formRef.querySelectorAll(idElemDialogoErrore);
            if (esisteAnomalia)
            {
                /* Si è segnalato un messaggio di errore, usciamo recuperandone le informazioni*/
                string serializedMsg = await formRef.getBrowser().ExecuteScriptAsync("document.querySelectorAll('.notification.alert.alert-warning > div > p')[0].textContent;");

                // ExecuteScriptAsync returns the script's value as JSON, so the text arrives
                // quoted and escaped. Deserializing it as a string gives the plain text, and
                // newlines and tabs are then removed.
                string messaggioErroreAde = JsonSerializer.Deserialize<string>(serializedMsg);
                messaggioErroreAde = messaggioErroreAde.Replace("\n", "").Replace("\t", "");

                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = "Errore ricerca tributi f24: " + debugCriteri + " " + messaggioErroreAde;

                // Logged as a warning instead of being reported through SegnalaAnomalia; the
                // caller adds it to the taxpayer's result.
                Logga(esito.descrizione, LogGravitaEnum.warning);
                return ("", esito);
            }

            // Waits up to 30 for the total heading. The result is not checked, so scraping goes
            // ahead even if the heading never shows.
            await formRef.WaitForVisibilityText("h3.h4 em", "textContent", "Totale versato", 30);
            List<CTributiF24> tributi = await getTributiF24FromTable();

            // A JSON null from the page gives a null list, which is treated the same as an empty
            // one.
            if (tributi == null)
            {
                esito.esito = EsitoOperazioneEnum.avviso;
                esito.descrizione = "Nel periodo indicato non risultano versamenti di ritenuta";
                return (string.Empty, esito);
            }

            // The stray semicolon after this block is an empty statement and has no effect.
            if (tributi.Count > 0)
            {
                string csv = CTributiF24.GeneraFileCsv(tributi, pIntestazioni);

                return (csv, esito);
            };

            esito.esito = EsitoOperazioneEnum.avviso;
            esito.descrizione = "Nel periodo indicato non risultano versamenti di ritenuta";
            return (string.Empty, esito);
        }
        /// <summary>
        /// Runs inside StartOperazioneAnnullabile and returns the shared esitoOperazione. It logs
        /// in once for the whole run, then processes the taxpayers in list order; when one taxpayer
        /// fails, its sub-result records the failure and the loop moves on to the next.
        /// </summary>
        private async Task<CEsitoOperazione> NavigazioneF24()
        {

            await InizializzaWebBrowser("https://portale.agenziaentrate.gov.it/PortaleWeb/home");

            // Set to ok at the start; later steps add per-taxpayer results to this same object.
            esitoOperazione.esito = EsitoOperazioneEnum.ok;

            await formRef.NavigaEAttendiPagina("https://portale.agenziaentrate.gov.it/PortaleWeb/home",30);
            
            // A failed login stops the whole run before any taxpayer is processed, and
            // OnLavoroCompletato is not called on this path.
            CEsitoOperazione esitoLogin = await _gestoreLogin.EseguiLoginSeNecessario(loginData, true);
            if (esitoLogin.esito != EsitoOperazioneEnum.ok)
            {
                esitoOperazione.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.erroreparametriLogin, esitoLogin.descrizione);
                formRef.utility.SegnalaAnomalia(esitoOperazione.descrizione);
                return esitoOperazione;
            }

            // The result is not checked; the per-taxpayer steps wait for their own elements.
            await _gestoreCassettoFiscale.VerificaSePaginaCaricata(30);
            // Reset so the numbering restarts on every run.
            _counter = 0;

            foreach ( CSoggettoFiscale soggettoFiscale in _parametriLancio.listaSoggettiFiscali )
            {
                _counter++;
                // Integer division: with 3 taxpayers the reports read 33, 66 and 100 percent.
                if (progress != null && _parametriLancio.listaSoggettiFiscali != null)
                    progress.Report(new CProgressoElaborazione()
                    {
                        NumeroElemento = _counter,
                        PercentualeAvanzamento = _counter * 100 / _parametriLancio.listaSoggettiFiscali.Count,
                        TotaleElementi = _parametriLancio.listaSoggettiFiscali.Count,
                        MessaggioPersonalizzato = $"Elaborazione soggetto fiscale {soggettoFiscale.ToString()} ({_counter} di {_parametriLancio.listaSoggettiFiscali.Count})"
                    });

                // The boolean result is not used here; failures are already recorded in
                // esitoOperazione.
                await ElaborazioneDiUnSingoloSoggettoFiscale(soggettoFiscale);
            }

            // Reached only when the loop finishes; an exception thrown earlier skips it.
            formRef.OnLavoroCompletato();

            return esitoOperazione;
        }
        /// <summary>
        /// Creates the taxpayer's subfolder under the download folder when that option is on, in
        /// the in-memory run as well. A failure is recorded as an error sub-result, and processing
        /// of the taxpayer carries on.
        /// </summary>
        private void CreaCartellaPerSoggettoFiscale(string cfSoggettoFiscale)
        {
            try
            {


                if (formRef.SeparaInCartellePerCondominio)
                {
                    string percorsoCompleto = System.IO.Path.Combine(formRef.CartellaDownloadFiles, cfSoggettoFiscale);
                    if (!System.IO.Directory.Exists(percorsoCompleto))
                        System.IO.Directory.CreateDirectory(percorsoCompleto);
                }
            }
            catch(Exception ex)
            {
                esitoOperazione.AggiungiEsitoSoggetto(cfSoggettoFiscale, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreImprevisto, $"Impossibile creare la cartella per il soggetto fiscale: {ex.Message}");
            }
        }

        /// <summary>
        /// Takes one taxpayer from the logged-in portal to the F24 search form, fetches the CSV,
        /// and then either saves it or stores it base64-encoded in the result. Returns true only on
        /// success. Each failure adds an error sub-result under the taxpayer's cf_piva and returns
        /// false.
        /// </summary>
        private async Task<bool> ElaborazioneDiUnSingoloSoggettoFiscale(CSoggettoFiscale pSoggettoFiscale)
        {
            Logga("inizio elaborazione per il soggetto fiscale " + pSoggettoFiscale?.ToString(), LogGravitaEnum.per_utente);
            CreaCartellaPerSoggettoFiscale(pSoggettoFiscale.cf_piva);

            // For Incaricato, the user type is switched on the portal before the drawer is opened;
            // a failed switch ends this taxpayer.
            if(pSoggettoFiscale.accedi_comeEnum==AccediCome_Enum.Incaricato)
            {
                CEsitoOperazione esitoCambioUtenza = await _gestoreCassettoFiscale.SelezionaTipoUtenzaComeIncaricato(pSoggettoFiscale.cf_piva);
                if(esitoCambioUtenza.esito != EsitoOperazioneEnum.ok)
                {
                    CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.licenzaCondominioNonPresente, esitoCambioUtenza.descrizione);
                    formRef.utility.SegnalaAnomalia(subEsito.descrizione);                    
                    return false;
                }
            }

            // Only errore stops here; any other outcome carries on.
            CEsitoOperazione esitoAccessoCassettoFiscale = await _gestoreCassettoFiscale.AccediCassettoFiscale(pSoggettoFiscale, loginData);
            if(esitoAccessoCassettoFiscale.esito==EsitoOperazioneEnum.errore)
            {
                CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.licenzaCondominioNonPresente, $"Errore durante l'accesso al cassetto fiscale del soggetto {pSoggettoFiscale?.ToString()} : {esitoAccessoCassettoFiscale.descrizione}", true);
                formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                return false;
            }

            // Called with bounds 200 and 1500 before each menu click.
            await AttesaPseudoUmana(200, 1500);
            // Each menu link is found by its link target and waited for up to 30; if it does not
            // show, this taxpayer ends with a navigation error.
            string elConsultazioniDOM = "a[href='https://cassetto.agenziaentrate.gov.it/cassfisc-web']";
            bool esisteConsultazioni = await formRef.WaitForVisibility(elConsultazioniDOM, 30);
            if (!esisteConsultazioni)
            {
                AggiungiSottoEsitoErrore(pSoggettoFiscale.cf_piva, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Non trovato pulsante 'Consultazioni' nella pagina del cassetto fiscale", true);
                return false;
            }
            await formRef.querySelectorAllClick(elConsultazioniDOM);

            await AttesaPseudoUmana(200, 1500);
            string elVersamentiDOM = "a[href='/cassfisc-web/CassettoFiscaleServlet?Ric=VERS']";
            bool esisteVersamenti = await formRef.WaitForVisibility(elVersamentiDOM, 30);
            if (!esisteVersamenti)
            {
                AggiungiSottoEsitoErrore(pSoggettoFiscale.cf_piva, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Non trovato pulsante 'Versamenti' nella pagina del cassetto fiscale", true);
                return false;
            }
            await formRef.querySelectorAllClick(elVersamentiDOM);

            await AttesaPseudoUmana(200, 1500);

            string elRicercheTributiF24DOM = "a[href='/cassfisc-web/CassettoFiscaleServlet?Ric=F24Sel']";
            string elMessaggioErrore = "h3.notification-title";
            // Waits up to 10 for either the F24 search link or a notification title, because the
            // drawer may show a message in place of the menu.
            bool esisteRicercheTributiF24 = await formRef.WaitForVisibilityAlternativeValues(elRicercheTributiF24DOM, elMessaggioErrore, 10);

            if (!esisteRicercheTributiF24)
            {
                AggiungiSottoEsitoErrore(pSoggettoFiscale.cf_piva, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Non trovato pulsante 'Ricerche tributi f24' nella pagina del cassetto fiscale", true);
                return false;
            }

            // The result is not checked; the notification check below decides whether to go on.
            bool esisteBottoneRicercheTributiF24 = await formRef.WaitForVisibility(elRicercheTributiF24DOM, 30);

            // A notification reading 'Informazioni non presenti' means the drawer has no data for
            // this taxpayer.
            bool esisteAnomalia = await formRef.querySelectorAllWithText(elMessaggioErrore, "textContent", "Informazioni non presenti", false);
            if (esisteAnomalia)
            {
                CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Dati non presenti  per il soggetto fiscale {pSoggettoFiscale}");
                formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                return false;
            }

            await formRef.querySelectorAllClick(elRicercheTributiF24DOM);

            await AttesaPseudoUmana(200, 1500);

            string ContenutoFileCSV = "";

            // The search form is recognised by its heading text, with a limit of 6.
            bool okCaricata = await formRef.WaitForVisibilityText("#tabf-1 > h2", "textContent", "Ricerca per data versamento", 6);
            if (!okCaricata)
            {
                CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Dati non presenti  per il soggetto fiscale {pSoggettoFiscale}");
                formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                return false;
            }

            /* Il CSV può contenere sia una tabella di versamenti che una tabella di compensazioni. Per questo motivo impostiamo due variabili,
             *  contenenti le righe delle tabelle trovate. Prima ci occupiamo di elaborare il campo versamenti, dopo facciamo lo stesso con le compensazioni, e se entrambe 
             *  le variabili non sono vuote andiamo a fonderle insieme */

            bool creaRigaIntestazioniCSV = true;

            // A single record type runs one search with headers. Any outcome other than ok,
            // including avviso for no rows, is recorded with its own esito and ends the taxpayer.
            if(_parametriLancio.pTipoFileRichiesto!=TipoFileF24Enum.Tutti)
            {
                (string CSV, CEsitoOperazione esito) risposta = await PrelevaFileCsv(_parametriLancio.pTipoFileRichiesto, creaRigaIntestazioniCSV);
                if(risposta.esito.esito!=EsitoOperazioneEnum.ok)
                {
                    CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, risposta.esito.esito, TipoErroreEnum.nonDefinito, risposta.esito.descrizione + $" per il soggetto {pSoggettoFiscale?.ToString()}", true);
                    Logga(risposta.esito.descrizione, LogGravitaEnum.per_utente);
                    return false;
                }

                ContenutoFileCSV = risposta.CSV;
            }
            else
            {
                // Both searches run, and their outcomes are not checked here; only the combined
                // content is judged below. If debit rows came back, the credit CSV is built
                // without headers, so the merged text has one header row; if not, the credit CSV
                // keeps its headers.
                string fileCsvVersamenti = "";
                (string CSV, CEsitoOperazione esito) risposta = await PrelevaFileCsv(TipoFileF24Enum.Versamenti, creaRigaIntestazioniCSV);
                fileCsvVersamenti = risposta.CSV;
                if (!String.IsNullOrEmpty(fileCsvVersamenti))
                    creaRigaIntestazioniCSV = false;

                // The first search leaves the form for its results page, so the credit search
                // starts from the form opened again, with no box ticked.
                await formRef.NavigaEAttendiPagina("https://cassetto.agenziaentrate.gov.it/cassfisc-web/CassettoFiscaleServlet?Ric=F24Sel", 30);
                // The result is not checked; PrelevaFileCsv reports its own failures.
                await formRef.WaitForVisibilityText("#tabf-1 > h2", "textContent", "Ricerca per data versamento", 6);

                string fileCompensazioni = "";
                risposta = await PrelevaFileCsv(TipoFileF24Enum.Compensazioni, creaRigaIntestazioniCSV);
                fileCompensazioni = risposta.CSV;

                // Plain concatenation; nothing is inserted between the two parts.
                ContenutoFileCSV = fileCsvVersamenti + fileCompensazioni;
            }
            


            // The content counts only if it contains this text: the first three field names of the
            // rows scraped by getTributiF24FromTable, quoted and separated by semicolons.
            if (!string.IsNullOrEmpty(ContenutoFileCSV)  && ContenutoFileCSV.Contains("\"selezione\";\"data\";\"tributo\""))
            {
                if (_salvaFileCsv)
                {
                    /* Se il parametro _salvaFileCsv è impostato a true, significa che ci troviamo in un'operazione di btnOttieniF24Click, e quindi
                     *  dobbiamo salvare fisicamente il file csv su disco.
                     */

                    // The per-taxpayer subfolder is used only when that option is on; the folder
                    // is created here too if it is missing.
                    string percorsoCompleto = formRef.SeparaInCartellePerCondominio ? System.IO.Path.Combine(formRef.CartellaDownloadFiles, pSoggettoFiscale.cf_piva) : formRef.CartellaDownloadFiles;
                    if (!System.IO.Directory.Exists(percorsoCompleto))
                        System.IO.Directory.CreateDirectory(percorsoCompleto);

                    // The name depends only on the taxpayer and the current day.
                    string nomeFile = GetNomeFileCsv(pSoggettoFiscale);
                    percorsoCompleto = System.IO.Path.Combine(percorsoCompleto, nomeFile);

                    try
                    {
                        // WriteAllText replaces an existing file with the same name, so a second
                        // run for the same taxpayer on the same day overwrites the earlier file.
                        System.IO.File.WriteAllText(percorsoCompleto, ContenutoFileCSV);
                    }
                    catch (Exception ex)
                    {
                        string msg = $"Errore durante il salvataggio del file " + nomeFile + " " +
                                                        $"per il soggetto fiscale {pSoggettoFiscale} : {ex.Message}";
                        CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.nonDefinito, msg, true);
                        formRef.utility.SegnalaAnomalia(subEsito.descrizione);
                        return false;
                    }

                    Logga($"Completata generazione file dati f24 {nomeFile}", LogGravitaEnum.successo);
                    // The ok sub-result carries the full path of the written file.
                    esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.ok, TipoErroreEnum.nonDefinito, $"Completata generazione file dati f24 {nomeFile}", false, percorsoCompleto);
                    return true;
                }
                else
                {
                    /* Se arriviamo fin qui _salvaFileCsv è false, quindi siamo in un'operazione di btnVisualizzaTributiF24Click, e il file csv non deve 
                     *  essere salvato su disco. Mettiamo i contenuti come base64 direttamente nel parametro esitoOperazione.datoAggiuntivo e usciamo
                     */

                    esitoOperazione.datoAggiuntivo = CUtility.Base64Encode(ContenutoFileCSV);
                    // Only datoAggiuntivo and esito are set here, with no sub-result. The
                    // single-taxpayer overload adds exactly one taxpayer, so this is written once
                    // per run.
                    esitoOperazione.esito = EsitoOperazioneEnum.ok;
                    return true;
                }

            }
            else
            {
                // Reached when the content is empty or lacks the header text, for example when
                // both searches of the Tutti case found nothing.
                CEsitoSoggetto subEsito = esitoOperazione.AggiungiEsitoSoggetto(pSoggettoFiscale.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.erroreNavigazioneSitoAdE, $"Dati non presenti  per il soggetto fiscale {pSoggettoFiscale}");
                formRef.utility.SegnalaAnomalia(subEsito.descrizione);
            }
            return false;
        }


        /// <summary>
        /// Holds one run's inputs: the taxpayers to process, the date range, the requested record
        /// type and the output format. pDataA can be lowered by validation after construction.
        /// </summary>
        private class CParametriLancio
        {
            /// <summary>
            /// The constructor overwrites this initializer's empty list with the argument, so
            /// passing null leaves the property null.
            /// </summary>
            public List<CSoggettoFiscale> listaSoggettiFiscali { get; set; } = new List<CSoggettoFiscale>();
            public DateTime pDataDa { get; set; }
            public DateTime pDataA { get; set; }
            public TipoFileF24Enum pTipoFileRichiesto { get; set; }
            public FormatoFile pFormatoRisultato { get; set; }
            public CParametriLancio(List<CSoggettoFiscale> pListaSoggettiFiscali, DateTime pDataDa, DateTime pDataA,
                                    TipoFileF24Enum pTipoFileRichiesto,FormatoFile pFormatoRisultato)
            {
                this.listaSoggettiFiscali = pListaSoggettiFiscali;
                this.pDataDa = pDataDa;
                this.pDataA = pDataA;
                this.pTipoFileRichiesto = pTipoFileRichiesto;
                this.pFormatoRisultato = pFormatoRisultato;
            }
        }
        /// <summary>
        /// Scrapes the first table matching table.table on the current page by running a script in
        /// the page and deserializing the array it returns into CTributiF24 objects.
        /// </summary>
        public async Task<List<CTributiF24>> getTributiF24FromTable()
        {
            List<CTributiF24> result = new List<CTributiF24>();

            // The script skips row 0 as the header and maps cells 0 to 6, in order, to data,
            // tributo, descrtributo, rateazione, anno, debito and credito; selezione gets the row
            // index as text. Each cell's innerHTML is stripped of tabs, newlines, ' €' and &nbsp;,
            // so an amount shown as '12,50 €' becomes '12,50'. Rows whose first cell reads Totali
            // are dropped, and cells past the seventh are ignored.
            string codiceJavascript = @"
                 function tableToJson(table) { 
                        var data = [];
                        for (var i=1; i<table.rows.length; i++) { 
                            var tableRow = table.rows[i]; 
                            var rowData = {
                              selezione:'',
                              data:'',
                              tributo:'',
                              descrtributo:'',
                              rateazione:'',
                              anno:'',
                              debito:'',
                              credito:'',                            
                            }; 
                            for (var j=0; j<tableRow.cells.length; j++) {
                            	var valore = tableRow.cells[j].innerHTML;
                                valore = valore.replaceAll('\t','');
                                valore = valore.replaceAll('\n','');
                                valore = valore.replaceAll(' €','');
                                valore = valore.replaceAll('&nbsp;','');
                            	rowData.selezione = i+'';
                                rowData.data = (j==0) ? valore : rowData.data;
                                rowData.tributo = (j==1) ? valore : rowData.tributo;
                                rowData.descrtributo = (j==2) ? valore : rowData.descrtributo;
                                rowData.rateazione = (j==3) ? valore : rowData.rateazione;
                                rowData.anno = (j==4) ? valore : rowData.anno;
                                rowData.debito = (j==5) ? valore : rowData.debito;
                                rowData.credito = (j==6) ? valore : rowData.credito;
                            } 
                            if (rowData.data == 'Totali')
                                continue;
                            data.push(rowData); 
                        } 
                        return data; 
                    }


                    var tabella = document.querySelectorAll('table.table')[0];
                    tableToJson(tabella);                    
            ";



            // The value of the script's last expression, the array, comes back as a JSON string.
            string execJSResult = await formRef.getBrowser().CoreWebView2.ExecuteScriptAsync(codiceJavascript);
            if(execJSResult != null)
            {
                // System.Text.Json matches names case-sensitively by default, so values land only
                // on properties whose JSON names match the script's field names exactly; a JSON
                // null gives a null list.
                result = System.Text.Json.JsonSerializer.Deserialize<List<CTributiF24>>(execJSResult);
            }

            return result;
        }
        /// <summary>
        /// Joins the taxpayer's ToString text, '_tributiF24_', today's date as yyyyMMdd and '.csv',
        /// then passes the result through CleanFileName.
        /// </summary>
        private string GetNomeFileCsv(CSoggettoFiscale pSoggettoFiscale)
        {
            return CUtility.CleanFileName($"{pSoggettoFiscale?.ToString()}_tributiF24_{DateTime.Now.ToString("yyyyMMdd")}.csv");
        }

    }
}
