namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Classe base per le conversioni dei campi di tipo stringa
    /// </summary>
    public class CCampoStringa : CCampo<String>
    {
        /// <summary>
        /// Strings are padded with spaces and left-aligned; the read value keeps its padding.
        /// </summary>
        public CCampoStringa()
        {
            this.CarattereRiempimento = ' ';
            this.Allineamento = Campo_Allineamento.Sinistra;

        }
        public override string ConvertiValoreTracciatoInValore()
        {
            return ValoreTracciato;
        }
    }
}
