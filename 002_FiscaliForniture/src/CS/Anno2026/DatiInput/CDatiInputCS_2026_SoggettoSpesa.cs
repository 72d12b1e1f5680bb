/*
 * Holds one person who bears part of a unit's expense. The constructor fills every flag left as
 * null with a fixed default. DefinisciSituazioneParticolare derives a code from 0 to 2 from the
 * owning unit's type and the credit setting. Valida checks only the tax code.
 */
using Common.Validatori;
using StruttureTracciati.Classi;
using Common.GestioneErrori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public sealed class CDatiInputCS_2026_SoggettoSpesa : CDatiInputBase
    {
        internal CDatiInputCS_2026_UnitàImmobiliare UnitàImmobiliare { get; set; }

        public CDatiInputCS_2026_SoggettoSpesa(CDatiInputCS_2026_UnitàImmobiliare pUnitàImmobiliare,
            eFlagPagamento_CS_2026? pFlagPagamento = null,
            eTipoSoggettoSpesa_CS_2026? pTipoSoggettoSpesa = null,
            eImpostazioneCredito_CS_2026? pImpostazioneCredito = null,
            eFlagAbitazionePrincipale_CS_2026? pFlagAbitazionePrincipale = null)
        {
            UnitàImmobiliare = pUnitàImmobiliare;
            // Each optional argument left null gets a default. For ImpostazioneCredito the default
            // is NonCedutoNonCorrisposto, which DefinisciSituazioneParticolare counts as not paid.
            FlagPagamento = pFlagPagamento ?? eFlagPagamento_CS_2026.NonDefinibile;
            TipoSoggettoSpesa = pTipoSoggettoSpesa ?? eTipoSoggettoSpesa_CS_2026.NonDefinibile;
            ImpostazioneCredito = pImpostazioneCredito ?? eImpostazioneCredito_CS_2026.NonCedutoNonCorrisposto;
            FlagAbitazionePrincipale = pFlagAbitazionePrincipale ?? eFlagAbitazionePrincipale_CS_2026.InformazioneNonDisponibile;
        }
        public string CodiceFiscale { get; set; }
        public int ImportoSpesaAttribuita { get; set; }
        public eFlagPagamento_CS_2026 FlagPagamento { get; set; }
        public eTipoSoggettoSpesa_CS_2026 TipoSoggettoSpesa { get; set; }
        public eImpostazioneCredito_CS_2026 ImpostazioneCredito { get; set; }
        public eFlagAbitazionePrincipale_CS_2026 FlagAbitazionePrincipale { get; set; }
        internal int DefinisciSituazioneParticolare()
        {
            // The unit type is checked first, so a residential unit always gives 0 whatever the
            // credit setting. For a non-residential unit, either of the two not-paid settings
            // gives 1 and any other gives 2. For example, a non-residential unit with
            // NonCedibileScontoNonApplicabile gives 1. UnitàImmobiliare must be non-null here.
            if (UnitàImmobiliare.TipoUnitàImmobiliare == eTipoUnitàImmobiliare_CS_2026.UnitàAbitativa)
                return 0;//Abitazione
            else if (ImpostazioneCredito == eImpostazioneCredito_CS_2026.NonCedibileScontoNonApplicabile
                  || ImpostazioneCredito == eImpostazioneCredito_CS_2026.NonCedutoNonCorrisposto)
                return 1;//Non Corrisposto. Sconto Non Corrisposto o non Applicabile
            else
                return 2;//Corrisposto.
        }

        public override CEsitoBase Valida()
        {
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");

            // Amounts and flags are not checked; only CodiceFiscale goes through the shared
            // validator.
            Esito.AggiungiEsito(CDatiInputADE.ValidaCodiceFiscale(CodiceFiscale));

            return Esito;
        }
    }
}
