/*
 * 2026 intervention start: 1 in the reference year, 2 earlier.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eProsecuzioneIntervento_CS_2026
    {
        InizioNellAnnoDiRiferimento = 1,
        IniziatoNelPassato = 2,
    }
}
