/*
 * 2026 Superbonus flag as character codes: space, '0', '1', '2'.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eSuperbonus_CS_2026
    {
        InterventoNonAmmesso = 32, // ' '.
        NO = 48, // '0'.
        SI_65 = 49, // '1'.
        SI_110 = 50, // '2'.
    }
}
