namespace Fiscali.Forniture.CU
{
    /// <summary>
    /// Classe base dalla quale devono ereditare tutte le versioni di CU
    /// </summary>
    public abstract class CCUBase : CFornituraADE
    {
        #region Metodi
        /// <summary>
        /// Restituisce il tipo di fornitura.
        /// </summary>
        public override TipoFornituraADE GetTipoFornitura() => TipoFornituraADE.CU;

        #endregion
    }
}
