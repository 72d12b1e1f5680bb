/*
 * Each test builds a FrmIniziale whose back office address is the fixture's local server and
 * launches one operation on one profile. It then checks where the browser window ended up, either
 * through the address that the WebView2 substitute reports or by waiting for an element of the
 * page. The fixture and its servers are shared by all tests of the class. The test that needs a
 * portal without a login form changes the address map and restores it in a finally block.
 */
using SolteDex.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;
using Xunit;

namespace Tests.Browser
{
    /// <summary>
    /// Le operazioni che guidano le pagine web nella finestra del browser: il sostituto di WebView2
    /// apre davvero le pagine dei server sostitutivi in chromium.
    /// </summary>
    public class CTestOperazioniBrowser : IClassFixture<CServerSostitutiFixture>
    {
        private readonly CServerSostitutiFixture server;

        public CTestOperazioniBrowser(CServerSostitutiFixture pServer)
        {
            server = pServer;
        }

        /// <summary>
        /// The default values match the credentials that the fixture writes to the server user
        /// files (LIC0001;rossi2026 and rossi;tphone2026); each parameter lets a test break one of
        /// them.
        /// </summary>
        private static CConfigurazioneProfiloCaronte Profilo(string pPasswordLicenza = "rossi2026", string pLoginTphone = "rossi") => new CConfigurazioneProfiloCaronte
        {
            descrizione = "Studio Rossi", codice_licenza = "LIC0001", password_licenza = pPasswordLicenza, login_tphone = pLoginTphone, password_tphone = "tphone2026"
        };

        /// <summary>
        /// Crea la finestra principale, lancia l'operazione sul profilo, poi esegue la verifica sulla finestra del browser
        /// (chiusa alla fine); con pChiudiDurante chiude la finestra del browser mentre l'operazione attende.
        /// </summary>
        private Task Lancia(CLancioOperazioneBase pOperazione, OperazioniDisponibiliEnum pTipo, CConfigurazioneProfiloCaronte pProfilo,
                            Func<CEsitoOperazione, FrmEdge, Task> pVerifica, Func<FrmEdge, Task<bool>> pChiudiDurante = null, bool pMostraBrowser = false)
        {
            return Tests.Launcher.CUiTest.EseguiAsync(async () =>
            {
                FrmIniziale frm = new FrmIniziale(new CImpostazioni { mostra_browser = pMostraBrowser, url_base_crm = server.UrlBackOffice, profili = { pProfilo } });
                try
                {
                    Task<CEsitoOperazione> lancio = pOperazione.LanciaOperazioneAsync(frm, pTipo, new List<CConfigurazioneProfiloCaronte> { pProfilo });
                    if (pChiudiDurante != null)
                    {
                        // Polls every 100 ms, up to 200 times, until the operation ends or
                        // pChiudiDurante reports that the awaited state has been reached.
                        for (int i = 0; i < 200 && !lancio.IsCompleted && !await pChiudiDurante(frm.FinestraBrowser); i++)
                            await Task.Delay(100);
                        // Closing the browser window is what ends the operation's wait, so it is
                        // closed again every 300 ms until the launch task completes.
                        while (!lancio.IsCompleted) { frm.FinestraBrowser.Close(); await Task.WhenAny(lancio, Task.Delay(300)); }
                    }
                    await pVerifica(await lancio, frm.FinestraBrowser);
                }
                finally
                {
                    // Disposing the browser window also disposes its WebView2 child, and the
                    // substitute then kills its chromium process and deletes its profile folder.
                    frm.FinestraBrowser.Dispose();
                    frm.Dispose();
                }
                return true;
            });
        }

        /// <summary>
        /// Returns null while the browser has not started yet, because CoreWebView2 is assigned
        /// only at the end of its startup.
        /// </summary>
        private static string Indirizzo(FrmEdge pBrowser) => pBrowser.Controls.OfType<Microsoft.Web.WebView2.WinForms.WebView2>().Single().CoreWebView2?.Source;

