/*
 * A CS 2025 detail report row that keeps the C record with its header ID and turns nine of the
 * record's coded fields into strings for display. Each Descrizione property is the ToString of the
 * matching field's Valore, computed in the constructor.
 */
using Fiscali.Forniture.CS.Anno2025;

namespace Fiscali.Reports
{
    public class CReportCS_2025_Dettaglio   
    {
        public int IDIntestazione { get; set; }
        public CCS_2025_C RecordC { get; set; }
        public string DescrizioneTipoIntervento { get; set; }
        public string DescrizioneSuperbonus { get; set; }
        public string DescrizioneProsecuzioneIntervento { get; set; }
        public string DescrizioneFlagUnitàImmobiliare { get; set; }
        public string DescrizioneTipoImmobile { get; set; }
        public string DescrizioneSituazioneParticolare { get; set; }
        public string DescrizioneTipoSoggettoSpesa { get; set; }
        public string DescrizioneFlagPagamento { get; set; }
        public string DescrizioneFlagCredito { get; set; }

        public CReportCS_2025_Dettaglio(int pIDIntestazione, CCS_2025_C pRecordC)
        {
            IDIntestazione = pIDIntestazione;
            RecordC = pRecordC;
            // The strings are computed once, so later edits to RecordC do not change them. A null
            // RecordC throws a NullReferenceException here, before any description is set.
            DescrizioneTipoIntervento = RecordC.TipoIntervento.Valore.ToString();
            DescrizioneSuperbonus = RecordC.SuperBonus.Valore.ToString();
            DescrizioneProsecuzioneIntervento = RecordC.FlagProsecuzioneIntervento.Valore.ToString();
            DescrizioneFlagUnitàImmobiliare = RecordC.FlagUnitàImmobiliare.Valore.ToString();
            DescrizioneTipoImmobile = RecordC.TipoImmobile.Valore.ToString();
            DescrizioneSituazioneParticolare = RecordC.SituazioniParticolari.Valore.ToString();
            DescrizioneTipoSoggettoSpesa = RecordC.TipoSoggettoSpesa.Valore.ToString();
            DescrizioneFlagPagamento = RecordC.FlagPagamento.Valore.ToString(); 
            DescrizioneFlagCredito = RecordC.FlagCredito.Valore.ToString();
        }
    }
}
