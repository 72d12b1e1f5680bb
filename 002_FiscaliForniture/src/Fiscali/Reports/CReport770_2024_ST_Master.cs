/*
 * Links a master ID to a 770 2024 header ID and carries no record data; the constructor only
 * stores both.
 */
using Fiscali.Forniture.Modello770.Anno2024;
using StruttureTracciati.Campi;

namespace Fiscali.Reports
{
    public class CReport770_2024_ST_Master
    {
        public int ID { get; set; }
        public int IDIntestazione { get; set; }

        public CReport770_2024_ST_Master(int pID, int pIDIntestazione)
        {
            ID = pID;
            IDIntestazione = pIDIntestazione;
        }

    }
}
