/*
 * Payment flag for 2026, held as character codes of space, '0' or '1'.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eFlagPagamento_CS_2026
    {
        NonDefinibile = 32, // ' '.
        ImportoNonInteramenteCorrisposto = 48, // '0'.
        ImportoInteramenteCorrisposto = 49, // '1'.
    }
}
