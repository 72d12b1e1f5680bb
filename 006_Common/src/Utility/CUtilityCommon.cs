/*
 * Static helpers that keep no state. They cover adding to and removing from a list property named
 * at run time through reflection, casting lists to a type chosen at run time, and date-range
 * checks that report through CEsitoBase. Also included are a delay suggestion that shrinks with
 * item count, singular or plural wording, and small emptiness, formatting and decimal-precision
 * tests.
 */
using Common.Entità;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Reflection;
using Common.Estensioni;
using Common.Varie;
using Common.Validatori;
using Common.GestioneErrori;
using System.Globalization;
using Common.Istanza.Globale;

namespace Common.Utility
{
    public class CUtilityCommon
    {
        #region Funzioni

        #region Funzioni pubbliche
        /// <summary>
        /// Finds the public property by name and calls the Add method declared on its type with the
        /// element. The property must exist, otherwise the call throws; a null list or a type
        /// without Add is silently ignored.
        /// </summary>
        public static void AggiungiALista(CBase pEntità, string pNomeProprietàLista, CBase pElementoDaAggiungere)
        {
            var lPropertyInfo = pEntità.GetType().GetProperty(pNomeProprietàLista);
            var lMethodInfo = lPropertyInfo.PropertyType.GetMethod("Add");
            var lInstance = lPropertyInfo.GetValue(pEntità);
            if (lMethodInfo is not null && lInstance is not null)
                lMethodInfo.Invoke(lInstance, new object?[] { pElementoDaAggiungere });
        }
        /// <summary>
        /// Follows the same reflection path as AggiungiALista and calls Remove once per element.
        /// Remove's return value is discarded, so items that are not present are skipped without
        /// notice.
        /// </summary>
        public static void RimuoviDaLista(CBase pEntità, string pNomeProprietàLista, List<CBase> pDatiDaRimuovere)
        {
            var lPropertyInfo = pEntità.GetType().GetProperty(pNomeProprietàLista);
            var lMethodInfo = lPropertyInfo.PropertyType.GetMethod("Remove");
            var lInstance = lPropertyInfo.GetValue(pEntità);
            if (lMethodInfo is not null && lInstance is not null)
            {
                foreach (var lDato in pDatiDaRimuovere)
                    lMethodInfo.Invoke(lInstance, new object?[] { lDato });
            }
        }
        /// <summary>
        /// Takes the first generic argument of pTipo (for List&lt;X&gt;, that is X) and calls
        /// Enumerable.Cast&lt;X&gt; on pLista. The result is a lazy sequence, not a list, so a
        /// failing element cast shows up only on enumeration. A non-generic pTipo gives a null
        /// type, and MakeGenericMethod then throws.
        /// </summary>
        public static object? GetListaTipizzata(Type pTipo, dynamic pLista)
        {
            Type lType = pTipo.GetGenericArguments().FirstOrDefault();
            return typeof(Enumerable).GetMethod("Cast")
                 .MakeGenericMethod(lType)
                 .Invoke(null, new object[] { pLista });
        }
        /// <summary>
        /// Converts both dates and delegates to CDateTime.ValidaDalAl, not to the DateTime overload
        /// below.
        /// </summary>
        public static bool DataValidaDalAl(out CEsitoBase pEsito, DateOnly pDal, DateOnly pAl)
        {
            return CDateTime.ValidaDalAl(out pEsito, pDal.ToDateTime(), pAl.ToDateTime());
        }
        public static bool DataValidaDalAl(out CEsitoBase pEsito, DateTime pDal, DateTime pAl)
        {
            pEsito = new CEsitoBase(EsitoOperazione.OK);
            pEsito.Titolo = "Verifica intervallo date";
            // The order check is strict: equal dates are rejected.
            if (pDal >= pAl)
            {
                pEsito.Risultato = EsitoOperazione.Errore;
                pEsito.Descrizione = "La data di inizio deve essere minore della data di fine";
            }
            return pEsito.IsOK;
        }
        /// <summary>
        /// Re-yields each element lazily, so callers get a plain iterator rather than the
        /// underlying collection.
        /// </summary>
        public static IEnumerable<T> Iteratore<T>(IEnumerable<T> pElementi) where T : CBase
        {
            foreach(var lElemento in pElementi)
            {
                yield return lElemento;
            }
        }
        /// <summary>
        /// Recognises only 'null' in any letter case and the exact text '[]'. Texts such as '{}',
        /// '[ ]' or padded ones count as non-empty, and a null argument throws.
        /// </summary>
        public static bool JSON_IsEmpty(string pStringaJSON)
        {
            if (pStringaJSON.ToLower() == "null"
                || pStringaJSON == "[]")
                return true;
            return false;
        }
        /// <summary>
        /// Starts from 200 and scales down by item count: above 200 gives 10, above 100 gives 30,
        /// above 50 gives 50, above 20 gives 100 and above 10 gives 150. With 10 items or fewer, or
        /// null, the value stays 200.
        /// </summary>
        public static int Progresso_SuggerisciRitardo(int? pNumeroElementi = null)
        {
            var lRitardoSuggerito = 200;

            if (pNumeroElementi is not null)
            {
                if (pNumeroElementi > 200)
                    lRitardoSuggerito = Convert.ToInt32(lRitardoSuggerito * 0.05);
                else if (pNumeroElementi > 100)
                    lRitardoSuggerito = Convert.ToInt32(lRitardoSuggerito * 0.15);
                else if (pNumeroElementi > 50)
                    lRitardoSuggerito = Convert.ToInt32(lRitardoSuggerito * 0.25);
                else if (pNumeroElementi > 20)
                    lRitardoSuggerito = Convert.ToInt32(lRitardoSuggerito * 0.5);
                else if (pNumeroElementi > 10)
                    lRitardoSuggerito = Convert.ToInt32(lRitardoSuggerito * 0.75);
            }
            return lRitardoSuggerito;
        }
        /// <summary>
        /// Zero with a non-empty pTestoSeZero returns that text alone. Otherwise exactly 1 takes
        /// the singular and every other value, 0 and negatives included, takes the plural. The
        /// chosen text is joined to the number through Concatena with a space argument when
        /// pIncludiNumero is set.
        /// </summary>
        public static string SingolarePlurale(int pNumero, string pTestoSingolare, string pTestoPlurale, string pTestoSeZero = "", bool pIncludiNumero = true)
        {
            string lRetVal = "";
            if (pNumero == 0 
                && !string.IsNullOrEmpty(pTestoSeZero))
                lRetVal = pTestoSeZero;
            else
            {
                if(pIncludiNumero)
                    lRetVal = Convert.ToString(pNumero);
                if (pNumero == 1)
                    lRetVal = lRetVal.Concatena(pTestoSingolare, " ");
                else
                    lRetVal = lRetVal.Concatena(pTestoPlurale, " ");
            }
            return lRetVal;
        }
        public static bool IEnumerable_IsEmpty<T>(IEnumerable<T> pLista)
        {
            return (pLista is null) || (!pLista.Any());
        }

