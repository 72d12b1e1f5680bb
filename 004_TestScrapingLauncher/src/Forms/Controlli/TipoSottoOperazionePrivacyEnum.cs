/*
 * Three privacy sub-operation kinds numbered 0 to 2; trasmetti is the default value.
 */
namespace TestScrapingLauncher.Forms.Controlli;

public enum TipoSottoOperazionePrivacyEnum
{
    trasmetti = 0,
    areariservata = 1,
    annulla = 2
}
