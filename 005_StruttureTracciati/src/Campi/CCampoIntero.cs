namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Classe base per le conversioni dei campi di tipo numerico interi
    /// </summary>
    public class CCampoIntero : CCampoNumerico<Int32>
    {
        /// <summary>
        /// Integer fields are zero-filled, right-aligned and have no decimals.
        /// </summary>
        public CCampoIntero() : base()
        {

        }
    }
}
