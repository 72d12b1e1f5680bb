/*
 * 2026 communication kind 0 to 2; zero default is Ordinaria.
 */
namespace Fiscali.Forniture.CS.Anno2026
{
    public enum eTipoComunicazione_CS_2026
    {
        Ordinaria = 0,
        Sostitutiva = 1,
        Annullamento = 2,
    }
}