        [Fact]
        public Task H24_AccedeAlCentralinoConLeCredenzialiDelProfilo() =>
            Lancia(new CLH24(), OperazioniDisponibiliEnum.h24, Profilo(), async (esito, browser) =>
            {
                // #centralino exists only on the page that the telephony server serves to a
                // logged-in session, so finding it proves the login succeeded.
                Assert.True(await browser.WaitForVisibility("#centralino", 10));
                Assert.Equal(server.UrlTelefonia + "/pbx/centralino.php", Indirizzo(browser));
            });

        [Fact]
        public Task H24_SenzaCredenzialiApreIlSitoPubblico() =>
            Lancia(new CLH24(), OperazioniDisponibiliEnum.h24, Profilo(pLoginTphone: ""), async (esito, browser) =>
            {
                // With an empty t-phone login, the expected address is the root of the telephony
                // server, where the map sends the public site. The address is checked at once,
                // without waiting.
                Assert.Equal(server.UrlTelefonia + "/", Indirizzo(browser));
                await Task.CompletedTask;
            });

        [Fact]
        public Task MRDOC_AccedeAlBackOfficeEApreMrDoc() =>
            Lancia(new CLMRDOC(), OperazioniDisponibiliEnum.importaDatiDaMrDoc, Profilo(), async (esito, browser) =>
            {
                Assert.True(await browser.WaitForVisibility("#mrdoc", 10));
                Assert.Equal(server.UrlBackOffice + "/mrdoc.php", Indirizzo(browser));
            });

        [Fact]
        public Task ModelloAA56_AccedeEApreLaVariazioneDati() =>
            Lancia(new CLInvioModelloAA56(), OperazioniDisponibiliEnum.invioModelloA56, Profilo(), async (esito, browser) =>
            {
                Assert.Equal(server.UrlBackOffice + "/clienti/vardati.php", Indirizzo(browser));
                Assert.True(await browser.WaitForVisibility("#vardati", 1));
            }, pMostraBrowser: true);

        [Fact]
        public Task ProfiloDemo_ApreLaPaginaDemoSenzaEseguireLOperazione() =>
            Lancia(new CLMRDOC(), OperazioniDisponibiliEnum.importaDatiDaMrDoc, new CConfigurazioneProfiloCaronte { descrizione = "Prova" }, async (esito, browser) =>
            {
                // The demo profile has no licence code. The test waits up to 100 × 100 ms for a
                // real address. Chromium resolves no external host, so Source keeps the requested
                // https address, which the regex accepts for any host.
                for (int i = 0; i < 100 && Indirizzo(browser) is null or "about:blank"; i++) await Task.Delay(100);
                Assert.Matches("^https://[^/]+/mrdoc.php$", Indirizzo(browser));
                // No sub-outcomes means the operation itself did not run.
                Assert.Empty(esito.sottoEsiti);
            });

        [Fact]
        public Task PasswordErrata_IlBackOfficeRifiutaEResteSulLogin() =>
            Lancia(new CLMRDOC(), OperazioniDisponibiliEnum.importaDatiDaMrDoc, Profilo(pPasswordLicenza: "sbagliata"), async (esito, browser) =>
            {
                Assert.Equal(server.UrlBackOffice + "/login.php", Indirizzo(browser));
                await Task.CompletedTask;
            }, browser => browser.WaitForVisibility("#errore", 0));

        [Fact]
        public async Task H24_SenzaModuloDiLogin_ErroreDiAccesso()
        {
            // il portale risponde con una pagina senza modulo di login; chiudere la finestra interrompe l'attesa
            server.ImpostaMappa($"https://pbx.t-phone.it/ {server.UrlTelefonia}/");
            try
            {
                await Lancia(new CLH24(), OperazioniDisponibiliEnum.h24, Profilo(), async (esito, browser) =>
                {
                    Assert.StartsWith("Impossibile accedere all'area di login t-phone", Assert.Single(esito.sottoEsiti).descrizione);
                    await Task.CompletedTask;
                }, async browser => Indirizzo(browser) == server.UrlTelefonia + "/");
            }
            finally
            {
                // Restores the /pbx/ rule, because the fixture and its map are shared by the other
                // tests of the class.
                server.ImpostaMappa($"https://pbx.t-phone.it/ {server.UrlTelefonia}/pbx/");
            }
        }
    }
}
