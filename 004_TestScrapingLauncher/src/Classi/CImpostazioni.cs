using Newtonsoft.Json;
using SolteDex.Classi;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Impostazioni del programma e profili, lette dal file impostazioni.json accanto al programma.
    /// </summary>
    public class CImpostazioni
    {
        public const string C_NOME_FILE = "impostazioni.json";

        public bool mostra_browser { get; set; } = true;
        /// <summary>
        /// Indirizzo base del back office (CRM), per esempio http://127.0.0.1:8089
        /// </summary>
        public string url_base_crm { get; set; } = "";
        public List<CConfigurazioneProfiloCaronte> profili { get; set; } = new List<CConfigurazioneProfiloCaronte>();

        public static CImpostazioni Carica(string pPercorsoFile)
        {
            return JsonConvert.DeserializeObject<CImpostazioni>(File.ReadAllText(pPercorsoFile));
        }
    }
}
