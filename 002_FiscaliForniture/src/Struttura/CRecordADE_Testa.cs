/*
 * Header record base with fixed-position fields laid out back to back: record type at 1 (1
 * character), filler 2–15, supply code 16–20, supplier type 21–22 and supplier tax code 23–38. The
 * supply code position matches Substring(15, 5) in CreaFornituraDaFile.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Struttura
{
    public abstract class CRecordADE_Testa : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceFornitura { get; set; } = new CCampoStringa();
        public CCampoIntero TipoFornitore { get; set; } = new CCampoIntero();
        public CCampoStringa CodiceFiscaleFornitore { get; set; } = new CCampoStringa();

        public CRecordADE_Testa()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            ConfiguraCampoPosizionale(Filler, 2, 14);
            ConfiguraCampoPosizionale(CodiceFornitura, 16, 5);
            ConfiguraCampoPosizionale(TipoFornitore, 21, 2);
            ConfiguraCampoPosizionale(CodiceFiscaleFornitore, 23, 16);
        }
    }
}
