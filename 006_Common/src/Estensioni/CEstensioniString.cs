using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Common.Estensioni
{
    /// <summary>
    /// Estensioni della classe string
    /// </summary>
    public static class CEstensioniString
    {
        /// <summary>
        /// Restituisce true se una stringa è un numero
        /// </summary>
        public static bool IsNumeric(this string pTesto)
        {
            // Parsing uses the current culture, so separators such as "1,5" or "1.5" are accepted
            // or rejected depending on the thread culture; null returns false.
            return float.TryParse(pTesto, out _);
        }
        /// <summary>
        /// Restituisce true se una stringa contiene solo numeri
        /// </summary>
        public static bool ContieneSoloNumeri(this string? pStringa)
        {
            // Se la stringa è vuota è falsa
            if (string.IsNullOrWhiteSpace(pStringa)) return false;

            // Stays false only if the trimmed string is empty, which the whitespace check above
            // already excludes.
            bool trovatoAlmenoUnNumero = false;
            string wStringaTrimata = pStringa.Trim();

            for (int i = 0; i < wStringaTrimata.Length; i++)
            {
                char carattere = wStringaTrimata[i];

                // char.IsDigit accepts any Unicode decimal digit, not only 0-9; signs, separators
                // and inner spaces return false.
                if (!char.IsDigit(carattere))
                    return false;

                trovatoAlmenoUnNumero = true;
            }
            return trovatoAlmenoUnNumero;
        }
        /// <summary>
        /// Crea un hash MD5 di una stringa
        /// </summary>
        /// <param name="pInput"></param>
        /// <returns></returns>
        public static string CalcolaMD5(this string pInput)
        {
            // The hash is computed on UTF-8 bytes, so the same text always yields the same 32
            // lowercase hex characters.
            byte[] wInputBytes = System.Text.Encoding.UTF8.GetBytes(pInput);
            byte[] wHashBytes = MD5.Create().ComputeHash(wInputBytes);
            StringBuilder wHashStr = new StringBuilder();

            foreach (byte b in wHashBytes)
                wHashStr.Append(b.ToString("x2"));

            return wHashStr.ToString();
        }
        /// <summary>
        /// Completa una stringa riempiendola con il carattere desiderato fino ad una certa lunghezza
        /// E se la stringa è più corta, la trimma
        /// </summary>
        /// <param name="pTesto">La stringa di partenza</param>
        /// <param name="pRiempiCon">Il carattere con cui riempire</param>
        /// <param name="pLunghezzaDaOttenere">La lunghezza che deve avere la stringa di ritorno</param>
        /// <param name="pRiempiPrima">Indica se deve riempire prima o dopo la stringa di partenza</param>
        /// <param name="pTestoTroncamento">Se la stringa è più lunga di pLunghezzaDaOttenere, indica con che stringa effettuare il troncamento</param>
        public static string Riempi(this string pTesto, char pRiempiCon, int pLunghezzaDaOttenere, bool pRiempiPrima, string pTestoTroncamento = "")
        {
            if (pTesto == null) pTesto = "";

            string wStringaDaUsare;
            // Zero or negative when the text is already long enough; then no padding is added and
            // the text may be truncated below.
            int wCaratteriRiempimento = pLunghezzaDaOttenere - pTesto.Length;

            if (wCaratteriRiempimento > 0)
            {
                wStringaDaUsare = new string(pRiempiCon, wCaratteriRiempimento);

                // Padding before right-aligns the text: "42" to length 5 with '0' gives "00042".
                if (pRiempiPrima) wStringaDaUsare += pTesto;
                else wStringaDaUsare = pTesto + wStringaDaUsare;
            }
            else
            {
                // Truncation uses pRiempiPrima as the side to cut, so left-padded values lose
                // their leading characters.
                wStringaDaUsare = pTesto;
            }

            // Se la stringa è più lunga, la tronco
            if (wStringaDaUsare.Length > pLunghezzaDaOttenere)
                wStringaDaUsare = Tronca(wStringaDaUsare, pLunghezzaDaOttenere, pTestoTroncamento, pRiempiPrima);

            return wStringaDaUsare;
        }
        /// <summary>
        /// Tronca la stringa al numero di caratteri indicati. Se vengono indicati dei caratteri di troncamento, vengono sostituiti a quello che viene troncato
        /// </summary>
        /// <param name="pStringa"></param>
        /// <param name="pNumeroCaratteri">Numero caratteri</param>
        /// <param name="pTestoTroncamento">Caratteri da inserire a sostituzione del troncamento</param>
        /// <param name="pTroncaPrima">Indica se troncare prima o dopo la stringa</param>
        public static string? Tronca(this string pStringa, int pNumeroCaratteri, string pTestoTroncamento = "", bool pTroncaPrima = false)
        {
            // Se la stringa non è valorizzata
            if (pStringa == null) return null;

            // Positive only when the string exceeds the limit; "abcdefgh" with limit 5 gives 3.
            int wNumeroCaratteriTroncamento = pStringa.Length - pNumeroCaratteri;

            if (wNumeroCaratteriTroncamento > 0)
            {
                // When the marker would fill the whole result, the plain prefix is returned
                // without the marker.
                if (pNumeroCaratteri <= pTestoTroncamento.Length)
                    return pStringa[..pNumeroCaratteri];

                // Example: "abcdefgh", limit 5, marker "..": cutting before gives "..fgh", cutting
                // after gives "abc..".
                if (pTroncaPrima)
                    return pTestoTroncamento + pStringa[(pTestoTroncamento.Length + wNumeroCaratteriTroncamento) .. ];
                else
                    return pStringa[..(pNumeroCaratteri - pTestoTroncamento.Length)] + pTestoTroncamento;
            }
            else
            {
                return pStringa;
            }
        }
        /// <summary>
        /// Concatena la stringa in input con quella di cui è chiamata la funzione
        /// </summary>
        public static string Concatena(this string pStringaAttuale, string pStringaDaAggiungere, string pConcatenaCon = ", ", bool pIncludiStringheVuote = false)
        {
            string wStringa = pStringaAttuale ?? "";

            // Non-short-circuit OR; both sides are side-effect free so the result matches "||".
            if (!string.IsNullOrEmpty(pStringaDaAggiungere) | pIncludiStringheVuote)
            {
                // With pIncludiStringheVuote the separator is added even to an empty start, so ""
                // plus "" gives ", ".
                if (!string.IsNullOrEmpty(wStringa) | pIncludiStringheVuote)
                    wStringa += pConcatenaCon;

                wStringa += pStringaDaAggiungere;
            }

            return wStringa;
        }
        /// <summary>
        /// Sostituisce le lettere accentate con la lettera senza accento ("à" diventa "a"), seguita
        /// dall'apostrofo se richiesto ("a'")
        /// </summary>
        public static string? SostituisciAccenti(this string? pTesto, bool pAggiungiApostrofo)
        {
            if (pTesto == null) return null;

            StringBuilder wRisultato = new StringBuilder();
            foreach (char c in pTesto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    wRisultato.Append(c);
                else if (pAggiungiApostrofo)
                    wRisultato.Append('\'');
            }
            return wRisultato.ToString().Normalize(NormalizationForm.FormC);
        }
        /// <summary>
        /// Divide una stringa in più parti di lunghezza fissa.
        /// </summary>
        /// <param name="pStringa">La stringa da dividere.</param>
        /// <param name="pLunghezzaSezione">La lunghezza di ogni sezione.</param>
        /// <param name="pSezioni">Il numero di sezioni.</param>
        /// <param name="pRitornaStringheVuote">Se true, ritorna sezioni vuote invece di null.</param>
        /// <returns>Un array di stringhe. Se pStringa è null restituisce sezioni null, o vuote se pRitornaStringheVuote è true.</returns>
        /// <exception cref="System.ArgumentException">Lanciato se la lunghezza totale della stringa supera le sezioni disponibili.</exception>
        public static string[] SplittaInSezioni(this string pStringa, int pLunghezzaSezione, int pSezioni, bool pRitornaStringheVuote = false)
        {
            // Sections not reached by the text stay null, or empty when pRitornaStringheVuote is
            // true.
            var lRisultato = new string[pSezioni];

            if (pRitornaStringheVuote)
                for (int i = 0; i < pSezioni; i++) lRisultato[i] = string.Empty;

            if (pStringa == null)
                return lRisultato;

            int lLunghezzaStringa = pStringa.Length;
            // Example: length 10, sections 3 and 4 allow 12 characters; 13 throws. A large product
            // can overflow int.
            if (lLunghezzaStringa > pLunghezzaSezione * pSezioni)
                throw new ArgumentException($"La stringa è di {lLunghezzaStringa} caratteri, ma la lunghezza massima calcolata è di {pLunghezzaSezione * pSezioni} caratteri.");

            if (lLunghezzaStringa == 0)
                return lRisultato; // ritorno vuoti se la stringa non ha caratteri

            for (int i = 0; i < pSezioni; i++)
            {
                int lInizio = i * pLunghezzaSezione;
                if (lInizio >= lLunghezzaStringa)
                    break;
                // The last section may be shorter: 10 characters in sections of 4 give "abcd",
                // "efgh", "ij".
                int lLunghezzaCorrente = Math.Min(pLunghezzaSezione, lLunghezzaStringa - lInizio);
                lRisultato[i] = pStringa.Substring(lInizio, lLunghezzaCorrente);
            }

            return lRisultato;
        }
    }
}
