namespace Fiscali.Forniture.F24
{
    /// <summary>
    /// Common base for every F24 file, which ties it to the F24 supply type.
    /// </summary>
    public abstract class CF24Base : CFornituraADE
    {
        public override TipoFornituraADE GetTipoFornitura() =>  TipoFornituraADE.F24;

        /// <summary>
        /// Contribuente e intermediario condividono il codice fornitura: li distingue il tipo
        /// fornitore della testa (posizioni 21-22).
        /// </summary>
        protected static bool IsTestaIntermediario(string pTesta) => pTesta.Length >= 22 && pTesta.Substring(20, 2) == ((int)FornituraADE_TipoFornitore.Intermediario).ToString("D2");
    }
}
