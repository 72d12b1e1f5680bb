// Stand-in: DateOnly e TimeOnly, che il framework di Mono non ha. Solo i membri che i file
// della build chiamano, con vera aritmetica e formattazione delle date (appoggiate a DateTime).
// Compilato solo in Common; gli altri assembly lo vedono tramite Common.
using System.Globalization;

namespace System
{
    /// <summary>
    /// Una data senza ora.
    /// </summary>
    public readonly struct DateOnly : IFormattable
    {
        private readonly DateTime _data;

        private DateOnly(DateTime pData) { _data = pData.Date; }

        public DateOnly(int pAnno, int pMese, int pGiorno) : this(new DateTime(pAnno, pMese, pGiorno)) { }

        #region Proprietà
        public static DateOnly MinValue => new DateOnly(DateTime.MinValue);
        public static DateOnly MaxValue => new DateOnly(DateTime.MaxValue);

        public int Year => _data.Year;
        public int Month => _data.Month;
        public int Day => _data.Day;
        #endregion

        #region Conversioni e aritmetica
        public static DateOnly FromDateTime(DateTime pData) => new DateOnly(pData);
        public DateTime ToDateTime(TimeOnly pOra) => _data + pOra.Durata;
        public DateOnly AddDays(int pGiorni) => new DateOnly(_data.AddDays(pGiorni));
        public DateOnly AddYears(int pAnni) => new DateOnly(_data.AddYears(pAnni));
        #endregion

        #region Parsing
        public static DateOnly ParseExact(string s, string format, IFormatProvider? provider, DateTimeStyles style)
        {
            DateTime vData = DateTime.ParseExact(s, format, provider, style);
            // Only a time other than midnight fails here. .NET's DateOnly rejects any time or zone
            // part in the input, even 00:00, and throws ArgumentException for styles beyond the
            // white-space flags, which this stub passes to DateTime without checking.
            if (vData.TimeOfDay != TimeSpan.Zero)
                throw new FormatException($"'{s}' contiene un'ora: non è una data.");
            return new DateOnly(vData);
        }

        public static bool TryParseExact(string s, string format, IFormatProvider? provider, DateTimeStyles style, out DateOnly pRisultato)
        {
            bool vOk = DateTime.TryParseExact(s, format, provider, style, out DateTime vData) && vData.TimeOfDay == TimeSpan.Zero;
            pRisultato = vOk ? new DateOnly(vData) : default;
            return vOk;
        }

        public static bool TryParse(string s, out DateOnly pRisultato)
        {
            bool vOk = DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime vData) && vData.TimeOfDay == TimeSpan.Zero;
            pRisultato = vOk ? new DateOnly(vData) : default;
            return vOk;
        }
        #endregion

        #region Formattazione e confronti
        public override string ToString() => _data.ToString("d", CultureInfo.CurrentCulture);
        public string ToString(string? pFormato) => ToString(pFormato, null);
        public string ToString(string? pFormato, IFormatProvider? pProvider) => _data.ToString(string.IsNullOrEmpty(pFormato) ? "d" : pFormato, pProvider);

        public bool Equals(DateOnly pAltra) => _data == pAltra._data;
        public override bool Equals(object? pAltra) => pAltra is DateOnly vData && Equals(vData);
        public override int GetHashCode() => _data.GetHashCode();

        public static bool operator ==(DateOnly a, DateOnly b) => a._data == b._data;
        public static bool operator !=(DateOnly a, DateOnly b) => a._data != b._data;
        public static bool operator <(DateOnly a, DateOnly b) => a._data < b._data;
        public static bool operator >(DateOnly a, DateOnly b) => a._data > b._data;
        public static bool operator <=(DateOnly a, DateOnly b) => a._data <= b._data;
        public static bool operator >=(DateOnly a, DateOnly b) => a._data >= b._data;
        #endregion
    }

    /// <summary>
    /// Un'ora del giorno senza data.
    /// </summary>
    public readonly struct TimeOnly
    {
        internal TimeSpan Durata { get; }

        private TimeOnly(TimeSpan pDurata) { Durata = pDurata; }

        public static TimeOnly MinValue => default;

        public static bool TryParse(string s, out TimeOnly pRisultato)
        {
            // This stub parses with TimeSpan rules, so a time with an AM/PM designator fails here.
            // .NET's TimeOnly.TryParse accepts such a time under a culture that defines those
            // designators.
            bool vOk = TimeSpan.TryParse(s, CultureInfo.CurrentCulture, out TimeSpan vDurata) && vDurata >= TimeSpan.Zero && vDurata < TimeSpan.FromDays(1);
            pRisultato = vOk ? new TimeOnly(vDurata) : default;
            return vOk;
        }
    }
}
