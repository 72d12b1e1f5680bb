/*
 * Trailer record base whose only configured field is the one-character record type at position 1.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Struttura
{
    public abstract class CRecordADE_Coda : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();

        public CRecordADE_Coda()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        }
    }
}
