/*
 * ADE records end with "A" placed before the base terminator, and their non-positional fields
 * default to 16 characters.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Struttura
{
    public abstract class CRecordADE : CRecord
    {
        public override string GetTerminatoreRecord() => "A" + base.GetTerminatoreRecord();

        public virtual int GetLunghezzaStandardCampoNonPosizionale() => 16;
    }
}
