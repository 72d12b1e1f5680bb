/*
 * Payment flag held as character codes of space, '0' or '1'.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eFlagPagamento_CS_2025
    {
        NonDefinibile = 32, // ' '.
        ImportoNonInteramenteCorrisposto = 48, // '0'.
        ImportoInteramenteCorrisposto = 49, // '1'.
    }
}
