/*
 * Static date and time helpers built on DateOnly, TimeOnly and DateTime, plus a small stack-based
 * helper for debug logging. Typed input that may contain a placeholder character is checked by
 * StringIsDate and StringIsTime, and StringToDate delegates to StringIsDate. The DateOnly overload
 * of GiorniSovrapposti converts its dates to midnight DateTimes and delegates to the DateTime
 * overload. Application-wide state is read through Globale.App, which supplies the default date
 * format and the debugging flag. The CDebug methods count stack frames, so the offset each one
 * passes on must match how many of its own frames sit above the caller.
 */
using Common.Estensioni;
using Common.Istanza.Globale;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Common.Varie
{
    public static class CDateTimeBase
    {
        /// <summary>
        /// A null date is invalid; DateOnly.MinValue and MaxValue, which GetTestoPeriodo also
        /// treats as absent bounds, are rejected unless the matching flag allows them.
        /// </summary>
        public static bool IsValida(DateOnly? pData, bool pPermettiMinDate = false, bool pPermettiMaxDate = false)
        {
            if (pData == null)
                return false;

            if (pData.Value == DateOnly.MinValue && !pPermettiMinDate)
                return false;

            if (pData.Value == DateOnly.MaxValue && !pPermettiMaxDate)
                return false;

            return true;
        }

        public static DateOnly StringNoSeparatorToDateOnly(string pStringa)
        {
            // Reads exactly two digits each for day, month and year with the invariant culture,
            // e.g. "120324" gives 12 March 2024; ParseExact throws FormatException for text of any
            // other shape.
            DateOnly? vData = DateOnly.ParseExact(pStringa, format: "ddMMyy", provider: CultureInfo.InvariantCulture, DateTimeStyles.None);

            if (vData == null)
                vData = DateOnly.MinValue;

            return vData.Value;
        }

        public static DateOnly Today() => DateOnly.FromDateTime(DateTime.Today);
        /// <summary>
        /// Parsing follows the current culture, so "03/04/2024" is 3 April under an Italian culture
        /// and 4 March under a US one.
        /// </summary>
        public static DateOnly? TryParse(string pStringaData)
        {
            //se non riesce a fare il parse restituisce null, anzichè eccezione

            if (DateOnly.TryParse(s: pStringaData, out var vDataOnly) == false)
                return null;

            return vDataOnly;
        }

        #region Date
        public static string NoSimboli_GGMMAA(DateOnly pData) => pData.ToString(pData.ToString("ddMMyy"));
        public static string NoSimboli_GGMMAAAA(DateOnly pData) => pData.ToString(pData.ToString("ddMMyyyy"));
        public static string NoSimboli_AAMMGG(DateOnly pData) => pData.ToString(pData.ToString("yyMMdd"));
        public static string NoSimboli_AAAAMMGG(DateOnly pData) => pData.ToString(pData.ToString("yyyyMMdd"));
        #endregion

        /// <summary>
        /// Whenever StringIsDate rejects the text, including null or empty input, the caller's
        /// fallback is returned, which is null by default.
        /// </summary>
        public static DateOnly? StringToDate(string pValore, DateOnly? pRisultatoSeDataErrataONulla = null, string pSegnaposto = "_")
        {
            //accetta DD/MM/UUUU oppure DDMMUUUU

            if (StringIsDate(pValore: pValore, pDataRestituita: out var vData, pSegnaposto: pSegnaposto) == true)
            {
                //ok è una data valida
                return vData;
            }

            //non so cosa ho ricevuto
            return pRisultatoSeDataErrataONulla;
        }
        public static string SostituisciAnnoIncompleto(string shortDate)
        {
            var mask = "dd/MM/yy";
            var dateTimeFormat = "dd/MM/yyyy";

            // A quick length check before the regex: only eight-character text such as "12/03/24"
            // can match, so "12/03/2024" comes back unchanged.
            if (shortDate.Length != mask.Length)
                return shortDate;

            var regex = new Regex(@"^\d{2}/\d{2}/\d{2}$");

            if (regex.IsMatch(shortDate) == false)
                return shortDate;

            // The regex checks only the shape; an impossible day or month such as "31/02/24"
            // comes back unchanged.
            if (DateTime.TryParseExact(shortDate, mask, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTime) == false)
                return shortDate;
            // The invariant calendar resolves the two-digit year, so "12/03/24" becomes
            // "12/03/2024"; the output takes the current culture's date separator in place of "/".
            return dateTime.ToString(dateTimeFormat);
        }


        #region Date e ora da stringa

        public static string GetStringaFormato(FormatoData pFormato)
        {
            // Every enum value, including DataIT_Lungo, reaches the default branch and gets
            // "dd/MM/yyyy".
            switch (pFormato)
            {
                case FormatoData.DataIT_Lungo:
                default:
                    return "dd/MM/yyyy";


            }
        }

        #endregion

        #region Parsing

        /// <summary>
        /// The placeholder is removed before measuring, so "12/03/2024" and "12/03/20__" are both
        /// checked, the latter as 8 characters. An 8-character string is read only as GGMMAAAA
        /// (so "12/03/20__" is no date); a 10-character one is parsed with the current culture.
        /// </summary>
        public static bool StringIsDate(string pValore, out DateOnly? pDataRestituita, string pSegnaposto = "_")
        {
            var vQuery = pValore;

            pDataRestituita = null;

            if (string.IsNullOrEmpty(vQuery) == false)
            {
                if (string.IsNullOrEmpty(pSegnaposto) == false)
                {
                    // Removing the placeholder shortens the text, so a partly typed "12/03/____"
                    // measures 6 and matches neither accepted length.
                    vQuery = vQuery?.Replace(pSegnaposto, "");
                }

                int vQuanteCifre = vQuery.Length;

                //la data viene accettata in due formati: 8 caratteri (GGMMAAAA) o 10 caratteri (GG/MM/AAAA)
                if (vQuanteCifre == 8)
                {
                    // An eight-character string that fails ddMMyyyy, such as "12/03/24", is not
                    // tried again and ends as false.
                    if (DateOnly.TryParseExact(vQuery, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var vData) == true)
                    {
                        pDataRestituita = vData;
                        return true;
                    }
                }

                if (vQuanteCifre == 10)
                {
                    // Ten characters are parsed with the current culture and no fixed pattern, so
                    // any separator or field order that culture accepts also passes.
                    if (DateOnly.TryParse(vQuery, out var vData) == true)
                    {
                        pDataRestituita = vData;
                        return true;
                    }
                }
            }

            //non ho parsato nulla
            return false;
        }

        public static bool StringIsTime(string pValore, out TimeOnly? pOraRestituita, string pSegnaposto = "_")
        {
            var vQuery = pValore;

            pOraRestituita = null;

            if (string.IsNullOrEmpty(vQuery) == false)
            {
                if (string.IsNullOrEmpty(pSegnaposto) == false)
                {
                    // Here the placeholder becomes "0" and the length is kept: "12:3_:__" turns
                    // into "12:30:00" and parses as 12:30.
                    vQuery = vQuery?.Replace(pSegnaposto, "0");
                }

                int vQuanteCifre = vQuery.Length;

                //l'ora viene accettata con 6 o 8 caratteri
                if (vQuanteCifre == 6 || vQuanteCifre == 8)
                {
                    // Only six- or eight-character text reaches the current-culture parse; "12:30"
                    // has five characters and is rejected before parsing.
                    if (TimeOnly.TryParse(vQuery, out var vOra) == true)
                    {
                        pOraRestituita = vOra;
                        return true;
                    }
                }
            }

            //non ho parsato nulla
            return false;
        }
        #endregion

        public static string GetTestoPeriodo(DateOnly? pInizio, DateOnly? pFine,
           string pTesto1 = "dal", string pTesto2 = "al", string pTestoSeNullo = "", string pFormatoData = default)
        {
            // pFormatoData defaults to null, so without an explicit format the application's
            // FORMATO_DATAIT is used.
            string vFormatoData = pFormatoData ?? Globale.App.FORMATO_DATAIT;
            string vRis = "";

            // A MinValue start and a MinValue or MaxValue end count as absent: start 1 March with
            // end MaxValue yields only the "dal" part, and two absent bounds yield pTestoSeNullo.
            if (pInizio != null && pInizio > DateOnly.MinValue)
                vRis = vRis.Concatena($"{pTesto1} {pInizio?.ToString(vFormatoData)}");

            if (pFine != null && pFine > DateOnly.MinValue && pFine < DateOnly.MaxValue)
                vRis = vRis.Concatena($"{pTesto2} {pFine?.ToString(vFormatoData)}");

            if (vRis == "")
                vRis = pTestoSeNullo;

            return vRis;
        }

        public static bool IntervalloCorretto(DateTime pDataInizio, DateTime pDataFine)
        {
            // Only both bounds unset is rejected here; a single default bound is just
            // DateTime.MinValue and passes when the other is later. Equal instants fail the next
            // check, so a zero-length interval is never correct.
            if (pDataInizio == default && pDataFine == default)
                return false;

            if (pDataInizio >= pDataFine)
                return false;

            return true;
        }

        public static double GiorniSovrapposti(DateTime pDataInizio1, DateTime pDataFine1, DateTime pDataInizio2, DateTime pDataFine2,
            out DateTime pDataI_Restituita, out DateTime pDataF_Restituita)
        {
            //https://stackoverflow.com/questions/9044039/c-sharp-how-to-get-number-of-days-between-two-dates

            if (pDataInizio1 == default)
                pDataInizio1 = DateTime.MinValue;

            if (pDataInizio2 == default)
                pDataInizio2 = DateTime.MinValue;

            // An unset end becomes DateTime.MaxValue, leaving that interval open toward the
            // future.
            if (pDataFine1 == default)
                pDataFine1 = DateTime.MaxValue;

            if (pDataFine2 == default)
                pDataFine2 = DateTime.MaxValue;

            //gestione date non sovrapposte
            if (pDataInizio1 > pDataFine2 || pDataFine1 < pDataInizio2)
            {
                // Disjoint intervals give 0 and default dates; intervals that only touch, where
                // one end equals the other start, pass the test above and give 0 with that shared
                // instant as both bounds.
                pDataI_Restituita = default;
                pDataF_Restituita = default;
                return 0;
            }

            // The overlap runs from the later start to the earlier end: 1–10 Jan and 5–20 Jan give
            // 5 Jan to 10 Jan.
            if (pDataInizio1 < pDataInizio2)
                pDataI_Restituita = pDataInizio2;
            else
                pDataI_Restituita = pDataInizio1;

            if (pDataFine1 < pDataFine2)
                pDataF_Restituita = pDataFine1;
            else
                pDataF_Restituita = pDataFine2;

            // TotalDays is the plain, possibly fractional difference with no extra inclusive day,
            // so the example above returns 5, not 6.
            return (pDataF_Restituita - pDataI_Restituita).TotalDays;
        }

        public static double GiorniSovrapposti(DateOnly pDataInizio1, DateOnly pDataFine1, DateOnly pDataInizio2, DateOnly pDataFine2,
            out DateOnly pDataI_Restituita, out DateOnly pDataF_Restituita)
        {
            //mi aggancio al metodo con DateTime

            double vRis = GiorniSovrapposti(
                pDataInizio1: pDataInizio1.ToDateTime(TimeOnly.MinValue), pDataFine1: pDataFine1.ToDateTime(TimeOnly.MinValue),
                pDataInizio2: pDataInizio2.ToDateTime(TimeOnly.MinValue), pDataFine2: pDataFine2.ToDateTime(TimeOnly.MinValue),
                pDataI_Restituita: out var vDataInizio, pDataF_Restituita: out var vDataFine);

            // Both bounds were midnights, so converting back keeps the date; for disjoint input
            // the default DateTime maps to DateOnly.MinValue.
            pDataI_Restituita = DateOnly.FromDateTime(vDataInizio);
            pDataF_Restituita = DateOnly.FromDateTime(vDataFine);

            return vRis;
        }

        public static IEnumerable<DateOnly> GetGiorni(DateOnly pDataInizio, DateOnly pDataFine)
        {
            // Both ends are included, and nothing is yielded when the start is after the end; 1–3
            // March yields three dates.
            for (var day = pDataInizio; day <= pDataFine; day = day.AddDays(1))
                yield return day;
        }

        /// <summary>
        /// Times of day are dropped and each yielded value is a midnight, so 1 March 18:00 to 2
        /// March 06:00 yields both dates.
        /// </summary>
        public static IEnumerable<DateTime> GetGiorni(DateTime pDataInizio, DateTime pDataFine)
        {
            //https://docs.microsoft.com/en-us/dotnet/csharp/iterators
            for (var day = pDataInizio.Date; day.Date <= pDataFine.Date; day = day.AddDays(1))
                yield return day;
        }

        public static int GetNumeroGiorni(DateOnly pDal, DateOnly pAl)
        {
            // While debugging, open bounds halt execution; otherwise they are counted like any
            // other date.
            if (Globale.App.IsDebugging)
            {
                if (pDal == DateOnly.MinValue || pAl == DateOnly.MaxValue)
                    Globale.App.StopIfDebugging();
            }

            // Both ends are counted: 1 to 3 March gives 2 + 1 = 3, the same day gives 1, and a
            // reversed pair such as 3 to 1 March gives -1.
            return (int)(pAl.ToDateTime() - pDal.ToDateTime()).TotalDays + 1;
        }

        /// <summary>
        /// Clamps a start date from below, so 1 Jan with minimum 15 Jan gives 15 Jan; GetAl mirrors
        /// this for end dates against a maximum.
        /// </summary>
        public static DateOnly GetDal(DateOnly pDal, DateOnly pDataMinima)
        {
            if (pDal < pDataMinima)
                return pDataMinima;
            else
                return pDal;
        }

        public static DateOnly GetAl(DateOnly pAl, DateOnly pDataMassima)
        {
            if (pAl > pDataMassima)
                return pDataMassima;
            else
                return pAl;
        }
    }

    public static class CDebug
    {
        /// <summary>
        /// Esegue il log del metodo corrente
        /// </summary>
        /// <param name="pTesto">Testo aggiuntivo allo stack info</param>
        public static void LogMetodoCorrente(string pTesto = null)
        {
            // Offset 2 skips GetRiferimentoMetodo and this method, so the logged name belongs to
            // whoever called LogMetodoCorrente.
            string vRisultato = GetRiferimentoMetodo(2);

            if (string.IsNullOrEmpty(pTesto) == false)
                vRisultato = $"{vRisultato} ({pTesto})";

            ScriviLog(pTesto: vRisultato);
        }

        public static string GetRiferimentoMetodo(int pOffset = 1)
        {
            var vMethod = GetMetodo(pOffset);

            string vRisultato = vMethod.DeclaringType.Name;
            vRisultato = $"{vRisultato} - {vMethod.Name}";

            return vRisultato;
        }

        public static System.Reflection.MethodBase GetMetodo(int pOffset = 1)
        {
            System.Diagnostics.StackTrace vStack = new System.Diagnostics.StackTrace();

            // Frame 0 is this method, so index 1 + pOffset skips pOffset further frames; from
            // GetRiferimentoMetodo with offset 1, frame 2 is its caller. Inlined methods have no
            // frame of their own, which shifts the count.
            return vStack.GetFrame(index: 1 + pOffset).GetMethod();
        }

        public static void ScriviLog(string pTesto)
        {
            if (Globale.App.IsDebugging)
            {
            }
        }

        public static void Indenta()
        {
        }

        public static void UnIndenta()
        {
        }
    }
}
