/*
 * Models one field of a record. CCampo holds the layout shared by every field: length, fill
 * character, alignment and raw text ValoreTracciato. CCampo<T> adds a typed Valore and the
 * conversions between the two. Reading runs Leggi, then Struttura.Leggi for the raw text, then
 * either GetDefaultCampo or ConvertiValoreTracciatoInValore as IsValoreSignificativo decides.
 * Writing runs ConvertiValoreInValoreTracciato, then ApplicaPad, then Struttura.Scrivi.
 */
using PersonalizzazioneJson.Common;
using PersonalizzazioneJson.XmlProcessing;
using StruttureTracciati.Struttura;
using System.Text.Encodings.Web;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Classe base per il campo
    /// </summary>
    public abstract class CCampo : CBase
    {
        /// <summary>
        /// ApplicaPad handles only Sinistra and Destra; with a fill character set, NonDefinito
        /// makes it throw.
        /// </summary>
        public Campo_Allineamento Allineamento { get; set; } = Campo_Allineamento.NonDefinito;

        public CCampo_Struttura? Struttura { get; set; }
        public COggettoConCampi ContenutoIn { get; set; }
        public Int32 Lunghezza { get; set; }

        /// <summary>
        /// Carattere di riempimento per il campo, se impostato serve per calcolare il valore tracciato.
        /// In caso contrario, il campo è lungo quanto il valore tracciato.
        /// </summary>
        public Char? CarattereRiempimento { get; set; }
        public String? ValoreTracciato { get; set; }
        public String? Descrizione { get; set; }

        public abstract void Leggi(string pRiga);
        public abstract String Scrivi(string pRiga);

        /// <summary>
        /// Applica il padding a una stringa. Se il carattere di riempimento è nullo, mantiene la stringa invariata
        /// </summary>
        /// <param name="pTesto">Testo da cui partire</param>
        /// <returns>Testo corrispondente ad un campo</returns>
        /// <exception cref="NotImplementedException"></exception>
        public String ApplicaPad(String pTesto)
        {
            var valore = pTesto ?? String.Empty;
            var pad = CarattereRiempimento;
            if (pad != null)
            {
                switch (Allineamento)
                {
                    case Campo_Allineamento.Sinistra:
                        // PadRight and PadLeft only lengthen, so text already at or over Lunghezza
                        // comes back unchanged: "12345" with Lunghezza 3 stays "12345".
                        return valore.PadRight(Lunghezza, pad.Value);
                    case Campo_Allineamento.Destra:
                        return valore.PadLeft(Lunghezza, pad.Value);
                    default:
                        throw new NotImplementedException();
                }
            }
            else
                return valore;
        }
        public override string ToString()
        {
            return $"Tracciato: '{ValoreTracciato}'";
        }
        public virtual Boolean IsValoreSignificativo(String? pValore)
        {
            // The text is trimmed and lowered first, so null, empty and all-blank values are never
            // significant.
            String? testo = pValore?.Trim()?.ToLower() ?? String.Empty;
            if (String.IsNullOrEmpty(testo))
                return false;
            // A value made only of fill characters is not significant: with fill '0', Destra and
            // Lunghezza 3, "0" pads to "000", the same as the padded empty string.
            if (ApplicaPad(testo).ToLower() == ApplicaPad(string.Empty).ToLower())
                return false;
            // Last, the untrimmed value is compared case-insensitively with the text of
            // GetDefaultCampo: for an Int32 field "0" matches default 0.
            if (pValore?.ToLower() == GetDefaultCampo()?.ToString()?.ToLower())
                return false;
            return true;
        }

        public virtual Object? GetDefaultCampo()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Classe base per il campo con valore tipizzato
    /// </summary>
    public abstract class CCampo<T> : CCampo
    {
        public T Valore { get; set; }
        protected String Formato { get; set; }
        public Object? ValoreDaScrivereSeDefault { get; set; } = null;

        public abstract T ConvertiValoreTracciatoInValore();

        public virtual String ConvertiValoreInValoreTracciato()
        {
            T valore = Valore;
            // A Valore equal to default(T) is written as ValoreDaScrivereSeDefault converted to T,
            // or as an empty string when that is null.
            if (EqualityComparer<T>.Default.Equals(Valore, default(T)))
            {
                if (ValoreDaScrivereSeDefault != null)
                    valore = (T)Convert.ChangeType(ValoreDaScrivereSeDefault, typeof(T));
                else
                    return String.Empty;
            }
            String formato = GetFormato();
            if (!String.IsNullOrEmpty(formato))
                return (valore as IFormattable)?.ToString(formato, null);
            return valore?.ToString();
        }

        public override void Leggi(string pRiga)
        {
            ValoreTracciato = this.Struttura.Leggi(pRiga);
            // Non-significant raw text gives Valore the GetDefaultCampo result cast to T, so the
            // conversion never sees blank or fill-only input.
            if (!IsValoreSignificativo(ValoreTracciato))
                Valore = (T)GetDefaultCampo();
            else
                Valore = ConvertiValoreTracciatoInValore();
        }

        public override String Scrivi(string pRiga)
        {
            // The typed value is converted and padded to Lunghezza, then handed to Struttura,
            // which returns the row with the text placed in it.
            return this.Struttura.Scrivi(pRiga, ApplicaPad(ConvertiValoreInValoreTracciato()));
        }

        public virtual String GetFormato()
        {
            return Formato;
        }

        public virtual void SetFormato(String pFormato)
        {
            Formato = pFormato;
        }

        public override Object? GetDefaultCampo()
        {
            return default(T);
        }

        public override string ToString()
        {
            return base.ToString() + " Valore: " + Valore?.ToString();
        }
    }
}
