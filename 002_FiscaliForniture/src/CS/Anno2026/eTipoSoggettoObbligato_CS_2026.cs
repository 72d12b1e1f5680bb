using System.Collections.Immutable;

namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Contiene l&apos;indicazione circa il soggetto obbligato alla comunicazione, ovvero l&apos;amministratore del condominio o il singolo condomino incaricato dall&apos;Amministratore
    /// </summary>
    public enum eTipoSoggettoObbligato_CS_2026
    {
        /// <summary>
        /// Amministratore
        /// </summary>
        Amministratore = (int)'A',

        /// <summary>
        /// Condomino Incaricato
        /// </summary>
        CondominoIncaricato = (int)'B'
    }
}
