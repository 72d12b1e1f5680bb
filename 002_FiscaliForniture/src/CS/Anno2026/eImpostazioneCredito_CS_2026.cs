/*
 * Credit setting for 2026 held as character codes: space when not assignable, then '0' through
 * '3'.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eImpostazioneCredito_CS_2026
    {
        NonCedibileScontoNonApplicabile = 32, // ' '.
        NonCedutoNonCorrisposto = 48, // '0'.
        CedutoSoggettiDiversiFornitori = 49, // '1'.
        CedutoFornitoriOCorrispostoContributo = 50, // '2'.
        ParzialmenteCedutoOCorrisposto = 51, // '3'.
    }
}
