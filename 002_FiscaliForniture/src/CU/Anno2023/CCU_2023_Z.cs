/*
 * Lays out the 2023 CU Z tail record. It holds six 9-digit counters for the B, C, D, G, H and L
 * records, placed back to back from position 16 to 69, and a filler that runs on to position 1897.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CU.Anno2023;

public class CCU_2023_Z : CRecordADE_Coda {
    public CCampoStringa Filler { get; set; } = new();
    public CCampoIntero NumeroRecordB { get; set; } = new();
    public CCampoIntero NumeroRecordC { get; set; } = new();
    public CCampoIntero NumeroRecordD { get; set; } = new();
    public CCampoIntero NumeroRecordG { get; set; } = new();
    public CCampoIntero NumeroRecordH { get; set; } = new();
    public CCampoIntero NumeroRecordL { get; set; } = new();
    public CCampoStringa Filler1 { get; set; } = new();
    
    public CCU_2023_Z() {
        // TipoRecord is inherited from the base class, and only its value is set here.
        TipoRecord.Valore = "Z";
        ConfiguraCampoPosizionale(Filler, 2, 14);
        ConfiguraCampoPosizionale(NumeroRecordB, 16, 9);
        ConfiguraCampoPosizionale(NumeroRecordC, 25, 9);
        ConfiguraCampoPosizionale(NumeroRecordD, 34, 9);
        ConfiguraCampoPosizionale(NumeroRecordG, 43, 9);
        ConfiguraCampoPosizionale(NumeroRecordH, 52, 9);
        ConfiguraCampoPosizionale(NumeroRecordL, 61, 9);
        // 70 plus 1828 minus 1 gives 1897, the last character of the record.
        ConfiguraCampoPosizionale(Filler1, 70, 1828);
    }
}
