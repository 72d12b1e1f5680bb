/*
 * Describes the layout of the A record of the AA5 file. Every span is contiguous, from column 1 to
 * column 3500.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Comunicazioni.AA5
{
    public class CAA5_2025_A : CRecordAA5
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoIntero Filler { get; set; } = new();
        public CCampoData DataPreparazioneFile { get; set; } = new();
        public CCampoStringa CodiceFornitura { get; set; } = new();
        public CCampoIntero Filler1 { get; set; } = new();
        public CCampoStringa CFIntermediario { get; set; } = new();
        public CCampoStringa Filler2 { get; set; } = new();
        public CCampoStringa SpazioRiservato { get; set; } = new();
        public CCampoStringa Filler3 { get; set; } = new();



        public CAA5_2025_A()
        {
            TipoRecord.Valore = "A";

            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // Filler and Filler1 are integer fields, unlike the string fillers further on.
            ConfiguraCampoPosizionale(Filler, 2, 6);
            ConfiguraCampoPosizionale(DataPreparazioneFile, 8, 8);
            // CodiceFornitura is five columns wide, the length of the string that
            // CAA5_2025.GetCodiceFornitura returns.
            ConfiguraCampoPosizionale(CodiceFornitura, 16, 5);
            ConfiguraCampoPosizionale(Filler1, 21, 2);
            ConfiguraCampoPosizionale(CFIntermediario, 23, 16);
            ConfiguraCampoPosizionale(Filler2, 39, 1659);
            // SpazioRiservato takes columns 1698 to 1897, between two fillers. Filler3 then runs
            // to column 3500 (1898 + 1603 - 1).
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
            ConfiguraCampoPosizionale(Filler3, 1898, 1603);
        }
    }
}
