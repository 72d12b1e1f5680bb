using Common.Entità;
using Common.Estensioni;
using Common.Istat;
using Common.Istanza.Globale;
using Common.Persone;
using System;

namespace Common.ADE
{
    /// <summary>
    /// Dati da codice fiscale <b>verificato</b> (15/12/2018)
    /// <para>Il codice fiscale omocodia <b>non</b> è da considerare come codice valido</para>
    /// Birth data decoded from a personal code by ScorporaCF_Personale.
    /// </summary>
    public class CADE_CF_Scorporato
    {
        /// <summary>
        /// Defaults to "", so GetDescrizione and the other members can be read without null checks
        /// on CF and Sesso.
        /// </summary>
        public string CF { get; set; } = "";

        /// <summary>
        /// Luogo dove è avvenuta la nascita (opzionale) (solo nei codici fiscali Italiani)
        /// </summary>
        public CIstat_Luogo LuogoNascita { get; set; } = null;

        /// <summary>
        /// A default DateOnly is 01/01/0001, and that date is printed if it is never set.
        /// </summary>
        public DateOnly DataNascita { get; set; }

        // Sesso
        public string Sesso { get; set; } = "";

        /// <summary>
        /// Joins place, date and sex with " - ". A null LuogoNascita still adds the "Luogo nascita:
        /// " label.
        /// </summary>
        public string GetDescrizione()
        {
            string Descrizione = "";
            Descrizione = Descrizione.Concatena("Luogo nascita: " + this.LuogoNascita?.ToString(), " - ", false);
            Descrizione = Descrizione.Concatena("il: " + this.DataNascita.ToString(App.FORMATO_DATAIT), " - ", false);
            Descrizione = Descrizione.Concatena("sesso: " + this.Sesso, " - ", false);
            return Descrizione;
        }
    }
}
