using StruttureTracciati.Classi;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Condominio base

    /// <summary>
    /// Classe base per gestire i dati di un Condominio
    /// </summary>
    public abstract class CDatiInput_CS_2026_DatiCondominioBase : CDatiInputBase
    {
        /// <summary>
        /// Back-reference to the owning condominium. It is internal, so only this assembly can
        /// change it.
        /// </summary>
        internal CDatiInputCS_2026_Condominio Condominio { get; set; }


        /// <summary>
        /// Codice Catastale da impostare in Record B
        /// </summary>
        public string CodiceCatastale { get; set; }

        /// <summary>
        /// Both values are stored exactly as given. No check is made here.
        /// </summary>
        public CDatiInput_CS_2026_DatiCondominioBase(CDatiInputCS_2026_Condominio pCondominio, string pCodiceCatastale)
        {
            Condominio = pCondominio;
            CodiceCatastale = pCodiceCatastale;
        }
    }

    #endregion
}
