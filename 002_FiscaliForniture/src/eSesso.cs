/*
 * Sex codes stored as character codes: space, 'M' or 'F'.
 */
namespace Fiscali.Forniture
{
    public enum eSesso
    {
        ND = 32, // ' '.
        Maschile = 77, // 'M'.
        Femminile = 70, // 'F'.
    }
}
