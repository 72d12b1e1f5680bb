using Microsoft.Web.WebView2.WinForms;
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolteDex.Classi
{
    /// <summary>
    /// Finestra del browser: ospita il controllo WebView2 e offre alle operazioni la navigazione, le attese
    /// e i comandi sui campi delle pagine. Le attese si arrendono al loro limite o quando il token è annullato;
    /// chiudere la finestra lo annulla.
    /// </summary>
    public class FrmEdge : Form
    {
        #region Campi
        private readonly WebView2 browser = new WebView2 { Dock = DockStyle.Fill };
        private CancellationTokenSource cancellationTokenSource;
        private const int C_INTERVALLO_ATTESA_MS = 250;
        #endregion

        #region Costruttori
        public FrmEdge()
        {
            Text = "Browser";
            Width = 1024;
            Height = 768;
            Controls.Add(browser);
        }
        #endregion

        #region Metodi pubblici
        public void SetCancellationToken(CancellationTokenSource pCancellationTokenSource)
        {
            cancellationTokenSource = pCancellationTokenSource;
        }

        /// <summary>
        /// Apre l'indirizzo e attende che la pagina sia caricata del tutto.
        /// </summary>
        public async Task<bool> NavigaEAttendiPagina(string pUrl, int pSecondi)
        {
            await browser.EnsureCoreWebView2Async();
            browser.CoreWebView2.Navigate(pUrl);
            return await AttendiCondizione("document.readyState === 'complete'", pSecondi);
        }

        /// <summary>
        /// Attende che un elemento del selettore sia presente e visibile.
        /// </summary>
        public Task<bool> WaitForVisibility(string pSelettoreCss, int pSecondi)
        {
            return AttendiCondizione($"(function(){{ var e = document.querySelector({Js(pSelettoreCss)}); " +
                                     "return !!e && e.getClientRects().length > 0 && getComputedStyle(e).visibility !== 'hidden'; })()", pSecondi);
        }

        /// <summary>
        /// Scrive il valore nel campo del modulo con quel nome (o quell'id), come se lo digitasse l'utente.
        /// </summary>
        public async Task ImpostaTestoCampoForm(string pNomeCampo, string pValore)
        {
            await EseguiScript($"(function(){{ var e = document.getElementsByName({Js(pNomeCampo)})[0] || document.getElementById({Js(pNomeCampo)}); " +
                               $"if (!e) return false; e.value = {Js(pValore)}; e.dispatchEvent(new Event('input', {{ bubbles: true }})); " +
                               "e.dispatchEvent(new Event('change', { bubbles: true })); return true; })()");
        }

        /// <summary>
        /// Clicca tutti gli elementi del selettore.
        /// </summary>
        public async Task querySelectorAllClick(string pSelettoreCss)
        {
            await EseguiScript($"document.querySelectorAll({Js(pSelettoreCss)}).forEach(function(e){{ e.click(); }})");
        }
        #endregion

        #region Metodi privati
        private async Task<string> EseguiScript(string pScript)
        {
            await browser.EnsureCoreWebView2Async();
            return await browser.ExecuteScriptAsync(pScript);
        }

        /// <summary>
        /// Ripete lo script finché restituisce true, fino al limite di secondi o all'annullamento.
        /// </summary>
        private async Task<bool> AttendiCondizione(string pScript, int pSecondi)
        {
            DateTime dLimite = DateTime.Now.AddSeconds(pSecondi);
            CancellationToken token = cancellationTokenSource?.Token ?? CancellationToken.None;
            while (!token.IsCancellationRequested)
            {
                if (await EseguiScript(pScript) == "true") return true;
                if (DateTime.Now >= dLimite) return false;
                try { await Task.Delay(C_INTERVALLO_ATTESA_MS, token); }
                catch (TaskCanceledException) { }
            }
            return false;
        }

        private static string Js(string pTesto) => JsonSerializer.Serialize(pTesto ?? "");
        #endregion

        #region Eventi
        /// <summary>
        /// Chiudere la finestra annulla le attese in corso; la finestra è solo nascosta, per essere riaperta.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            cancellationTokenSource?.Cancel();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
        #endregion
    }
}
