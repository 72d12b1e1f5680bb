/*
 * Lays out the fields of the "A" record at fixed positions in the line, starting at position 39.
 */
using Common;
using Common.GestioneErrori;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025_A : Fiscali.Forniture.Struttura.CRecordADE_Testa
    {
        public CCampoStringa CodiceFiscaleSoggettoObbligato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceFiscaleIntermediario { get; set; } = new CCampoStringa();
        public CCampoEnumChar<eTipoImpegnoTrasmissioneCS_2025> ImpegnoTrasmissione { get; set; } = new CCampoEnumChar<eTipoImpegnoTrasmissioneCS_2025>();
        public CCampoStringa IndirizzoEmail { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();


        public CCS_2025_A()
            : base()
        {
            #region Posizionali
            TipoRecord.Valore = "A";
            // Each start equals the previous start plus its length (39+16=55, 55+97=152, …
            // 1698+200=1898), so the fields are contiguous with no gaps. The last field ends at
            // position 1897. Changing any length means shifting every start that follows it.
            ConfiguraCampoPosizionale(CodiceFiscaleSoggettoObbligato, 39, 16);
            ConfiguraCampoPosizionale(Filler1, 55, 97);
            ConfiguraCampoPosizionale(CodiceFiscaleIntermediario, 152, 16);
            ConfiguraCampoPosizionale(ImpegnoTrasmissione, 168, 1);
            ConfiguraCampoPosizionale(IndirizzoEmail, 169, 100);
            ConfiguraCampoPosizionale(Filler2, 269, 1429);
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
            #endregion
        }
    }
}
