namespace Common.CBI
{
    /// <summary>
    /// Classe di supporto alla gestione delle informazioni CBI
    /// </summary>
    public class CBancaFiliale
    {
        /// <summary>
        /// Entry of CCBI.ListaBanche. ABI and CAB are compared case-insensitively by the CCBI
        /// checks.
        /// </summary>
        public string? ABI { get; set; }
        public string? CAB { get; set; }
        public string? NomeBanca { get; set; }
        public string? NomeSportello { get; set; }
    }
}
