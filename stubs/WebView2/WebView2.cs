// Sostituto di WebView2 (il controllo browser di Microsoft, che sotto Mono non esiste).
// Ha solo i membri che FrmEdge chiama, nei namespace di WebView2, e passa il lavoro a Debian `chromium`
// avviato headless e pilotato con il protocollo DevTools: le pagine si caricano e gli script girano davvero.
// Gli indirizzi esterni fissi del codice sono rimappati sui server locali secondo WebView2.mappa.config.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>
    /// Il controllo: non disegna la pagina, mostra solo l'indirizzo aperto.
    /// </summary>
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        private Task avvio;

        /// <summary>
        /// Avvia chromium alla prima chiamata; le successive attendono lo stesso avvio.
        /// </summary>
        public Task EnsureCoreWebView2Async() => avvio ??= AvviaAsync();

        private async Task AvviaAsync()
        {
            CoreWebView2 = await CoreWebView2.AvviaAsync();
            CoreWebView2.SourceChanged += (s, e) => { if (IsHandleCreated) BeginInvoke(new Action(Invalidate)); };
        }

        /// <summary>
        /// Before EnsureCoreWebView2Async completes, CoreWebView2 is null here, so this throws
        /// NullReferenceException, whereas the WebView2 control throws InvalidOperationException.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string pScript) => CoreWebView2.ExecuteScriptAsync(pScript);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only draws the address of the open document as text; the WebView2 control renders
            // the page itself.
            TextRenderer.DrawText(e.Graphics, CoreWebView2?.Source ?? "", Font, new Point(4, 4), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CoreWebView2?.Chiudi();
            base.Dispose(disposing);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Il browser vero e proprio: un processo chromium con un profilo nuovo e la sua pagina, via DevTools.
    /// </summary>
    public class CoreWebView2
    {
        #region Campi
        private Process chromium;
        private string cartellaProfilo;
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private readonly SemaphoreSlim invio = new SemaphoreSlim(1, 1);
        private readonly ConcurrentDictionary<int, TaskCompletionSource<JsonElement>> inAttesa = new ConcurrentDictionary<int, TaskCompletionSource<JsonElement>>();
        private int ultimoId;
        private Task navigazione = Task.CompletedTask;
        private List<KeyValuePair<string, string>> mappa = new List<KeyValuePair<string, string>>();
        #endregion

        /// <summary>
        /// Indirizzo del documento aperto (per una pagina non raggiungibile, quello richiesto).
        /// </summary>
        public string Source { get; private set; } = "about:blank";

        public event EventHandler<object> SourceChanged;

        #region Avvio e chiusura
        internal static async Task<CoreWebView2> AvviaAsync()
        {
            CoreWebView2 oCore = new CoreWebView2();
            oCore.LeggiMappa();
            oCore.cartellaProfilo = Path.Combine(Path.GetTempPath(), "webview2_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(oCore.cartellaProfilo);
            ProcessStartInfo psi = new ProcessStartInfo("chromium",
                "--headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking " +
                "--disable-component-update --disable-sync --remote-debugging-port=0 " +
                // nessun host esterno è risolto: si aprono solo i server locali della mappa
                "--host-resolver-rules=\"MAP * ~NOTFOUND, EXCLUDE 127.0.0.1, EXCLUDE localhost\" " +
                $"--user-data-dir=\"{oCore.cartellaProfilo}\" about:blank")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            oCore.chromium = Process.Start(psi);
            oCore.chromium.OutputDataReceived += (s, e) => { };
            oCore.chromium.ErrorDataReceived += (s, e) => { };
            oCore.chromium.BeginOutputReadLine();
            oCore.chromium.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => oCore.Chiudi();

            // chromium scrive la porta scelta nel file DevToolsActivePort del profilo
            string sFilePorta = Path.Combine(oCore.cartellaProfilo, "DevToolsActivePort");
            string sPorta = null;
            for (int i = 0; i < 300 && sPorta == null; i++)
            {
                if (oCore.chromium.HasExited) throw new InvalidOperationException("chromium è terminato all'avvio");
                try { sPorta = File.Exists(sFilePorta) ? File.ReadAllLines(sFilePorta).FirstOrDefault() : null; } catch (IOException) { }
                if (string.IsNullOrEmpty(sPorta)) { sPorta = null; await Task.Delay(100); }
            }
            if (sPorta == null) throw new TimeoutException("chromium non ha aperto la porta DevTools");

            string sElenco;
            using (WebClient wc = new WebClient()) sElenco = wc.DownloadString($"http://127.0.0.1:{sPorta}/json/list");
            string sIndirizzoPagina;
            using (JsonDocument doc = JsonDocument.Parse(sElenco))
                sIndirizzoPagina = doc.RootElement.EnumerateArray().First(p => p.GetProperty("type").GetString() == "page")
                                      .GetProperty("webSocketDebuggerUrl").GetString();
            await oCore.socket.ConnectAsync(new Uri(sIndirizzoPagina), CancellationToken.None);
            _ = Task.Run(oCore.RiceviAsync);
            await oCore.InviaAsync("Page.enable", new { });
            return oCore;
        }

        internal void Chiudi()
        {
            try { if (chromium != null && !chromium.HasExited) { chromium.Kill(); chromium.WaitForExit(5000); } } catch (Exception) { }
            try { if (cartellaProfilo != null && Directory.Exists(cartellaProfilo)) Directory.Delete(cartellaProfilo, true); } catch (Exception) { }
        }

        /// <summary>
        /// Legge la mappa degli indirizzi: dal file della variabile WEBVIEW2_MAPPA o da WebView2.mappa.config accanto all'assembly.
        /// </summary>
        private void LeggiMappa()
        {
            string sFile = Environment.GetEnvironmentVariable("WEBVIEW2_MAPPA");
            if (string.IsNullOrEmpty(sFile))
                sFile = Path.Combine(Path.GetDirectoryName(typeof(CoreWebView2).Assembly.Location), "WebView2.mappa.config");
            if (!File.Exists(sFile)) return;
            foreach (string sRiga in File.ReadAllLines(sFile))
            {
                string[] aParti = sRiga.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (aParti.Length == 2 && !aParti[0].StartsWith("#"))
                    mappa.Add(new KeyValuePair<string, string>(aParti[0], aParti[1]));
            }
        }
        #endregion

        #region Membri di WebView2
        public void Navigate(string pUri)
        {
            // Rewrites the address through the first map rule whose prefix matches; the real
            // Navigate goes to the given URI unchanged.
            KeyValuePair<string, string> oRegola = mappa.FirstOrDefault(r => pUri.StartsWith(r.Key, StringComparison.OrdinalIgnoreCase));
            if (oRegola.Key != null) pUri = oRegola.Value + pUri.Substring(oRegola.Key.Length);
            navigazione = InviaAsync("Page.navigate", new { url = pUri });
        }

        /// <summary>
        /// Esegue lo script nella pagina e ne restituisce il risultato codificato JSON ("null" se non ne ha o se fallisce).
        /// </summary>
        public async Task<string> ExecuteScriptAsync(string pScript)
        {
            // First waits for chromium's reply to the last Page.navigate command; the real
            // ExecuteScriptAsync has no such wait.
            try { await navigazione; } catch (Exception) { }
            // With awaitPromise, a script that returns a Promise yields its resolved value; the
            // real ExecuteScriptAsync does not await promises.
            JsonElement oRisposta = await InviaAsync("Runtime.evaluate", new { expression = pScript, returnByValue = true, awaitPromise = true });
            if (oRisposta.TryGetProperty("result", out JsonElement oRisultato) && !oRisultato.TryGetProperty("exceptionDetails", out _)
                && oRisultato.GetProperty("result").TryGetProperty("value", out JsonElement oValore))
                return oValore.GetRawText();
            return "null";
        }
        #endregion

        #region Protocollo DevTools
        private async Task<JsonElement> InviaAsync(string pMetodo, object pParametri)
        {
            int id = Interlocked.Increment(ref ultimoId);
            TaskCompletionSource<JsonElement> tcs = new TaskCompletionSource<JsonElement>(TaskCreationOptions.RunContinuationsAsynchronously);
            inAttesa[id] = tcs;
            byte[] aMessaggio = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { id, method = pMetodo, @params = pParametri }));
            await invio.WaitAsync();
            try { await socket.SendAsync(new ArraySegment<byte>(aMessaggio), WebSocketMessageType.Text, true, CancellationToken.None); }
            finally { invio.Release(); }
            return await tcs.Task;
        }

        private async Task RiceviAsync()
        {
            byte[] aBuffer = new byte[65536];
            MemoryStream oMessaggio = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult r = await socket.ReceiveAsync(new ArraySegment<byte>(aBuffer), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    oMessaggio.Write(aBuffer, 0, r.Count);
                    if (!r.EndOfMessage) continue;
                    using (JsonDocument doc = JsonDocument.Parse(oMessaggio.ToArray()))
                        GestisciMessaggio(doc.RootElement.Clone());
                    oMessaggio.SetLength(0);
                }
            }
            catch (Exception) { }
            foreach (var tcs in inAttesa.Values) tcs.TrySetException(new InvalidOperationException("Connessione con chromium chiusa"));
        }

        private void GestisciMessaggio(JsonElement pMessaggio)
        {
            if (pMessaggio.TryGetProperty("id", out JsonElement oId))
            {
                if (inAttesa.TryRemove(oId.GetInt32(), out var tcs)) tcs.TrySetResult(pMessaggio);
            }
            else if (pMessaggio.GetProperty("method").GetString() == "Page.frameNavigated")
            {
                JsonElement oFrame = pMessaggio.GetProperty("params").GetProperty("frame");
                if (oFrame.TryGetProperty("parentId", out _)) return;
                Source = (oFrame.TryGetProperty("unreachableUrl", out JsonElement oNonRaggiunto) ? oNonRaggiunto : oFrame.GetProperty("url")).GetString();
                // Raised on the WebSocket receive thread with null arguments, while WebView2
                // raises SourceChanged on the UI thread with a CoreWebView2SourceChangedEventArgs.
                SourceChanged?.Invoke(this, null);
            }
        }
        #endregion
    }
}
