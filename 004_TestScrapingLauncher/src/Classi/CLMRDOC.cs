using SolteDex.Classi;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Logs into the back-office portal with the licence credentials, then opens the document
    /// section through the quick panel.
    /// </summary>
    public class CLMRDOC : CLancioOperazioneBase
    {
   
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
                    string urlBase = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
                    await formRef.MostraBrowser($"{urlBase}/login.php");
                    // mi preparo una variabile per il token di cancellazione del task in caso l' utente cerchi di chiudere la form
                    cancellationTokenSource = new CancellationTokenSource();
                    formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

                    // attendo l' apparizione della form di login
                    if (!await formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
                    {
                        risultato.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno,
                                                        "Impossibile accedere all'area di login mr-doc del proprio profilo utente");
                        return risultato;
                    }
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);

                    await formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");

                    // apro il panel con il quale aprire mrdoc
                    if (await formRef.FinestraBrowser.WaitForVisibility("#kt_quick_panel_toggle", 10))
                    {
                        await formRef.FinestraBrowser.querySelectorAllClick("#kt_quick_panel_toggle");

                        // aspetto che mi compaia il link di navigazione mr-doc e ci clicco
                        if (await formRef.FinestraBrowser.WaitForVisibility("[href='mrdoc.php']", 10))
                        {
                            await formRef.FinestraBrowser.querySelectorAllClick("[href='mrdoc.php']");
                        }
                    }

                }
            }

            return risultato;
        }


        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneMRDOC par = new CParametriLancioOperazioneMRDOC();
            par.AbilitaProfiliMultipli = false;
            par.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            par.MostraBrowser = settings.mostra_browser;

            par.AbilitaSceltaCondomini = false;
            par.RichiedeCredenzialiAde = false;
            ParametriLancio = par;
        }

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);

            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik360.it/mrdoc.php", formRef, this, TipoOperazione, pProfilo);
            // blocco proseguimento codice di scarica
            return false;
        }

    }
}
