/*
 * Communication kind numbered 0 to 2; the zero default is Ordinaria.
 */
namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoComunicazione_CS_2025
    {
        Ordinaria = 0,
        Sostitutiva = 1,
        Annullamento = 2,
    }
}
