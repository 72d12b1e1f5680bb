/*
 * Opens an external portal in the embedded browser for a single selected profile; it logs in
 * automatically when the profile holds both a login and a password, and otherwise just shows the
 * public site.
 */
using SolteDex.Classi;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi
{
    public class CLH24 : CLancioOperazioneBase
    {
        /// <summary>
        /// Acts only when exactly one profile is selected; with none or several it returns the
        /// default result without opening anything. If the login page's submit button does not
        /// appear within the wait passed as 30, the result is an Interno error. After the submit
        /// click the result is left at its default.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();

            formRef.InizializzaProgressoElaborazione(this);

            // se ho selezionato più di un soggetto l' operazione è da eseguire sul singolo soggetto e non su tutti
            if (profiliDaElaborare.Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = profiliDaElaborare.First();
                if (profilo != null)
                {
                    if (!String.IsNullOrEmpty(profilo.login_tphone) && !String.IsNullOrEmpty(profilo.password_tphone))
                    {
                        await formRef.MostraBrowser("https://pbx.t-phone.it/");
                        // mi preparo una variabile per il token di cancellazione del task in caso l' utente cerchi di chiudere la form
                        cancellationTokenSource = new CancellationTokenSource();
                        formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

                        // attendo l' apparizione della form di login
                        if (!await formRef.FinestraBrowser.WaitForVisibility("button[type='submit']",30))
                        {
                            risultato.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno,
                                                            "Impossibile accedere all'area di login t-phone del proprio profilo utente");
                            return risultato;
                        }
                        await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.login_tphone);
                        await formRef.FinestraBrowser.ImpostaTestoCampoForm("password", profilo.password_tphone);

                        await formRef.FinestraBrowser.querySelectorAllClick("button[type='submit']");
                    }
                    else
                    {
                        await formRef.MostraBrowser("https://t-phone.it/");
                    }

                
                }
            }

            return risultato;
        }

        /// <summary>
        /// Same kind of launch defaults as the fiscal case but without the multiple-condominium
        /// flag: one profile, asynchronous launch, browser visibility from settings.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneH24 par = new CParametriLancioOperazioneH24();
            par.AbilitaProfiliMultipli = false;
            par.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            par.MostraBrowser = settings.mostra_browser;

            par.AbilitaSceltaCondomini = false;
            par.RichiedeCredenzialiAde = false;
            ParametriLancio = par;
        }

        /// <summary>
        /// A demo profile gets a demo page instead of the portal; the value returned by the base
        /// call is discarded.
        /// </summary>
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);

            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/tphone.php", formRef, this, TipoOperazione, pProfilo);
            // blocco proseguimento codice di scarica
            return false;
        }
    }
}
