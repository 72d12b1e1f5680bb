using System.Collections.Immutable;

namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Tipologia dell&apos;unità immobiliare oggetto di intervento nel condominio
    /// </summary>
    public enum eTipoUnitàImmobiliare_CS_2026
    {
        /// <summary>
        /// Unità abitativa
        /// </summary>
        UnitàAbitativa = (int)'A',
        /// <summary>
        /// Unità non Abitativa
        /// </summary>
        UnitàNonAbitativa = (int)'B'
    }
}
