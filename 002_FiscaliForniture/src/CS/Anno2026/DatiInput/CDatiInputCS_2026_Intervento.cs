/*
 * Holds one intervention on a condominium: its kind, its amounts and the property units it
 * touches. Validating it means validating each unit in turn.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;
using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public sealed class CDatiInputCS_2026_Intervento : CDatiInputBase
    {
        internal CDatiInputCS_2026_Condominio Condominio { get; set; }
        public int Progressivo { get; set; }
        public eTipoIntervento_CS_2026 Tipo { get; set; }
        public eSuperbonus_CS_2026 SuperBonus { get; set; }
        public int ProgressivoEdificio { get; set; }
        public eProsecuzioneIntervento_CS_2026 FlagProsecuzioneIntervento { get; set; }
        public int ImportoBonifico { get; set; }
        public int ImportoAltreModalità { get; set; }
        /// <summary>
        /// Starts empty, so a new intervention validates with no units; the parent condominium, not
        /// this class, is where at least one intervention is required.
        /// </summary>
        public List<CDatiInputCS_2026_UnitàImmobiliare> UnitàImmobiliari { get; set; } = new List<CDatiInputCS_2026_UnitàImmobiliare>();


        /// <summary>
        /// The work itself has no checks; it collects those of its units.
        /// </summary>
        public override CEsitoBase Valida()
        {
            // With no units, no result is added and the OK result created here is returned
            // unchanged.
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");
            foreach (CDatiInputCS_2026_UnitàImmobiliare lUnitàImmobiliare in UnitàImmobiliari)
                Esito.AggiungiEsito(lUnitàImmobiliare.Valida());

            return Esito;
        }
    }
}
