/*
 * Superbonus flag as character codes: space, '0', '1' or '2'.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eSuperbonus_CS_2025
    {
        InterventoNonAmmesso = 32, // ' '.
        NO = 48, // '0'.
        SI_70 = 49, // '1'.
        SI_110 = 50, // '2'.
    }
}
