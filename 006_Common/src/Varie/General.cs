using Common.Entità;
using Common.Estensioni;
using Common.Istanza.Globale;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;

namespace Common.Varie
{
    public class CLINQCommon
    {
        /// <summary>
        /// A null prototype is replaced with a fresh instance that supplies the filters and then
        /// the ordering; the query runs at ToList.
        /// </summary>
        public List<T> GetListaValidaOrdinata<T>(IQueryable<T> pElementi, T pPrototipo = default) where T : CBase
        {
            T vPrototipo = pPrototipo ?? Globale.App.IstanziaCBase<T>();

            var vQueryResult = vPrototipo.ValidiOrdinati_ApplicaFiltri(pElementi);
            vQueryResult = vPrototipo.ValidiOrdinati_ApplicaOrdinamenti<T>(vQueryResult);

            return vQueryResult.ToList();
        }

        public IOrderedEnumerable<TQuery> MyOrderBy<TQuery, TRisultato>(IEnumerable<TQuery> query,
            Func<TQuery, TRisultato> pEspressione) where TQuery : CBaseConCampi
        {
            return query.OrderBy(pEspressione);
        }

        /// <summary>
        /// Already ordered inputs get ThenBy, so ordering adds to earlier keys instead of replacing
        /// them. Overload choice follows the static type.
        /// </summary>
        public IOrderedQueryable<TQuery> MyOrderBy<TQuery, TRisultato>(IOrderedQueryable<TQuery> query,
            Expression<Func<TQuery, TRisultato>> pEspressione) where TQuery : CBaseConCampi
        {
            return query.ThenBy(pEspressione);
        }

        public IOrderedQueryable<TQuery> MyOrderBy<TQuery, TRisultato>(IQueryable<TQuery> query,
            Expression<Func<TQuery, TRisultato>> pEspressione) where TQuery : CBaseConCampi
        {
            return query.OrderBy(pEspressione);
        }

        public IOrderedEnumerable<TQuery> MyOrderBy<TQuery, TRisultato>(IOrderedEnumerable<TQuery> query,
            Func<TQuery, TRisultato> pEspressione) where TQuery : CBaseConCampi
        {
            return query.ThenBy(pEspressione);
        }

        public IOrderedQueryable<TQuery> MyOrderByDesc<TQuery, TRisultato>(IOrderedQueryable<TQuery> query,
            Expression<Func<TQuery, TRisultato>> pEspressione) where TQuery : CBaseConCampi
        {
            return query.ThenByDescending(pEspressione);
        }

        public IOrderedQueryable<TQuery> MyOrderByDesc<TQuery, TRisultato>(IQueryable<TQuery> query,
            Expression<Func<TQuery, TRisultato>> pEspressione) where TQuery : CBaseConCampi
        {
            return query.OrderByDescending(pEspressione);
        }

        public IOrderedEnumerable<TQuery> MyOrderByDesc<TQuery, TRisultato>(IOrderedEnumerable<TQuery> query,
            Func<TQuery, TRisultato> pEspressione) where TQuery : CBaseConCampi
        {
            return query.ThenByDescending(pEspressione);
        }

        public IOrderedEnumerable<TQuery> MyOrderByDesc<TQuery, TRisultato>(IEnumerable<TQuery> query,
            Func<TQuery, TRisultato> pEspressione) where TQuery : CBaseConCampi
        {
            return query.OrderByDescending(pEspressione);
        }

    }

    public class CRandomGenerator
    {
        private readonly Random _random = new Random();

        #region Decimale
        public decimal GetDecimal(decimal pMinimo, decimal pMassimo)
        {
            // Result falls in [min, max) with double precision.
            return Convert.ToDecimal(_random.NextDouble()) * (pMassimo - pMinimo) + pMinimo;
        }
        #endregion


        #region Int

        /// <summary>
        /// Produces a float widened to double despite the name.
        /// </summary>
        public double GetSingle(float pMinimo, float pMassimo)
        {
            return Convert.ToSingle(_random.NextDouble()) * (pMassimo - pMinimo) + pMinimo;
        }

        public decimal GetImporto(decimal pMinimo, decimal pMassimo)
        {
            // Uses the global generator rather than this instance's Random.
            return Globale.App.RandomGenerator.GetDecimal(pMinimo: pMinimo, pMassimo: pMassimo).ToCurrency();
        }



        public DateOnly GetData(DateOnly pDataMinima, DateOnly pDataMassima)
        {
            DateTime vMinimo = pDataMinima.ToDateTime();
            DateTime vMassimo = pDataMassima.ToDateTime();

            // Both bounds are inclusive; if max is before min, Next receives a negative value and
            // throws.
            return DateOnly.FromDateTime(vMinimo.AddDays(_random.Next((vMassimo - vMinimo).Days + 1)));
        }

        public TimeOnly GetOra(TimeOnly pOraMinima, TimeOnly pOraMassima)
        {
            if (pOraMassima < pOraMinima)
                throw new ArgumentException("L'ora massima deve essere maggiore o uguale all'ora minima.");

            // Genera un TimeSpan casuale compreso tra pOraMinima e pOraMassima
            var vTotalMinutes = (int)pOraMassima.ToTimeSpan().TotalMinutes - (int)pOraMinima.ToTimeSpan().TotalMinutes;

            // Minutes are inclusive of max; the seconds and milliseconds drawn below (as
            // milliseconds of the minute) start from min in the first minute and are capped by max
            // in the last one, so the result never leaves the range.
            var vRandomMinutes = _random.Next(vTotalMinutes + 1);
            var vRandomTime = pOraMinima.AddMinutes(vRandomMinutes);


            var vMinMs = vRandomMinutes == 0 ? pOraMinima.Second * 1000 + pOraMinima.Millisecond : 0;
            var vMaxMs = 59999;

            if (vRandomMinutes == vTotalMinutes)
            {
                //elaboro le parti rimanenti
                vMaxMs = pOraMassima.Second * 1000 + pOraMassima.Millisecond;
            }

            var vMillisecondi = _random.Next(vMinMs, vMaxMs + 1);

            return new TimeOnly(hour: vRandomTime.Hour, minute: vRandomTime.Minute, second: vMillisecondi / 1000, millisecond: vMillisecondi % 1000);
        }


