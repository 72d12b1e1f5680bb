using System.Threading.Tasks;
using SolteDex.Classi;

namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine
{
    /// <summary>
    /// Interfaccia per validatori di file caricati nel wizard.
    /// </summary>
    public interface IFileValidator
    {
        /// <summary>
        /// Esegue la validazione del file e salva le informazioni nel modello.
        /// </summary>
        /// <param name="pFilePath">Percorso completo del file.</param>
        /// <param name="pModel">Modello del wizard dove salvare i dati.</param>
        /// <returns>Esito dell'operazione di validazione.</returns>
        Task<CEsitoOperazione> VerificaFileAsync(string pFilePath, object pModel);

        /// <summary>
        /// Descrizione del tipo di file supportato.
        /// </summary>
        string DescrizioneTipoFile { get; }
    }
}
