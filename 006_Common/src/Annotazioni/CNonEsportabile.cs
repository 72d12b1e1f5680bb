namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo di comportamento per le <b>Proprietà</b> (attributi) che <b>non</b> devono essere visibili in esportazioni come:
    /// Log, Backup, XML, ecc.
    /// </summary>
    public class CNonEsportabile : Attribute
    {
    }
}
