using StruttureTracciati.Campi;

namespace StruttureTracciati.Campi
{
    /// <summary>
    /// The next position is one step ahead regardless of how many fields the group has.
    /// </summary>
    public abstract class CGruppoCampiNonPosizionali : CGruppoCampi
    {
        protected CGruppoCampiNonPosizionali() : base() { }
        /// <summary>
        /// Restituisce il valore distintivo per un gruppo di campi. Usato nel costruttore di ogni gruppo che eredita da questa classe astratta
        /// </summary>
        /// <returns></returns>
        public abstract String GetIdentificativo();
        public abstract Int32 GetLunghezzaStandardCampo();
        public override int GetProgressivoSuccessivo(int pValoreAttuale)
        {
            return pValoreAttuale + 1;
        }
        /// <summary>
        /// A group is importable only when it holds at least one meaningful value.
        /// </summary>
        public override Boolean PuòEssereImportato()
        {
            return ContieneValoriSignificativi();
        }
    }
}
