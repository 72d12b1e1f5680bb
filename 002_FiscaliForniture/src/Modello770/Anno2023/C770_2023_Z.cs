/*
 * Lays out the closing "Z" record of the 2023 770 supply. The inherited TipoRecord takes the value
 * "Z", and the remaining positions hold filler and five record counters.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_Z : CRecordADE_Coda
    {
        public CCampoStringa Filler2 { get; set; } = new();
        public CCampoIntero NumeroRecordB { get; set; } = new();
        public CCampoIntero NumeroRecordD { get; set; } = new();
        public CCampoIntero NumeroRecordE { get; set; } = new();
        public CCampoIntero NumeroRecordI { get; set; } = new();
        public CCampoIntero NumeroRecordJ { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();

        public C770_2023_Z()
        {
            TipoRecord.Valore = "Z";
            ConfiguraCampoPosizionale(Filler2, 2, 14);
            ConfiguraCampoPosizionale(NumeroRecordB, 16, 9);
            ConfiguraCampoPosizionale(NumeroRecordD, 25, 9);
            ConfiguraCampoPosizionale(NumeroRecordE, 34, 9);
            ConfiguraCampoPosizionale(NumeroRecordI, 43, 9);
            ConfiguraCampoPosizionale(NumeroRecordJ, 52, 9);
            ConfiguraCampoPosizionale(Filler, 61, 1837);
        }
    }
}
