using SolteDex.Classi;

namespace TestScrapingLauncher.Forms
{
    public partial class FrmIniziale
    {
        /// <summary>
        /// La finestra del browser delle operazioni web (CLInvioModelloAA56 la mostra prima di aprirvi una pagina).
        /// </summary>
        public FrmEdge FinestraBrowser { get; private set; } = new FrmEdge();

        public async Task MostraBrowser(string pUrl)
        {
            if (FinestraBrowser == null || FinestraBrowser.IsDisposed)
                FinestraBrowser = new FrmEdge();
            FinestraBrowser.Show();
            await FinestraBrowser.NavigaEAttendiPagina(pUrl, 30);
        }
    }
}
