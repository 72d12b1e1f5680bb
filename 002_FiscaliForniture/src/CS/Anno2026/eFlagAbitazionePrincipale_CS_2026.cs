/*
 * Main-residence flag: space when unknown, otherwise '0' or '1' codes.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eFlagAbitazionePrincipale_CS_2026
    {
        InformazioneNonDisponibile = 32, // Spazio
        NO = 48, // 0
        SI = 49, // 1
    }
}
