/*
 * Layout of record H: a positional header in columns 1 to 89, a trailing filler at 1890 to 1897,
 * and a LavoroAutonomo group that is not registered positionally here. The type letter is set to
 * "H" after its one-column field is configured.
 */
using Common;
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using System.Security.Principal;

namespace Fiscali.Forniture.CU.Anno2025
{
    public class CCU_2025_H : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoStringa CFSostitutoImposta { get; set; } = new();
        public CCampoIntero ProgressivoModulo { get; set; } = new();
        public CCampoStringa CFPercipiente { get; set; } = new();
        public CCampoIntero ProgressivoCertificazione { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();
        public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();
        public CModelloCU_2025_H_LavoroAutonomo LavoroAutonomo { get; set; } = new();
        public CCampoStringa Filler2 { get; set; } = new();

        public CCU_2025_H()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "H";
            ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(CFPercipiente, 26, 16);
            ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);
            // A blank span at 47–63, the columns where CCU_2023_D holds IdentificativoInvio.
            ConfiguraCampoPosizionale(Filler, 47, 17);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 64, 6);
            ConfiguraCampoPosizionale(Filler1, 70, 20);
            // Ends at 1897, matching the other record layouts; columns 90–1889 carry no positional
            // field.
            ConfiguraCampoPosizionale(Filler2, 1890, 8);
        }
    }
}
