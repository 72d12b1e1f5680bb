/*
 * Sends a fiscal file selected by the user. OttieniParametriAggiuntivi asks for the file, takes
 * the first selected profile and runs PreElaborazione. PreElaborazione reads the supply, sets its
 * type, copies the file to the extension the supply requires, extracts the condominiums and shows
 * them for review against the profile's administered subjects. OperazioneAsync then zips the file
 * and uploads it with the profile's licence credentials, turning the server's reply into the
 * result. The instance fields carry the path, type, fiscal year and profile from the first phase
 * to the second. Failures are recorded as error results or sub-results instead of being thrown.
 */
using Common;
using Common.GestioneErrori;
using Common.Validatori;
using Fiscali.Forniture;
using SolteDex.Classi;
using MessaggiTrayGeco.Fiscali;
using MinimalGwsVM.ViewModel.FB;
using StruttureTracciati.Struttura;
using System.Collections.Generic;
using Microsoft.Web.WebView2.Core;
using AppCaronte;
using System.IO;
using System.IO.Compression;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher.Classi
{
    public class CLFiscali : CLancioOperazioneBase
    {
        /// <summary>
        /// Set by PreElaborazione from the supply type and sent with the upload; Indefinito stops
        /// the flow before any upload.
        /// </summary>
        protected TipoFileFiscaleEnum _tipoFileFiscale;
        /// <summary>
        /// First profile of profiliDaElaborare, set in OttieniParametriAggiuntivi; its
        /// listaCondominiAmministrati is the lookup table for matching condominiums, and it is
        /// handed to the review form.
        /// </summary>
        protected CConfigurazioneProfiloCaronte _profilo;
        /// <summary>
        /// Chosen by the user, then possibly replaced by CambiaEstensione with the path of a copy;
        /// OperazioneAsync zips whatever path is stored here at that moment.
        /// </summary>
        protected string _percorsoFileTelematico = string.Empty;
        /// <summary>
        /// Starts as the current year and is replaced by the supply's fiscal year only after the
        /// condominium conversion succeeds.
        /// </summary>
        protected int _annoFiscale = DateTime.Now.Year;



        #region Costruttori

        public CLFiscali()
        {
        }

        #endregion Costruttori

        #region Metodi

        /// <summary>
        /// Parses the file at _percorsoFileTelematico into a supply. On success the supply is in
        /// datoAggiuntivo. On any exception the result becomes an error built from it and
        /// datoAggiuntivo stays unset, so callers must check IsErrore first.
        /// </summary>
        private CEsitoOperazione<CFornituraADE> LetturaFileTelematico()
        {
            CEsitoOperazione<CFornituraADE> esito = new CEsitoOperazione<CFornituraADE>(EsitoOperazioneEnum.Ok, "Lettura file telematico");
            try
            {
                CFornituraADE fornitura = CFornituraADE.CreaFornituraDaFile(_percorsoFileTelematico);

                // se non si verificano eccezioni il file dovrebbe aver superato i controlli base per l'importazione fiscale
                // ricavo il codice fornitura
                var codice = fornitura.GetCodiceFornitura();

                esito.datoAggiuntivo = fornitura;
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }



        /// <summary>
        /// Maps the supply type to the type sent with the upload; every type not listed falls to
        /// Indefinito, which PreElaborazione rejects as unsupported.
        /// </summary>
        private TipoFileFiscaleEnum ConvertiTipoFileFiscale(TipoFornituraADE tipoFile)
        {
            switch (tipoFile)
            {
                case TipoFornituraADE.Mod770:
                    return TipoFileFiscaleEnum.Sostituto;
                case TipoFornituraADE.CS:
                    return TipoFileFiscaleEnum.Esterno;
                case TipoFornituraADE.CU:
                    return TipoFileFiscaleEnum.CU;
                default:
                    return TipoFileFiscaleEnum.Indefinito;
            }
        }


        /// <summary>
        /// Builds one review row per non-null condominium in the file, pairing profile data in the
        /// _C fields with file data in the _F fields. The match compares the trimmed fiscal code
        /// with cf_piva, ignoring case. If several subjects match, the first one wins, and
        /// duplicates in the file give duplicate rows. Needs _profilo set; if it is null, the
        /// lookup throws and the result becomes an error.
        /// </summary>
        private CEsitoOperazione<List<CCondominioDaCompletareVM>> CondominiFiscaliInCondominiCaronte(List<CCondominioFiscali> pCondominiFiscale)
        {
            CEsitoOperazione<List<CCondominioDaCompletareVM>> esito = new CEsitoOperazione<List<CCondominioDaCompletareVM>>(EsitoOperazioneEnum.Ok, "Conversione condomini fiscali in soggetti caronte");
            try
            {
                List<CCondominioDaCompletareVM> listaCondomini = new List<CCondominioDaCompletareVM>();
                // The list is attached before the loop, so if an exception stops the loop the
                // result still carries the rows built so far.
                esito.datoAggiuntivo = listaCondomini;
                foreach (CCondominioFiscali cFiscale in pCondominiFiscale)
                {
                    if (cFiscale != null)
                    {

                        CSoggettoFiscale? soggetto = _profilo.listaCondominiAmministrati.Where(x => x.cf_piva.Equals(cFiscale.CodiceFiscale.TrimEx(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        // For a known subject, Nuovo is false and the _C side comes from the
                        // profile while the _F side comes from the file; Civico_F is blank. For an
                        // unknown subject, Nuovo and Modificato are true, both sides come from the
                        // file, and both civic fields are empty.
                        if (soggetto != null)
                        {
                            CCondominioDaCompletareVM condominioVM = new CCondominioDaCompletareVM
                            {
                                Nuovo = false,
                                CodiceFiscale = soggetto.cf_piva,

                                Nome_C = soggetto.nome,
                                Nome_F = cFiscale.Denominazione.TrimEx(),

                                CodiceFiscaleRappresentante_C = soggetto.codice_fiscale_rappresentante,
                                CodiceFiscaleRappresentante_F = cFiscale.CodiceFiscaleAmministratore.TrimEx(),

                                Indirizzo_C = soggetto.indirizzo,
                                Indirizzo_F = cFiscale.Indirizzo.TrimEx(),

                                Civico_C = soggetto.civico,
                                Civico_F = "",

                                Comune_C = soggetto.comune,
                                Comune_F = cFiscale.Comune.TrimEx(),

                                CodiceCatastale_C = soggetto.codice_catastale_comune,
                                CodiceCatastale_F = cFiscale.CodiceCatastale.TrimEx(),

                                CAP_C = soggetto.cap,
                                CAP_F = cFiscale.CAP.TrimEx(),

                                Provincia_C = soggetto.provincia,
                                Provincia_F = cFiscale.Provincia.TrimEx()
                            };
                            esito.datoAggiuntivo.Add(condominioVM);
                        }
                        else
                        {
                            // creiamo un oggetto condominiovm con i dati fiscali

                            CCondominioDaCompletareVM condominioVM = new CCondominioDaCompletareVM
                            {
                                Nuovo = true,
                                Modificato = true,
                                CodiceFiscale = cFiscale.CodiceFiscale.TrimEx(),

                                Nome_C = cFiscale.Denominazione.TrimEx(),
                                Nome_F = cFiscale.Denominazione.TrimEx(),

                                CodiceFiscaleRappresentante_C = cFiscale.CodiceFiscaleAmministratore.TrimEx(),
                                CodiceFiscaleRappresentante_F = cFiscale.CodiceFiscaleAmministratore.TrimEx(),

                                Indirizzo_C = cFiscale.Indirizzo.TrimEx(),
                                Indirizzo_F = cFiscale.Indirizzo.TrimEx(),

                                Civico_C = "",
                                Civico_F = "",

                                Comune_C = cFiscale.Comune.TrimEx(),
                                Comune_F = cFiscale.Comune.TrimEx(),

                                CodiceCatastale_C = cFiscale.CodiceCatastale.TrimEx(),
                                CodiceCatastale_F = cFiscale.CodiceCatastale.TrimEx(),

                                CAP_C = cFiscale.CAP.TrimEx(),
                                CAP_F = cFiscale.CAP.TrimEx(),

                                Provincia_C = cFiscale.Provincia.TrimEx(),
                                Provincia_F = cFiscale.Provincia.TrimEx()
                            };
                            esito.datoAggiuntivo.Add(condominioVM);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }


        /// <summary>
        /// Uploads the prepared file using _percorsoFileTelematico, _tipoFileFiscale and
        /// _annoFiscale as PreElaborazione left them, but takes the licence credentials from
        /// pProfilo. Each failure before the upload appends a sub-result and returns, so nothing is
        /// sent after a failed step.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione(EsitoOperazioneEnum.Ok, "Invio file fiscale");

            try
            {
                // ======================================================
                // 1. Crea subito il percorso dello ZIP target
                // ======================================================
                string tmpPath = CUtility.GetPercorsoTemporaneo();
                string appFolder = CIstanzaScraping.nomeProdotto;
                string baseFileName = "invio_file_telematico";
                var dt = DateTime.Now;
                // The ZIP goes into a product-named folder under the temporary path, with a
                // timestamp appended to the base name; a leftover file with the same name is
                // deleted so the archive is built fresh.
                string zipPath = Path.Combine(tmpPath, appFolder, baseFileName + dt.ToString("yyyyMMddhhmmss") + ".zip");

                // Se esiste già, eliminalo
                if (File.Exists(zipPath))
                    File.Delete(zipPath);

                // ======================================================
                // 2. Crea lo zip comprimendo il file fiscale
                // ======================================================
                var esitoCreazioneZip = CUtility.AggiungiFileAArchivioZip(zipPath, _percorsoFileTelematico);
                // If compression fails, its error is attached and the upload is skipped.
                if (esitoCreazioneZip.IsErrore)
                {
                    risultato.AggiungiSottoEsito(esitoCreazioneZip);
                    return risultato;
                }

                // Only when running from Visual Studio must the user confirm, after seeing the ZIP
                // path and the CRM address it would go to; answering No becomes an error
                // sub-result.
                if (CIstanzaScraping.EsecuzioneDaVisualStudio)
                {
                    var conferma = CUtility.CaronteMessageBox($"Si sta per inviare il file fiscale\n\n" +
                                                $"   {zipPath}\n\n" +
                                                $"al Crm su canale {AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab}\n\n" +
                                                $"Vuoi davvero proseguire ?", "Invio fiscali", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

                    if (!conferma)
                    {
                        risultato.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, "Operazione annullata"));
                        return risultato;
                    }
                }


                // ======================================================
                // 3. Invia lo ZIP
                // ======================================================
                CEsitoOperazione<CMessaggioRispostaInvioFileFiscale> esitoInvio =
                        await AppCaronte.Session.GestoreComunicazioni.InvioFileTelematico(
                            pProfilo.codice_licenza,
                            pProfilo.password_licenza,
                            _tipoFileFiscale,
                            zipPath,
                            _annoFiscale
                        );

                // IsErrore here means the call itself failed, and its result is attached as it is;
                // otherwise the server's reply in datoAggiuntivo decides the outcome.
                if (esitoInvio.IsErrore)
                {
                    risultato.AggiungiSottoEsito(esitoInvio);
                }
                else
                {
                    var messaggioRisposta = esitoInvio.datoAggiuntivo;
                    // The reply uses the TMaxCommon enum and is translated to the local one: Ok
                    // stays Ok, Warning stays Warning and anything else becomes Errore, keeping
                    // the server's description each time.
                    if (messaggioRisposta.Esito.IsOk)
                        risultato.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Ok, messaggioRisposta.Esito.descrizione));
                    else if (messaggioRisposta.Esito.esito == TMaxCommon.EsitoOperazioneEnum.Warning)
                        risultato.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Warning, messaggioRisposta.Esito.descrizione));
                    else
                        risultato.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, messaggioRisposta.Esito.descrizione));
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions become an Errore sub-result that names the calling
                // function and holds the full exception text, instead of propagating.
                risultato.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, $"Errore imprevisto in '{CUtility.GetFunzioneChiamante()}' - '{ex}'"));
            }

            return risultato;
        }

        /// <summary>
        /// Seve a convertire l' estensione dei file telematici
        /// il sistema fiscale accetta file .unici.zip
        /// il sistema fiscale genera a volte file .00P.unici,  .00U.unici
        /// inoltre l' utente può selezionare file .xml
        /// </summary>
        private CEsitoOperazione<string> CambiaEstensione(string pEstensione)
        {
            CEsitoOperazione<string> esito = new CEsitoOperazione<string>(EsitoOperazioneEnum.Ok, "Cambia estensione file telematico");
            try
            {
                // Only the last extension is compared, ignoring case. With pEstensione "unici",
                // "dati.00P.unici" is returned unchanged, while "dati.xml" goes on to be copied as
                // "dati.unici".
                if (String.Equals(Path.GetExtension(_percorsoFileTelematico), $".{pEstensione}", StringComparison.InvariantCultureIgnoreCase))
                {
                    // il file ha già l' estensione desiderata
                    esito.datoAggiuntivo = _percorsoFileTelematico;
                    return esito;
                }

                // verifica che non sia già aperto
                if (CUtility.IsFileLocked(_percorsoFileTelematico))
                {
                    // A locked file is reported as an error and left untouched, and the stored
                    // path is kept.
                    esito.AssegnaEsito(EsitoOperazioneEnum.Errore, "Il file è in uso");
                    return esito;
                }

                string nuovoFile = Path.ChangeExtension(_percorsoFileTelematico, pEstensione);
                // The original is copied, not renamed, so it stays on disk; an existing file with
                // the target name is overwritten.
                File.Copy(_percorsoFileTelematico, nuovoFile, true);
                // From here on the rest of the flow, including the ZIP built in OperazioneAsync,
                // uses the copy.
                _percorsoFileTelematico = nuovoFile;
                esito.datoAggiuntivo = nuovoFile;
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }


        /// <summary>
        /// Checks and prepares the selected file in a fixed order and stops at the first failure
        /// with one error sub-result. The steps are: path present, supply readable, type supported,
        /// extension set, condominiums extracted and non-empty, rows converted, and review
        /// approved. _tipoFileFiscale, _percorsoFileTelematico and _annoFiscale are changed along
        /// the way and stay changed even if a later step fails.
        /// </summary>
        private async Task<CEsitoOperazione> PreElaborazione()
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Ok, "Elaborazione file fiscale");
            try
            {
                if (string.IsNullOrEmpty(_percorsoFileTelematico))
                {
                    esito.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Indefinito, "Nessun file telematico selezionato"));
                    return esito;
                }

                CEsitoOperazione<CFornituraADE> esitoLettura = LetturaFileTelematico();
                if (esitoLettura.IsErrore)
                {
                    esito.AggiungiSottoEsito(esitoLettura);
                    return esito;
                }
                CFornituraADE fornitura = esitoLettura.datoAggiuntivo;
                _tipoFileFiscale = ConvertiTipoFileFiscale(fornitura.GetTipoFornitura());

                if (_tipoFileFiscale == TipoFileFiscaleEnum.Indefinito)
                {
                    esito.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Indefinito, "Questo tipo di file non è gestito"));
                    return esito;
                }

                // se l' estensione non è quella prevista dalla struttura il sistema non gestirà correttamente l' invio
                CEsitoOperazione<string> esitoEstensione = CambiaEstensione(fornitura.EstensioneFile);
                if (esitoEstensione.IsErrore)
                {
                    esito.AggiungiSottoEsito(esitoEstensione);
                    return esito;
                }

                CEsitoBase risultato;
                risultato = fornitura.GetCondominiDaFornitura();
                // ND (not set) counts as success here; an empty or missing list is caught just
                // below instead.
                if (risultato.Risultato != EsitoOperazione.OK && risultato.Risultato != EsitoOperazione.ND)
                {
                    // The error text is the additional description when it is present, otherwise
                    // the main description.
                    esito.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Indefinito, string.IsNullOrEmpty(risultato.DescrizioneAggiuntiva) ? risultato.Descrizione : risultato.DescrizioneAggiuntiva));
                    return esito;
                }

                // The as-cast gives null when Dato is not a list of CCondominioFiscali, and that
                // case is treated the same as an empty list.
                List<CCondominioFiscali>? listaCondomini = risultato.Dato as List<CCondominioFiscali>;
                if (listaCondomini == null || listaCondomini.Count == 0)
                {
                    esito.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Indefinito, "Nessun condominio trovato nel file telematico"));
                    return esito;
                }
                // a questo punto sono all' interno della procedura di invio fiscali
                // ovvero la selezione dei profili multipli non è foriera di problemi dato che il sistema non supporta fiscali multipli
                // trasformo i condomini fiscali in soggettivm ed apro la vista di revisione

                CEsitoOperazione<List<CCondominioDaCompletareVM>> esitoConversione = CondominiFiscaliInCondominiCaronte(listaCondomini);
                if (esitoConversione.IsErrore)
                {
                    esito.AggiungiSottoEsito(esitoConversione);
                    return esito;
                }

                _annoFiscale = fornitura.GetAnnoFiscale();

                UcRevisioneSoggetti revisioneSoggetti = new UcRevisioneSoggetti(formRef, TipoOperazione, this);
                // The review form gets the rows, the profile and the overall result; any answer
                // other than OK ends the preparation with an error, so the send is not made.
                var rispostaRevisioneSoggetti = await revisioneSoggetti.MostraForm(esitoConversione.datoAggiuntivo, _profilo, esitoGenerale);
                if (rispostaRevisioneSoggetti != DialogResult.OK)
                {
                    esito.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, "Dati incompleti. L'invio del file fiscale non sarà effettuato."));
                    return esito;
                }
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }

        /// <summary>
        /// Shows the parameter dialog and returns null if the user cancels it. Otherwise it stores
        /// the chosen file, takes the first selected profile and runs PreElaborazione. That outcome
        /// is added to esitoGenerale. If esitoGenerale then reports an error, the results are shown
        /// and null is returned instead of the parameters.
        /// </summary>
        protected override async Task<CRispostaParametriLancio?> OttieniParametriAggiuntivi()
        {
            CRispostaParametriLancio? parametriLancio;
            using (UcParametriLancioFileFiscali frmOpzioniFileTelematici = new UcParametriLancioFileFiscali(formRef, TipoOperazione, formRef))
            {
                parametriLancio = await frmOpzioniFileTelematici.MostraForm(TipoOperazione);
                if (parametriLancio == null)
                {
                    // utente annullato
                    return null;
                }
                _percorsoFileTelematico = parametriLancio.FileTelematico;

                // FirstOrDefault gives null when no profile is selected; since the defaults
                // disable multiple profiles, only the first one is used here.
                _profilo = profiliDaElaborare.FirstOrDefault();
                CEsitoOperazione esito = await PreElaborazione();
                esitoGenerale.AggiungiSottoEsito(esito);
                if (esitoGenerale.IsErrore)
                {
                    InterpretaRisultatoGenerale(esitoGenerale, _profilo);
                    return null;
                }
                return parametriLancio;
            }
        }

        /// <summary>
        /// Runs the base handling, then opens the results list dialog for pEsitoGenerale; being
        /// async void, it cannot be awaited by callers.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione pEsitoGenerale, CConfigurazioneProfiloCaronte pProfilo)
        {
            base.InterpretaRisultatoGenerale(pEsitoGenerale, pProfilo);
            using (UcListaEsiti frmMostraEsiti = new UcListaEsiti(formRef, TipoOperazione, formRef))
            {
                await frmMostraEsiti.MostraEsiti(pEsitoGenerale, true, true, false);
            }
        }

        /// <summary>
        /// Fiscal defaults: one profile only, asynchronous launch, browser visibility taken from
        /// settings, and no condominium choice, no ADE credentials and no multiple condominiums.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneFiscali par = new CParametriLancioOperazioneFiscali();
            par.AbilitaProfiliMultipli = false;
            par.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            par.MostraBrowser = settings.mostra_browser;

            par.AbilitaSceltaCondomini = false;
            par.RichiedeCredenzialiAde = false;
            par.AbilitaCondominiMultipli = false;
            ParametriLancio = par;
        }


        /// <summary>
        /// A demo profile gets a demo page opened and false returned; the value returned by the
        /// base call is ignored.
        /// </summary>
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);

            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/blog/", formRef, this, TipoOperazione, pProfilo);
            // blocco proseguimento codice di scarica
            return false;
        }

        #endregion Metodi
    }
}
