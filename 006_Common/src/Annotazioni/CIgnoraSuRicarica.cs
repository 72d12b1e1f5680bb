namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo di comportamento per il ricaricamento della classe CBase da DB
    /// </summary>
    public class CIgnoraSuRicarica : Attribute
    {
    }
}
