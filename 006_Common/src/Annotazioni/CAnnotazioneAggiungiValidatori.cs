namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo di comportamento per la validazione delle <b>Entità</b>
    /// <para>Se la validazione è abilitata il metodo su cui viene indicato l'attributo si occupa di inserire dei validatori da utilizzare</para>
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public class CAnnotazioneAggiungiValidatori : Attribute
    {
    }
}
