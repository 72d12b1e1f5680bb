namespace Fiscali.Forniture.CS.Anno2025
{
    /// <summary>
    /// Character codes of ' ', 'T' and 'F'; they are not in ascending order.
    /// </summary>
    public enum eTipoImmobile_CS_2025
    {
        NonPresente = 32, // ' '.
        Terreno = 84, // 'T'.
        Fabbricato = 70, // 'F'.
    }
}
