/*
 * Obliged subject type held as character codes 'A' and 'B'.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoSoggettoObbligato_CS_2025
    {
        Amministratore = 65, // 'A'.
        CondominoIncaricato = 66, // 'B'.
    }
}
