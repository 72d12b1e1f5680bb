using StruttureTracciati.Classi;

namespace Fiscali.Forniture.RPF.DatiInput
{
    /// <summary>
    /// Gestisce i dati di input per la fornitura delle RPF, differenziandoli in base all'anno.
    /// </summary>
    public class CDatiInputRPF : CDatiInputBase
    {
        #region Properties fornitura RPF
        /// <summary>
        /// Starts empty, never null.
        /// </summary>
        public List<CContribuenteRPF> Contribuenti { get; set; } = new List<CContribuenteRPF>();
        #endregion
    }
}
