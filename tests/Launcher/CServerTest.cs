using System.Diagnostics;

namespace Tests.Launcher;

/// <summary>
/// Il server sostitutivo del back office (stubs/ServerSostituti), avviato una volta per i test del
/// launcher su porte proprie, con i file ricevuti in una cartella temporanea.
/// </summary>
internal static class CServerTest
{
    private static readonly int[] _porte = [PortaLibera(), PortaLibera()];
    public static readonly string Url = $"http://127.0.0.1:{_porte[0]}";
    public static readonly string CartellaRicevuti = Path.Combine(Path.GetTempPath(), "launcher_ricevuti_" + Guid.NewGuid().ToString("N"));
    private static Process _processo;

    public static void Avvia()
    {
        lock (CartellaRicevuti)
        {
            if (_processo != null)
                return;
            string radice = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(radice, "Soluzione.slnx")))
                radice = Path.GetDirectoryName(radice.TrimEnd(Path.DirectorySeparatorChar));
            string eseguibile = Directory.GetFiles(Path.Combine(radice, "stubs", "ServerSostituti", "bin"), "ServerSostituti.exe", SearchOption.AllDirectories).First();
            // la shell ferma il server quando si chiude il suo input, cioè quando finisce il processo dei test
            string comando = $"mono '{eseguibile}' {_porte[0]} {_porte[1]} '{CartellaRicevuti}' & cat > /dev/null; kill $!";
            _processo = Process.Start(new ProcessStartInfo("sh", $"-c \"{comando}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // il server scrive "In ascolto ..." quando è pronto
            _processo.StandardOutput.ReadLine();
        }
    }

    private static int PortaLibera()
    {
        var ascolto = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        ascolto.Start();
        int porta = ((System.Net.IPEndPoint)ascolto.LocalEndpoint).Port;
        ascolto.Stop();
        return porta;
    }
}
