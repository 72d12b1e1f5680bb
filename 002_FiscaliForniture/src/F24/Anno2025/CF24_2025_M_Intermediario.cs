using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using static StruttureTracciati.Campi.CCampo;
using static StruttureTracciati.CRecord;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Same layout as the taxpayer M record; a distinct type lets the intermediary file tell its M
    /// records apart by type.
    /// </summary>
    public class CF24_2025_M_Intermediario : CF24_2025_M_Contribuente
    {
    }
}
