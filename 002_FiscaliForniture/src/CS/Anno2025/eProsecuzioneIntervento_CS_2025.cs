/*
 * Intervention start: 1 in the reference year, 2 in earlier years.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eProsecuzioneIntervento_CS_2025
    {
        InizioNellAnnoDiRiferimento = 1,
        IniziatoNelPassato = 2,
    }
}
