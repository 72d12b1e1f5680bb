namespace Fiscali.Forniture
{
    /// <summary>
    /// Kinds of supply that can be selected; members have implicit values from 0 in declaration
    /// order.
    /// </summary>
    public enum TipoFornituraADE
    {
        /// <summary>
        /// Certificazioni Uniche.
        /// </summary>
        CU,
        /// <summary>
        /// Modello770.
        /// </summary>
        Mod770,
        /// <summary>
        /// Comunicazione Condomini Superbonus.
        /// </summary>
        CS,
        /// <summary>
        /// Codici Tributo.
        /// </summary>
        F24,
        /// <summary>
        /// Appending keeps earlier values stable, while inserting a member before it would shift
        /// them.
        /// </summary>
        RPF
    }
}
