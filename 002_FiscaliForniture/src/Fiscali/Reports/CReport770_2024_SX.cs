/*
 * One SX report row: the SX quadro record, the tax code of the declaring subject as a separate
 * string, the row's own ID and the ID of the header it belongs to, all set by the constructor.
 */
using Fiscali.Forniture.CS.Anno2025;
using Fiscali.Forniture.Modello770.Anno2024;
using StruttureTracciati.Campi;

namespace Fiscali.Reports
{
    public class CReport770_2024_SX
    {
        public int ID { get; set; }
        public int IDIntestazione { get; set; }
        public string CFSoggettoDichiarante { get; set; }
        public C770_2024_SX QuadroSX { get; set; }

        public CReport770_2024_SX(int pID, int pIDIntestazione, string pCFSoggettoDichiarante, C770_2024_SX pQuadroSX)
        {
            ID = pID;
            IDIntestazione = pIDIntestazione;
            CFSoggettoDichiarante = pCFSoggettoDichiarante;
            QuadroSX = pQuadroSX;
        }
    }
}
