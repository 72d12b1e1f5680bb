/*
 * Launch parameters for CLMRDOC; adds no members to CParametriLancioOperazioneBase.
 */
using SolteDex.Classi;

namespace TestScrapingLauncher.Classi;
public class CParametriLancioOperazioneMRDOC : CParametriLancioOperazioneBase
{
}
