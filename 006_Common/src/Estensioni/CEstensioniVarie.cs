using System.Text;
using Common.Varie;

namespace Common.Estensioni
{
    /// <summary>
    /// Estensioni dei caratteri
    /// </summary>
    public static class CEstensioniChar
    {
        /// <summary>
        /// Codice ASCII del carattere; un carattere non ASCII dà il codice di '?'
        /// </summary>
        public static byte ToAscii(this char pCarattere) => Encoding.ASCII.GetBytes(pCarattere.ToString())[0];
    }

    /// <summary>
    /// Estensioni di DateOnly
    /// </summary>
    public static class CEstensioniDateOnly
    {
        /// <summary>
        /// Vedi <see cref="CDateTimeBase.IsValida"/>
        /// </summary>
        public static bool IsValida(this DateOnly pData, bool pPermettiMinDate = false, bool pPermettiMaxDate = false)
            => CDateTimeBase.IsValida(pData, pPermettiMinDate, pPermettiMaxDate);

        /// <summary>
        /// La data alla mezzanotte
        /// </summary>
        public static DateTime ToDateTime(this DateOnly pData) => pData.ToDateTime(TimeOnly.MinValue);
    }
}
