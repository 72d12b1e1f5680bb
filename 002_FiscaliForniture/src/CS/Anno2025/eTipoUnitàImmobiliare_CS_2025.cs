/*
 * Property unit type held as character codes 'A' or 'B'.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoUnitàImmobiliare_CS_2025
    {
        UnitàAbitativa = 65, // 'A'.
        UnitàNonAbitativa = 66, // 'B'.
    }
}
