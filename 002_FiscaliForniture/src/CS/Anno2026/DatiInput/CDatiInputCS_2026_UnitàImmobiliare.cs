/*
 * Describes one property unit of an intervention, with its cadastral data and the people who share
 * its expense. Valida checks the cadastral data and then each of those people.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;
using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public sealed class CDatiInputCS_2026_UnitàImmobiliare : CDatiInputBase
    {
        public eTipoUnitàImmobiliare_CS_2026 TipoUnitàImmobiliare { get; set; }
        /// <summary>
        /// Not checked by Valida; any value, including zero or negative, is accepted.
        /// </summary>
        public int NumeroPertinenze { get; set; }
        public CDatiInputCS_2026_DatiCatastaliBase DatiCatastali { get; set; }
        public CDatiInputCS_2026_UnitàImmobiliare()
        {
        }
        /// <summary>
        /// DatiCatastali must be set because it is validated unconditionally, followed by the
        /// paying persons.
        /// </summary>
        public override CEsitoBase Valida()
        {
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");

            Esito.AggiungiEsito(DatiCatastali.Valida());
            foreach (CDatiInputCS_2026_SoggettoSpesa lSoggettoSpesa in SoggettiSpesa)
                Esito.AggiungiEsito(lSoggettoSpesa.Valida());

            return Esito;
        }
        /// <summary>
        /// Starts empty, so a unit with no paying persons validates only its cadastral data. A
        /// SoggettoSpesa gets this unit in its constructor, but it is added here by a separate
        /// call.
        /// </summary>
        public List<CDatiInputCS_2026_SoggettoSpesa> SoggettiSpesa { get; set; } = new List<CDatiInputCS_2026_SoggettoSpesa>();
    }
}
