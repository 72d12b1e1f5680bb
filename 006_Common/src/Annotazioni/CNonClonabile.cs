namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo di comportamento per gli attributi che NON devono essere clonati
    /// </summary>
    public class CNonClonabile : Attribute
    {
    }
}