        public static Type? ListOfWhat(dynamic pLista)
        {
            // pLista is dynamic, so the overload is chosen at run time. For an IList<T> argument,
            // the generic overload wins and T is inferred from it; anything else (null included) gives null.
            return ListOfWhat_Elemento(pLista);
        }
        /// <summary>
        /// T is inferred from the argument's match to IList&lt;T&gt;, so a List&lt;string&gt;
        /// yields typeof(string) even when it is empty.
        /// </summary>
        private static Type ListOfWhat_Elemento<T>(IList<T> pLista)
        {
            return typeof(T);
        }
        private static Type? ListOfWhat_Elemento(object? pLista) => null;
        /// <summary>
        /// Null gives null, and an empty format falls back to ToString. A format is applied, with
        /// the current culture, only to IFormattable values; other values ignore it.
        /// </summary>
        public static string? FormattaValore(object? pValore, string? formatString)
        {
            if (pValore is null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(formatString))
            {
                return pValore.ToString();
            }

            if (pValore is IFormattable formattable)
            {
                return formattable.ToString(formatString, CultureInfo.CurrentCulture);
            }

            return pValore.ToString();
        }
        /// <summary>
        /// True when rounding to pNumeroDecimali places leaves the value unchanged. Math.Round
        /// throws for a negative count or for more than 15 places with double.
        /// </summary>
        public static bool IsValoreConMassimoNumeroDecimali(double pValore, int pNumeroDecimali)
        {
            return Math.Round(pValore, pNumeroDecimali) == pValore;
        }
        /// <summary>
        /// Decimal rounding is exact, so 1.25m with 2 places passes while 1.255m fails. More than
        /// 28 places throws.
        /// </summary>
        public static bool IsValoreConMassimoNumeroDecimali(decimal pValore, int pNumeroDecimali)
        {
            return Math.Round(pValore, pNumeroDecimali) == pValore;
        }
        #endregion
        #endregion
    }
}
