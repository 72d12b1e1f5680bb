/*
 * Describes the Z record. It sets the inherited TipoRecord to "Z" and fills columns 2 to 1897,
 * leaving column 1 for the type.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025_Z : CRecordADE_Coda
    {
        public CCampoStringa Filler { get; set; } = new();



        public CCS_2025_Z()
        {
            TipoRecord.Valore = "Z";
            ConfiguraCampoPosizionale(Filler, 2, 1896);
        }
    }
}
