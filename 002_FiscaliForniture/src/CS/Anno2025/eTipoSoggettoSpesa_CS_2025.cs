/*
 * Expense subject type as character codes: space, then '0' to '2'.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoSoggettoSpesa_CS_2025
    {
        NonDefinibile = 32, // Spazio
        Proprietario = 48, // 0
        TitolareDirittoReale = 49, // 1
        Altro = 50, // 2
    }
}
