/*
 * Invoice download channels, including one value that stands for all channels together.
 */
namespace TestScrapingLauncher.Classi;

public enum CanaleScaricoFattureEnum
{
    AgenziaEntrate = 10,
    CanaleSDI = 20,
    TuttiICanali = 30
}
