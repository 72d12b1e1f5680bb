/*
 * A CS 2025 header report row built from the A and B records. It keeps both records under an ID
 * and stores five description strings: two from A (supplier type, transmission commitment) and
 * three from B (communication type, subject type, minimum-condominium flag).
 */
using Fiscali.Forniture.CS.Anno2025;
using Microsoft.VisualBasic;

namespace Fiscali.Reports
{
    public class CReportCS_2025_Intestazione   
    {
        public int ID { get; set; }
        public CCS_2025_A RecordA { get; set; }
        public CCS_2025_B RecordB { get; set; }
        public string DescrizioneTipoFornitore { get; set; }
        public string DescrizioneImpegnoTrasmissione { get; set; }
        public string DescrizioneTipoComunicazione { get; set; }
        public string DescrizioneTipologiaSoggettoObbligato { get; set; }
        public string DescrizioneTipoCondominio { get; set; }

        public CReportCS_2025_Intestazione(int pID, CCS_2025_A pRecordA, CCS_2025_B pRecordB)
        {
            ID = pID;
            RecordA = pRecordA;
            RecordB = pRecordB;
            // The strings are taken once from each field's Valore, so later edits to RecordA or
            // RecordB leave them unchanged. A null record throws here.
            DescrizioneTipoFornitore = RecordA.TipoFornitore.Valore.ToString();
            DescrizioneImpegnoTrasmissione = RecordA.ImpegnoTrasmissione.Valore.ToString();
            DescrizioneTipoComunicazione = RecordB.TipoComunicazione.Valore.ToString();
            DescrizioneTipologiaSoggettoObbligato = RecordB.TipologiaSoggetto.Valore.ToString();
            DescrizioneTipoCondominio = RecordB.FlagCondominioMinimo.Valore.ToString();
        }
    }
}
