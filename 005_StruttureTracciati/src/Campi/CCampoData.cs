/*
 * Date field that reads and writes DateOnly in a fixed format, zero-filled and right-aligned.
 */
using System.Globalization;

namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Classe base per le conversioni dei campi di tipo Date
    /// </summary>
    public class CCampoData : CCampo<DateOnly>
    {
        public CCampoData()
        {
            this.CarattereRiempimento = '0';
            this.Allineamento = Campo_Allineamento.Destra;
            // The default format is day, month and four-digit year with no separators, 8
            // characters in all.
            this.Formato = "ddMMyyyy";
        }
        public override Object? GetDefaultCampo()
        {
            return DateOnly.MinValue;
        }
        public override DateOnly ConvertiValoreTracciatoInValore()
        {
            // ParseExact throws when the trimmed text does not match GetFormato exactly.
            return DateOnly.ParseExact(
                this.ValoreTracciato.Trim(),
                        GetFormato(),
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None);
        }

    }
}
