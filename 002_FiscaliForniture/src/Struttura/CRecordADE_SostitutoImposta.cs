/*
 * Field-less base for the records that GetCondominiDaFornitura turns into condominium data.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Struttura
{
    public abstract class CRecordADE_SostitutoImposta : CRecordADE
    {
        protected CRecordADE_SostitutoImposta()
        {
        }
    }
}
