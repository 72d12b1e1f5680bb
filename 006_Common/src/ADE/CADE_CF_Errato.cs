using Common.Estensioni;

namespace Common.ADE
{
    /// <summary>
    /// Dati da codice fiscale con eventuale <b>errore</b> verificato (15/12/2018)
    /// <para>L'indicatore di <b>Lunghezza non valida</b> è sempre presente</para>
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

        /// <summary>
        /// Starts from the CF. When a suggestion exists, it appends it after a space, in
        /// "(valore corretto ...)".
        /// </summary>
        public string GetDescrizione()
        {
            string Descrizione = CF;
            if (!string.IsNullOrEmpty(ValoreSuggerito))
            {
                Descrizione = Descrizione.Concatena("(valore corretto " + this.ValoreSuggerito + ")", " ", false);
            }
            return Descrizione;
        }
    }
}
