/*
 * Launch parameters for CLH24; adds no members to CParametriLancioOperazioneBase.
 */
using SolteDex.Classi;

namespace TestScrapingLauncher.Classi;
public class CParametriLancioOperazioneH24 : CParametriLancioOperazioneBase
{
}
