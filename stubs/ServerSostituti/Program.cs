// Server sostitutivi (stubs/ServerSostituti): il back office ("CRM") e il portale di telefonia t-phone sono
// servizi esterni che qui non si possono avere. Questo programma li sostituisce su 127.0.0.1 con le sole pagine,
// i campi e l'API che il codice usa, con controlli veri sulle utenze dei file utenti_*.txt.
// Avvio: mono ServerSostituti.exe [porta_backoffice=8089] [porta_telefonia=8090] [cartella_file_ricevuti] [cartella_utenze]
// (le utenze si leggono dai file utenti_*.txt della cartella_utenze, di default quella del programma)
namespace ServerSostituti
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int iPortaBackOffice = args.Length > 0 ? int.Parse(args[0]) : 8089;
            int iPortaTelefonia = args.Length > 1 ? int.Parse(args[1]) : 8090;
            string sCartella = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "ServerSostituti", "ricevuti");
            string sCartellaUtenti = args.Length > 3 ? args[3] : AppDomain.CurrentDomain.BaseDirectory;

            new CServerBackOffice(iPortaBackOffice, Path.Combine(sCartellaUtenti, "utenti_backoffice.txt"), sCartella).Avvia();
            new CServerTelefonia(iPortaTelefonia, Path.Combine(sCartellaUtenti, "utenti_telefonia.txt")).Avvia();
            Console.WriteLine($"In ascolto: back office http://127.0.0.1:{iPortaBackOffice}/ , telefonia http://127.0.0.1:{iPortaTelefonia}/ , file ricevuti in {sCartella}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
