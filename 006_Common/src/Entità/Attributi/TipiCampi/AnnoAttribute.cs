/*
 * Marks year properties and keeps TipoCampoAttribute's default validation, which reports OK.
 */
using Common.Istanza;

namespace Common.Entità.Attributi.TipiCampi
{
    public class AnnoAttribute : TipoCampoAttribute
    {
    }
}
