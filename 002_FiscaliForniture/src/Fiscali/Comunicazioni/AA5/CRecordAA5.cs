/*
 * AA5 records end with "F" followed by the base CRecord terminator.
 */
using StruttureTracciati;

namespace Fiscali.Comunicazioni.AA5
{
    public abstract class CRecordAA5 : CRecord
    {
        public override string GetTerminatoreRecord()
        {
            return "F" + base.GetTerminatoreRecord();
        }
    }
}
