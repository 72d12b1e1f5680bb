/*
 * Decimal numeric field whose number of decimals follows the current culture.
 */
using System.Globalization;

namespace StruttureTracciati.Campi
{
    public class CCampoDecimale : CCampoNumerico<Decimal>
    {
        public CCampoDecimale() : base()
        {
            this.NumeroDecimali = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
        }
    }
}
