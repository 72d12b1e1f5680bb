/*
 * Launch parameters used by CLFiscali and CLInvioModelloAA56; adds nothing to the base.
 */
using Common.GestioneErrori;
using SolteDex.Classi;
using System.Runtime.CompilerServices;

namespace TestScrapingLauncher.Classi
{
    public class CParametriLancioOperazioneFiscali : CParametriLancioOperazioneBase
    {
    }


}
