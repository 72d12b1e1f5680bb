using System.Collections.Immutable;

namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Tipo di soggetto che ha sostenuto le spese
    /// </summary>
    public enum eTipoSoggettoSpesa_CS_2026
    {
        /// <summary>
        /// Non definibile
        /// </summary>
        NonDefinibile = (int)' ',
        /// <summary>
        /// Proprietario dell&apos;unità immobiliare oggetto d&apos;intervento
        /// </summary>
        Proprietario = (int)'0',
        /// <summary>
        /// Titolare di un diritto reale sull&apos;unità immobiliare oggetto dell&apos;intervento (diverso dalla proprietà)
        /// </summary>
        TitolareDirittoReale = (int)'1',
        /// <summary>
        /// Titolare di un diritto personale di godimento su unità immobiliare oggetto dell&apos;intervento
        /// </summary>
        TitolareDirittoPersonale = (int)'2',
        /// <summary>
        /// Altro
        /// </summary>
        Altro = (int)'3'
    }
}
