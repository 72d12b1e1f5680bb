/*
 * Cadastral data for a property unit in two forms: one with the cadastral identifiers and one for
 * when they are not yet available and a filed request is given instead. Both keep a back-reference
 * to the unit. Each Valida adds one Warning per missing required value. The checks are
 * independent, so several warnings can pile up in a single result.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;
using System;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public abstract class CDatiInputCS_2026_DatiCatastaliBase : CDatiInputBase
    {
        /// <summary>
        /// Set by the constructor of each subclass; the unit also holds this object in its
        /// DatiCatastali, which must be assigned separately.
        /// </summary>
        internal CDatiInputCS_2026_UnitàImmobiliare UnitàImmobiliare { get; set; }
        public CDatiInputCS_2026_DatiCatastaliBase(CDatiInputCS_2026_UnitàImmobiliare pUnitàImmobiliare)
        {
            UnitàImmobiliare = pUnitàImmobiliare;
        }

    }

    public sealed class CDatiInputCS_2026_DatiCatastaliPresenti : CDatiInputCS_2026_DatiCatastaliBase
    {
        /// <summary>
        /// Defaults to NonPresente, and Valida does not check it, so an object left unassigned
        /// passes validation with that value.
        /// </summary>
        public eTipoImmobile_CS_2026 TipoImmobile { get; set; } = eTipoImmobile_CS_2026.NonPresente;
        public string ComuneCatastale { get; set; }
        public string Foglio { get; set; }
        public string Particella { get; set; }
        public string EstensioneParticella { get; set; }
        public string Subalterno { get; set; }

        public CDatiInputCS_2026_DatiCatastaliPresenti(CDatiInputCS_2026_UnitàImmobiliare pUnitàImmobiliare) : base(pUnitàImmobiliare) { }

        public override CEsitoBase Valida()
        {
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");

            // Validazioni di base
            if (string.IsNullOrEmpty(ComuneCatastale)) Esito.AggiungiEsito(EsitoOperazione.Warning, "ComuneCatastale mancante: è dato obbligatorio.");
            // EstensioneParticella is not required; only the comune, foglio, particella and
            // subalterno are checked for null or empty.
            if (string.IsNullOrEmpty(Foglio)) Esito.AggiungiEsito(EsitoOperazione.Warning, "Foglio mancante: è dato obbligatorio.");
            if (string.IsNullOrEmpty(Particella)) Esito.AggiungiEsito(EsitoOperazione.Warning, "Particella mancante: è dato obbligatorio.");
            if (string.IsNullOrEmpty(Subalterno)) Esito.AggiungiEsito(EsitoOperazione.Warning, "Subalterno mancante: è dato obbligatorio.");

            return Esito;
        }
    }

    public sealed class CDatiInputCS_2026_DatiCatastaliNonDisponibili : CDatiInputCS_2026_DatiCatastaliBase
    {
        /// <summary>
        /// An unassigned DateOnly equals DateOnly.MinValue, so that value is what marks the date as
        /// missing in Valida.
        /// </summary>
        public DateOnly DataDomanda {  get; set; }
        public string NumeroDomanda { get; set; }
        public string Provincia { get; set; }
        public int CodiceUnitàImmobiliare { get; set; }

        public CDatiInputCS_2026_DatiCatastaliNonDisponibili(CDatiInputCS_2026_UnitàImmobiliare pUnitàImmobiliare) : base(pUnitàImmobiliare) { }

        public override CEsitoBase Valida()
        {
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");

            // Validazioni di base
            if (DataDomanda == DateOnly.MinValue) Esito.AggiungiEsito(EsitoOperazione.Warning, "DataDomanda mancante: è dato obbligatorio.");
            if (string.IsNullOrEmpty(NumeroDomanda)) Esito.AggiungiEsito(EsitoOperazione.Warning, "NumeroDomanda mancante: è dato obbligatorio.");
            if (string.IsNullOrEmpty(Provincia)) Esito.AggiungiEsito(EsitoOperazione.Warning, "Provincia mancante: è dato obbligatorio.");
            // Zero, the int default, and negative values both count as missing; only a positive
            // code passes.
            if (CodiceUnitàImmobiliare <= 0) Esito.AggiungiEsito(EsitoOperazione.Warning, "CodiceUnitàImmobiliare mancante: è dato obbligatorio.");

            return Esito;
        }
    }
}
