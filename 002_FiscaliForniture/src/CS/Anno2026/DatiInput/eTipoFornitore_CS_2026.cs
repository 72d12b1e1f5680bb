using System.Collections.Immutable;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    /// <summary>
    /// Indica il tipo di fornitore dei dati di ritorno a seguito di creazione di una fornitura (tracciato C)
    /// </summary>
    public enum eTipoFornitore_CS_2026
    {
        /// <summary>
        /// Soggetto che ripresenta la o le comunicazioni di competenza (tracciato F1)
        /// </summary>
        SoggettoCheInviaLaPropriaDichiarazione = 0,
        /// <summary>
        /// Intermediario che ripresenta per conto dei condomini la comunicazione da quest&apos;ultimi inviata (tracciato F2)
        /// </summary>
        Intermediario = 1
    }
}
