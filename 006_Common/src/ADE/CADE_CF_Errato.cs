using Common.Estensioni;

namespace Common.ADE
{
    /// <summary>
    /// Dati da codice fiscale con eventuale <b>errore</b> verificato (15/12/2018)
    /// <para>L'indicatore di <b>Lunghezza non valida</b> è sempre presente</para>
    /// </summary>
    public class CADE_CF_Errato
    {
        public string CF { get; set; }
        public string ValoreSuggerito { get; set; } = "";

        /// <summary>
        /// Starts from the CF. When a suggestion exists, it appends it after a space, opened by
        /// "(valore corretto ".
        /// </summary>
        public string GetDescrizione()
        {
            string Descrizione = CF;
            if (!string.IsNullOrEmpty(ValoreSuggerito))
            {
                Descrizione = Descrizione.Concatena("(valore corretto " + this.ValoreSuggerito, " ", false);
            }
            return Descrizione;
        }
    }
}
