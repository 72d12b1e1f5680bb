/*
 * Starts the substitute servers as a separate mono process on two free loopback ports, each with
 * one user file written just before start, and waits until the process reports that it is
 * listening. It then writes an address-map file and points WEBVIEW2_MAPPA at it, so every browser
 * started afterwards sends the fixed t-phone addresses to the local telephony server. ImpostaMappa
 * can be called again to change that map for browsers started later. Dispose kills the process and
 * deletes the received-files folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Tests.Browser
{
    /// <summary>
    /// Avvia i server sostitutivi (stubs/ServerSostituti) su porte libere e punta la mappa degli indirizzi del
    /// sostituto di WebView2 sul server di telefonia.
    /// </summary>
    public sealed class CServerSostitutiFixture : IDisposable
    {
        private readonly Process server;
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "test_browser_" + Guid.NewGuid().ToString("N"));
        public string UrlBackOffice { get; }
        public string UrlTelefonia { get; }
        public string CartellaRicevuti => cartella;

        public CServerSostitutiFixture()
        {
            DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            DirectoryInfo radice = bin;
            while (!File.Exists(Path.Combine(radice.FullName, "Soluzione.slnx"))) radice = radice.Parent;
            // bin.Parent.Name is the folder above the test output folder, so the server executable
            // is taken from the same build configuration folder as the tests.
            string exe = Path.Combine(radice.FullName, "stubs", "ServerSostituti", "bin", bin.Parent.Name, "net48", "ServerSostituti.exe");
            // PortaLibera only asks the system for a port that is free at that moment and releases
            // it at once; the server binds it later, so the port is only very likely still free.
            int iPortaBackOffice = PortaLibera(), iPortaTelefonia = PortaLibera();
            string utenze = Directory.CreateDirectory(cartella + "_utenze").FullName;
            File.WriteAllText(Path.Combine(utenze, "utenti_backoffice.txt"), "LIC0001;rossi2026");
            File.WriteAllText(Path.Combine(utenze, "utenti_telefonia.txt"), "rossi;tphone2026");
            server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {iPortaBackOffice} {iPortaTelefonia} \"{cartella}\" \"{utenze}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string riga;
            // Program prints the "In ascolto" line after both servers have started, so reading up
            // to it waits for both; the loop also ends if the output closes first.
            while ((riga = server.StandardOutput.ReadLine()) != null && !riga.StartsWith("In ascolto")) { }
            // Keeps reading the redirected output in the background so the server never blocks on
            // a full output pipe.
            Task.Run(() => server.StandardOutput.ReadToEnd());
            UrlBackOffice = $"http://127.0.0.1:{iPortaBackOffice}";
            UrlTelefonia = $"http://127.0.0.1:{iPortaTelefonia}";
            ImpostaMappa($"https://pbx.t-phone.it/ {UrlTelefonia}/pbx/");
        }

        /// <summary>
        /// Scrive la mappa degli indirizzi letta dal sostituto di WebView2 all'avvio di ogni browser.
        /// </summary>
        public void ImpostaMappa(string pRegolaPbx)
        {
            Directory.CreateDirectory(cartella);
            // Each call writes a new file and repoints the variable, because the browser reads the
            // map only when it starts; browsers that are already running keep their old rules.
            string sFile = Path.Combine(cartella, Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllLines(sFile, new[] { pRegolaPbx, $"https://t-phone.it/ {UrlTelefonia}/" });
            Environment.SetEnvironmentVariable("WEBVIEW2_MAPPA", sFile);
        }

        private static int PortaLibera()
        {
            // Port 0 makes the system choose a free loopback port, which is read back from
            // LocalEndpoint.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int iPorta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return iPorta;
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (Exception) { }
            try { Directory.Delete(cartella, true); } catch (Exception) { }
        }
    }
}
