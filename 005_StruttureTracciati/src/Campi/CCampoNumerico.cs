/*
 * Base for numeric fields: formats typed numbers into zero-filled, right-aligned text and parses
 * them back. Decimals are either marked by an explicit separator or implied when
 * SeparatoreDecimali is empty.
 */
using Common.Estensioni;
using System.Globalization;

namespace StruttureTracciati.Campi
{
    public abstract class CCampoNumerico<T> : CCampo<T>
    {
        public Int32 NumeroDecimali { get; set; } = 0;
        public String SeparatoreDecimali { get; set; } = ",";
        public String SeparatoreMigliaia { get; set; } = "";
        public CCampoNumerico()
        {
            this.CarattereRiempimento = '0';
            this.Allineamento = Campo_Allineamento.Destra;
        }

        public override string GetFormato()
        {
            String formato = base.GetFormato();
            if (this.NumeroDecimali > 0)
            {
                if (!String.IsNullOrEmpty(SeparatoreDecimali))
                {
                    // An explicit separator must equal the current culture's one, so the default
                    // "," throws on a culture that uses ".".
                    if (SeparatoreDecimali != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                        throw new Exception("Gestire il separatore diverso da " + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
                // Anche con i decimali impliciti (separatore vuoto): 12.5 si scrive 1250.
                formato = formato + "0." + new String('0', this.NumeroDecimali);
            }
            return formato;
        }
        public override T ConvertiValoreTracciatoInValore()
        {
            String testo = this.ValoreTracciato.Trim();
            String virgola = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Text that the IsNumeric extension rejects reads as default(T) instead of throwing.
            if (!testo.IsNumeric())
                return default(T);
            // The thousands separator is stripped first, so it is not mistaken for the decimal
            // one.
            if (!String.IsNullOrEmpty(this.SeparatoreMigliaia))
                testo = testo.Replace(this.SeparatoreMigliaia, "");
            if (!String.IsNullOrEmpty(this.SeparatoreDecimali))
                testo = testo.Replace(this.SeparatoreDecimali, virgola);
            // Senza separatore i decimali sono impliciti: con 2 decimali "12345" vale 123,45 e "5",
            // completato con gli zeri a sinistra, vale 0,05.
            if (this.NumeroDecimali > 0 && this.SeparatoreDecimali == "")
                if (!testo.Contains(virgola))
                    testo = testo.PadLeft(this.NumeroDecimali + 1, '0').Insert(Math.Max(testo.Length - this.NumeroDecimali, 1), virgola);

            // Convert.ChangeType parses with the current culture, which is why the separator was
            // swapped for the culture's one above.
            return (T)Convert.ChangeType(testo, typeof(T));
        }

        public override string ConvertiValoreInValoreTracciato()
        {
            String valoreTracciato = base.ConvertiValoreInValoreTracciato();
            // For implied decimals the culture separator is removed from the formatted text,
            // leaving digits only, which ApplicaPad then fills to Lunghezza.
            if (SeparatoreDecimali == "")
                valoreTracciato = valoreTracciato.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "");

            return valoreTracciato;
        }
    }
}
