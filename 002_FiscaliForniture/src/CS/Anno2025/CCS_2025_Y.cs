/*
 * Describes the fixed-width Y record that a B record holds as RecordY: "Y" in column 1, a
 * nine-column NumeroRecordC in columns 2 to 10, and filler through column 1897.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025_Y : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoIntero NumeroRecordC { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();



        public CCS_2025_Y()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "Y";
            ConfiguraCampoPosizionale(NumeroRecordC, 2, 9);
            ConfiguraCampoPosizionale(Filler, 11, 1887);
        }
    }
}
