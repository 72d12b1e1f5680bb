namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Character codes of ' ', 'T' and 'F'.
    /// </summary>
    public enum eTipoImmobile_CS_2026
    {
        NonPresente = 32, // ' '.
        Terreno = 84, // 'T'.
        Fabbricato = 70, // 'F'.
    }
}
