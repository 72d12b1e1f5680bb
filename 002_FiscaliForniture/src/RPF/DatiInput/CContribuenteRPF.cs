namespace Fiscali.Forniture.RPF.DatiInput
{
    /// <summary>
    /// Oggetto per la raccolta dei dati di un contribuente per la generazione dell'RPF in base ai dati ricevuti.
    /// </summary>
    public class CContribuenteRPF
    {
        #region Properties contribuente RPF
        /// <summary>
        /// Tax code of the taxpayer.
        /// </summary>
        public string CodiceFiscale { get; set; }
        /// <summary>
        /// Starts empty, never null.
        /// </summary>
        public List<CCondominioRpf> Condomini { get; set; } = new List<CCondominioRpf>();
        #endregion
    }
}
