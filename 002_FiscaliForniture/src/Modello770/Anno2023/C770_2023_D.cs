/*
 * Lays out a "D" record of the 2023 770 supply as fixed-width fields, plus two non-positional
 * groups, SX and ST, held as properties. This class is built on CRecordADE rather than the head or
 * tail bases, so it declares its own TipoRecord field at position 1 and sets its value to "D".
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_D : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoStringa CFSoggettoDichiarante { get; set; } = new();
        public CCampoIntero ProgressivoModulo { get; set; } = new();
        public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();
        public CCampoStringa SpazioDisposizioneUtente_IdentificazioneDichiarazione { get; set; } = new();
        public CCampoStringa IdentificativoProduttoreSoftware { get; set; } = new();
        public C770_2023_SX SX { get; set; } = new();
        public C770_2023_ST ST { get; set; } = new();

        public CCampoStringa Filler1 { get; set; } = new();


        /// <summary>
        /// Positional fields run back to back from 2 to 89 (the software identifier ends there,
        /// since 74 + 16 = 90). Positions 90 to 1889 get no positional field in this constructor,
        /// and Filler1 closes the record at 1890–1897. SX and ST are not configured here.
        /// </summary>
        public C770_2023_D()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1); TipoRecord.Valore= "D";
            ConfiguraCampoPosizionale(CFSoggettoDichiarante, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);
            ConfiguraCampoPosizionale(Filler, 29, 25);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);
            ConfiguraCampoPosizionale(IdentificativoProduttoreSoftware, 74, 16);
            ConfiguraCampoPosizionale(Filler1, 1890, 8);
        }
    }
}
