/*
 * Launch parameters that extend the base only with a settable FormatoRisultato value of type
 * FormatoFile.
 */
using Common.GestioneErrori;
using SolteDex.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CParametriLancioOperazioneScaricoFatture : CParametriLancioOperazioneBase
    {
        public FormatoFile FormatoRisultato { get; set; }

        public CParametriLancioOperazioneScaricoFatture()
        {
        }
    }
}
