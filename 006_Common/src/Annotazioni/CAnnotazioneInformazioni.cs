namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo di comportamento per informazioni e sul campo
    /// </summary>
    public class CAnnotazioneInformazioni : Attribute
    {
        /// <summary>
        /// Descrizione relativa al campo o alla classe
        /// </summary>
        public string Descrizione { get; set; } = "";
    }
}
