/*
 * Trailer record Z: sets type letter Z and lays out six record counters, for B, C, D, G, H and L,
 * after a filler, with a final filler reaching column 1897.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using System.Security.Principal;

namespace Fiscali.Forniture.CU.Anno2025
{
    public class CCU_2025_Z : CRecordADE_Coda
    {
        public CCampoStringa Filler { get; set; } = new();
        public CCampoIntero NumeroRecordB { get; set; } = new();
        public CCampoIntero NumeroRecordC { get; set; } = new();
        public CCampoIntero NumeroRecordD { get; set; } = new();
        public CCampoIntero NumeroRecordG { get; set; } = new();
        public CCampoIntero NumeroRecordH { get; set; } = new();
        public CCampoIntero NumeroRecordL { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();

        public CCU_2025_Z()
        {
            TipoRecord.Valore = "Z";
            // Covers columns 2–15.
            ConfiguraCampoPosizionale(Filler, 2, 14);
            // Each counter is a 9-column integer, placed back to back at 16, 25, 34, 43, 52 and
            // 61.
            ConfiguraCampoPosizionale(NumeroRecordB, 16, 9);
            ConfiguraCampoPosizionale(NumeroRecordC, 25, 9);
            ConfiguraCampoPosizionale(NumeroRecordD, 34, 9);
            ConfiguraCampoPosizionale(NumeroRecordG, 43, 9);
            ConfiguraCampoPosizionale(NumeroRecordH, 52, 9);
            ConfiguraCampoPosizionale(NumeroRecordL, 61, 9);
            // 70+1828−1=1897, the shared record length.
            ConfiguraCampoPosizionale(Filler1, 70, 1828);
        }
    }
}
