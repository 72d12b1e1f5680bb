/*
 * Closing AA5 record: a fixed "Z" in column 1, then a 3499-wide filler reaching column 3500.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Comunicazioni.AA5
{
    public class CAA5_2025_Z : CRecordAA5
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa Filler { get; set; } = new CCampoStringa();

        public CAA5_2025_Z()
        {
            TipoRecord.Valore = "Z";
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            ConfiguraCampoPosizionale(Filler, 2, 3499);
        }
    }
}
