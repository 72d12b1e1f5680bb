/*
 * Marks currency properties and keeps the base validation, which reports OK.
 */
using Common.Presentazione;

namespace Common.Entità.Attributi.TipiCampi
{
    public class ValutaAttribute : TipoCampoAttribute
    {
    }
}
