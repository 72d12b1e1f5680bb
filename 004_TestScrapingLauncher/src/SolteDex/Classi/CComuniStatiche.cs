using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;

namespace SolteDex.Classi;

public static class CComuniStatiche
{
    /// <summary>
    /// Apre la pagina demo dell'operazione nella finestra del browser.
    /// </summary>
    public static void ApriUrlVideoDemo(string pUrl, FrmIniziale pFormRef, CLancioOperazioneBase pOperazione, OperazioniDisponibiliEnum pTipoOperazione, CConfigurazioneProfiloCaronte pProfilo)
    {
        _ = pFormRef.MostraBrowser(pUrl);
    }
}