        public DateTime GetDateTime(DateTime pDateTimeMinima, DateTime pDateTimeMassima)
        {
            if (pDateTimeMassima < pDateTimeMinima)
                throw new ArgumentException("La data/ora massima deve essere maggiore o uguale alla minima.");

            // Calcola la differenza totale in ticks
            long vRange = pDateTimeMassima.Ticks - pDateTimeMinima.Ticks;

            // Genera un numero casuale di ticks nel range
            var randomTicks = (long)(vRange * _random.NextDouble());

            // Aggiunge i ticks random alla data minima
            return pDateTimeMinima.AddTicks(randomTicks);
        }

        public double GetDouble(double pMinimo, double pMassimo) => _random.NextDouble() * (pMassimo - pMinimo) + pMinimo;

        public int GetInteger(int pMinimo, int pMassimo)
        {
            //find number between minimum and maximum
            return _random.Next(pMinimo, pMassimo + 1);
        }
        #endregion

        #region Boolean
        public bool GetBoolean()
        {
            //qui è chiamata limitata e poco pesante, non uso la versione thread-safe del random
            return _random.Next(0, 2) == 1;
        }
        #endregion

        #region Stringa
        public string GetString(int pLunghezza = 0)
        {
            int vLen = pLunghezza > 0 ? pLunghezza : _random.Next(1, 15);
            var builder = new System.Text.StringBuilder(vLen);

            for (int i = 0; i < vLen; i++)
            {
                //viene tutto in minuscolo, serve per effettuare l'upper a seguire se i casi lo richiedono
                char ch = (char)_random.Next('a', 'z' + 1);
                builder.Append(ch);
            }

            return builder.ToString();
        }

        private static string GetStringSicura(int pLunghezza)
        {
            var builder = new System.Text.StringBuilder(pLunghezza);

            for (int i = 0; i < pLunghezza; i++)
                builder.Append((char)RandomNumberGenerator.GetInt32('a', 'z' + 1));

            return builder.ToString();
        }
        #endregion

        /// <summary>
        /// Shape is 4 lowercase, 4 digits, 2 uppercase, e.g. "abcd1234XY", drawn from the
        /// cryptographic generator.
        /// </summary>
        public string GetPassword()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(GetStringSicura(pLunghezza: 4).ToLower());

            sb.Append(RandomNumberGenerator.GetInt32(0, 10));
            sb.Append(RandomNumberGenerator.GetInt32(0, 10));
            sb.Append(RandomNumberGenerator.GetInt32(0, 10));
            sb.Append(RandomNumberGenerator.GetInt32(0, 10));

            sb.Append(GetStringSicura(pLunghezza: 2).ToUpper());

            return sb.ToString();

        }

        public string GetIBAN()
        {
            // Codice paese: Italia = "IT"
            string countryCode = "IT";

            // Carattere di controllo (una lettera qualunque)
            string bbanCheckChar = GetString(1).ToUpper();

            // Codice ABI (5 cifre)
            string abi = GetInteger(pMinimo: 0, pMassimo: 99999).ToString("D5");

            // Codice CAB (5 cifre)
            string cab = GetInteger(pMinimo: 0, pMassimo: 99999).ToString("D5");

            // Numero del conto (12 cifre)
            string accountNum = GetInteger(pMinimo: 0, pMassimo: 999999999).ToString("D12");

            // Stringa completa con "00" come segnaposto delle cifre di controllo
            string bban = countryCode
                          + "00"
                          + bbanCheckChar
                          + abi + cab + accountNum;

            // Sposto i primi 4 caratteri in fondo, come previsto dal controllo "Mod-97"
            string prefix = bban.Substring(0, 4); // "IT00"
            string rest = bban.Substring(4);     // "[bbanCheckChar][abi][cab][accountNum]"

            string bbanRearranged = rest + prefix;

            // Converto lettere in numeri con la formula dello standard IBAN
            var sb = new System.Text.StringBuilder();
            foreach (char c in bbanRearranged)
            {
                if (char.IsLetter(c))
                {
                    // Aggiungo 10 perché 'A' = 10, 'B' = 11, ...
                    int val = Char.ToUpperInvariant(c) - 'A' + 10;
                    sb.Append(val.ToString());
                }
                else
                {
                    // Cifre restano cifre
                    sb.Append(c);
                }
            }

            // Calcolo del mod 97 sulla stringa numerica, a blocchi di 7 cifre
            int rem = 0;
            string all = sb.ToString();

            for (int i = 0; i < all.Length; i += 7)
            {
                // The remainder is carried in front of each 7-digit block so the value stays below
                // int range while matching mod 97 of the whole number.
                string blockStr = rem.ToString() + all.Substring(i, Math.Min(7, all.Length - i));
                rem = int.Parse(blockStr) % 97;
            }

            // Calcolo i due check digits
            int controlDigits = 98 - rem; // mod97
            string controlDigitsStr = controlDigits.ToString("D2"); // es. "92", "07" (2 cifre con zero iniziale)

            // IBAN finale: [IT] + [XX] + [carattere di controllo] + [ABI] + [CAB] + [conto]
            return countryCode + controlDigitsStr + bbanCheckChar + abi + cab + accountNum;
        }
    }
}
