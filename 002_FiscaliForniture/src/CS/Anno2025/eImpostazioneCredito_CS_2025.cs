/*
 * Credit setting held as character codes: space when not assignable, then '0' through '3' in
 * ascending order.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eImpostazioneCredito_CS_2025
    {
        CreditoNonCedibileScontoNonApplicabile = 32, // ' '.
        CreditoNonCedutoNonCorrisposto = 48, // '0'.
        CreditoCedutoSoggettiDiversiFornitori = 49, // '1'.
        CreditoCedutoFornitoriOCorrispostoContributo = 50, // '2'.
        CreditoParzialmenteCedutoOCorrisposto = 51, // '3'.
    }
}
