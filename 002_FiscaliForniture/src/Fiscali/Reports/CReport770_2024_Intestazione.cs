/*
 * Wraps a 770 2024 B record under an integer ID, which the ST, ST_Master and SX report rows
 * reference through IDIntestazione.
 */
using Fiscali.Forniture.Modello770.Anno2024;
using Fiscali.Ricevute;
using StruttureTracciati.Campi;

namespace Fiscali.Reports
{
    public class CReport770_2024_Intestazione   
    {
        public int ID { get; set; }
        public C770_2024_B RecordB { get; set; }

        public CReport770_2024_Intestazione(int pID, C770_2024_B pRecordB)
        {
            ID = pID;
            RecordB = pRecordB;
        }
    }
}
