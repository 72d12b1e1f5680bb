/*
 * Uses the fiscal launcher only as a base. Its parameters come back at once with no dialog, so no
 * file is chosen or prepared. Instead, the operation logs into the CRM reserved area with the
 * profile's licence code and password and navigates to a page under clienti. The empty result
 * handler skips both the base handling and the results dialog that CLFiscali would show.
 */
using Common.GestioneErrori;
using SolteDex.Classi;
using System;
using System.Linq;
using System.Threading.Tasks;
using MessaggiTrayGeco.Fiscali;


namespace TestScrapingLauncher.Classi
{
    public class CLInvioModelloAA56 : CLFiscali
    {
        /// <summary>
        /// When CheckOperazioneInCorso reports an error, that check's own result is returned
        /// instead of risultato. Otherwise, for exactly one profile, it waits for the login form,
        /// fills username and pwd, and submits. It navigates on only if the #kt_aside menu appears
        /// in time. If the menu is missing, the result is left without an error.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            formRef.InizializzaProgressoElaborazione(this);
            CEsitoOperazione esito = CheckOperazioneInCorso();
            if (esito.esito == EsitoOperazioneEnum.Errore)
            {
                return esito;
            }
            // The browser window is shown up front only when the launch parameters ask for it.
            if (ParametriLancio.MostraBrowser)
            {
                formRef.FinestraBrowser.Show();
            }

            // se ho selezionato più di un soggetto l' operazione è da eseguire sul singolo soggetto e non su tutti
            if (profiliDaElaborare.Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = profiliDaElaborare.First();
                if (profilo != null)
                {
                    string urlBase = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
                    await formRef.MostraBrowser($"{urlBase}/login.php");
                    // mi preparo una variabile per il token di cancellazione del task in caso l' utente cerchi di chiudere la form
                    cancellationTokenSource = new CancellationTokenSource();
                    formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

                    // attendo l' apparizione del campo di login
                    if (!await formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
                    {
                        risultato.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno,
                                                        "Impossibile accedere all'area riservata del profilo utente");
                        return risultato;
                    }
                    
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
                    
                    await formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");

                    // attendo l' apparizione del menù
                    if (await formRef.FinestraBrowser.WaitForVisibility("#kt_aside", 30))
                    {
                        await formRef.FinestraBrowser.NavigaEAttendiPagina($"{urlBase}/clienti/vardati.php", 30);
                    }

                }
            }

            return risultato;
        }

        protected override void InterpretaRisultatoGenerale(CEsitoOperazione pEsitoGenerale, CConfigurazioneProfiloCaronte pProfilo)
        {
            // non faccio nessun output in questo caso, ci penso da solo il CRM
        }

        /// <summary>
        /// The base call runs the CLFiscali defaults first, which set ParametriLancio; this method
        /// then replaces it with an equivalent new object.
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

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);

            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/blog/", formRef, this, TipoOperazione, pProfilo);
            // blocco proseguimento codice di scarica
            return false;
        }

        /// <summary>
        /// Returns empty, non-null parameters without asking anything, so CLFiscali's file dialog
        /// and PreElaborazione never run for this operation.
        /// </summary>
        protected override async Task<CRispostaParametriLancio?> OttieniParametriAggiuntivi()
        {
            await Task.CompletedTask;
            return new CRispostaParametriLancio();
        }

    }
}
