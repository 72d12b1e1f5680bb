/*
 * Concrete record for CSV layouts, adding nothing to the base record.
 */
namespace StruttureTracciati.Struttura.CSV
{
    public class CRecordCSV : CRecord
    {
        public CRecordCSV() : base() { }
    }
}
