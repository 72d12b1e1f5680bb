/*
 * Holds one C770_2024_SX record for the ST report with three integer keys: a progressive number,
 * the ID of the header it belongs to and a detail ID. The constructor only stores its arguments.
 */
using Fiscali.Forniture.Modello770.Anno2024;
using StruttureTracciati.Campi;

namespace Fiscali.Reports
{
    public class CReport770_2024_ST
    {
        public int Progressivo { get; set; }
        public int IDIntestazione { get; set; }
        public int IDDettaglio { get; set; }
        public C770_2024_SX DatoST { get; set; }

        public CReport770_2024_ST(int pProgressivo, int pIDIntestazione, int pIDDettaglio, C770_2024_SX pDatoST)
        {
            Progressivo = pProgressivo;
            IDIntestazione = pIDIntestazione;
            IDDettaglio = pIDDettaglio;
            DatoST = pDatoST;
        }
    }
}
