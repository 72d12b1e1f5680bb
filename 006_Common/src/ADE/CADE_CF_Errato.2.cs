namespace Common.ADE
{
    /// <summary>
    /// A code known to be wrong, with an optional replacement.
    /// </summary>
    public class CADE_CF_Errato
    {
        // CF errato
        public string? CF { get; set; }
        /// <summary>
        /// Empty means no suggestion is offered.
        /// </summary>
        public string ValoreSuggerito { get; set; } = "";
    }
}
