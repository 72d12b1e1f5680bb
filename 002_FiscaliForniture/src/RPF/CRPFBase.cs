using Fiscali.Forniture.Struttura;
using StruttureTracciati;

namespace Fiscali.Forniture.RPF
{
    /// <summary>
    /// Classe base per la gestione delle RPF (Ristrutturazioni e bonus energetici)
    /// </summary>
    public abstract class CRPFBase : CFornituraADE
    {
        #region Funzioni virtuali di base
        /// <summary>
        /// Every RPF filing, whatever its year, reports the same RPF filing type.
        /// </summary>
        public override TipoFornituraADE GetTipoFornitura() => TipoFornituraADE.RPF;
        #endregion
    }
}
