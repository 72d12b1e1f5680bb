/*
 * Condominium type; Normale is 0, so it is the default value.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoCondominio_CS_2025
    {
        Normale = 0,
        Minimo = 1,
    }
}
