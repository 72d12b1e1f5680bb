/*
 * A CU 2025 detail report row: one H record plus the ID of the header row it belongs to, stored as
 * given.
 */
using Fiscali.Forniture.CU.Anno2025;

namespace Fiscali.Reports
{
    public class CReportCU_2025_Dettaglio   
    {
        public int IDIntestazione { get; set; }
        public CCU_2025_H RecordH { get; set; }

        public CReportCU_2025_Dettaglio(int pIDIntestazione, CCU_2025_H pRecordH)
        {
            IDIntestazione = pIDIntestazione;
            RecordH = pRecordH;
        }
    }
}
