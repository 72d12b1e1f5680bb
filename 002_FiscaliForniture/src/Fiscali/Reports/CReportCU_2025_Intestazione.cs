/*
 * A CU 2025 header report row that pairs the B and D records under one ID, which detail rows
 * reference through IDIntestazione. Nothing is derived from the records.
 */
using Fiscali.Forniture.CU.Anno2025;
using static System.Net.Mime.MediaTypeNames;

namespace Fiscali.Reports
{
    public class CReportCU_2025_Intestazione  
    {
        public int ID { get; set; }
        public CCU_2025_B RecordB { get; set; }
        public CCU_2025_D RecordD { get; set; }

        public CReportCU_2025_Intestazione(int pID, CCU_2025_B pRecordB, CCU_2025_D pRecordD)
        {
            ID = pID;
            RecordB = pRecordB;
            RecordD = pRecordD;
        }
    }
}
