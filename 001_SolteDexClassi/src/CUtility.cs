using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SolteDex.Classi
{
    /// <summary>
    /// Funzioni di servizio condivise dalle operazioni del launcher.
    /// </summary>
    public static class CUtility
    {
        public static string GetPercorsoTemporaneo()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Aggiunge il file all'archivio, creandolo (e la sua cartella) se non esiste.
        /// </summary>
        public static CEsitoOperazione AggiungiFileAArchivioZip(string pPercorsoZip, string pPercorsoFile)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Ok, "Creazione archivio zip");
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pPercorsoZip));
                using (ZipArchive archivio = ZipFile.Open(pPercorsoZip, ZipArchiveMode.Update))
                {
                    archivio.CreateEntryFromFile(pPercorsoFile, Path.GetFileName(pPercorsoFile));
                }
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }

        /// <summary>
        /// Vero se l'utente risponde OK o Sì.
        /// </summary>
        public static bool CaronteMessageBox(string pTesto, string pTitolo, MessageBoxButtons pPulsanti, MessageBoxIcon pIcona, int pSecondi = -1)
        {
            DialogResult risposta = MessageBox.Show(pTesto, pTitolo, pPulsanti, pIcona);
            return risposta == DialogResult.OK || risposta == DialogResult.Yes;
        }

        public static bool IsFileLocked(string pPercorsoFile)
        {
            try
            {
                using (File.Open(pPercorsoFile, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public static string GetFunzioneChiamante([CallerMemberName] string pNomeFunzione = "")
        {
            return pNomeFunzione;
        }
    }
}
