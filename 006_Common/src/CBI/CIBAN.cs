using System;
using System.ComponentModel;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza.Globale;
using Common.Validatori;

namespace Common.CBI
{
    /// <summary>
    /// Classe di helper per i dati <b>CBI</b>: <b>verificata</b> (15/12/2018)
    /// <para>
    /// PROPOSTA E VERIFICA:
    /// </para>
    /// + gestione errori: EsitoOperazione.Errore per operazioni in errore, EsitoOperazione.NonTrovato 
    /// per ricerche infruttuose (23/04/2021)
    /// </summary>
    public static class CIBAN
    {
        /// <summary>
        /// Restituisce solo la porzione di IBAN contenente i caratteri idonei al controllo.
        /// </summary>
        /// <returns>stringa pulita dell'IBAN</returns>
        public static string GetPulito(string pIBAN)
        {
            // Keeps only ASCII 0-9 (48-57) and A-Z (65-90) after upper-casing. Unlike
            // CCBI.GetIbanPulito, this drops non-ASCII letters and digits.
            string IBAN_Pulito = "";
            if (!string.IsNullOrEmpty(pIBAN))
            {
                byte Codice;
                string IBAN = pIBAN.ToUpper();
                foreach (var C in IBAN)
                {
                    Codice = C.ToAscii();
                    if (48 <= Codice && Codice <= 57 || 65 <= Codice && Codice <= 90)
                        IBAN_Pulito += C;
                }
            }
            return IBAN_Pulito;
        }

        /// <summary>
        /// Verifica che la stringa passata sia un IBAN valido.
        /// Un valore vuoto viene considerato valido.
        /// </summary>
        /// <returns>risultato della validazione.</returns>
        public static CEsitoBase IsValido(string pIBAN, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // Checks only length and check digit. It does no country check and no ABI/CAB lookup,
            // and an empty cleaned value counts as valid.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione IBAN";

            // IBAN pulito da spazi e caratteri di separazione
            string SoloCifre = CIBAN.GetPulito(pIBAN);
            if (string.IsNullOrEmpty(SoloCifre))
                return Esito;
            const int LUNGHEZZA_IBAN = 27; // lunghezza fissa per IBAN italiano valido
            if (SoloCifre.Length != LUNGHEZZA_IBAN)
            {
                Esito.Risultato = pEsitoSeNonValido;
                Esito.Descrizione = $"Lunghezza non corretta ({SoloCifre.Length} caratteri invece di {LUNGHEZZA_IBAN})";
                return Esito;
            }
            // Rotation as in CCBI: the first four characters go to the end before the letters are
            // converted.
            SoloCifre = SoloCifre.Substring(4) + SoloCifre.Substring(0, 4);
            string Numerico = "";
            foreach (char c in SoloCifre)
            {
                if (!char.IsLetter(c))
                    Numerico += c;
                else
                    Numerico += (char.ConvertToUtf32(c.ToString(), 0) - 65 + 10).ToString();
            }
            int Mod = 0;
            // Same 7-digit chunking. The running remainder stays below 97, so int.Parse never
            // overflows here.
            for (int i = 0; i < Numerico.Length;)
            {
                string Parziale = Mod.ToString() + Numerico.Substring(i, Math.Min(7, Numerico.Length - i));
                i += 7;
                Mod = int.Parse(Parziale) % 97;
            }
            if (Mod != 1)
            {
                Esito.Risultato = pEsitoSeNonValido;
                Esito.Descrizione = "IBAN non valido";
            }
            return Esito;
        }

        /// <summary>
        /// Scorpora i dati del codice IBAN passato nelle sue componenti. 
        /// In caso di codice errato viene restituito un oggetto senza valori.
        /// </summary>
        /// <param name="pIBAN">Codice IBAN completo di codice Paese, CIN, ecc.</param>
        /// <returns>Restituisce un oggetto che scompone il codice IBAN.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Usare CCBI.Scorpora(string pIBAN, EsitoOperazione pEsitoSeNonValido) al suo posto", false)]
        public static CIBAN_Scorporato Scorpora(string pIBAN)
        {
            // Returns an empty object when the value is invalid or empty. The parts are cut from the
            // cleaned IBAN.
            CIBAN_Scorporato IBAN_Scorporato = new CIBAN_Scorporato();
            pIBAN = GetPulito(pIBAN);
            if (pIBAN != "" && CIBAN.IsValido(pIBAN, EsitoOperazione.Errore).IsOK)
            {
                IBAN_Scorporato.CodicePaese = pIBAN.Substring(0, 2);
                IBAN_Scorporato.CheckIBAN = pIBAN.Substring(2, 2);
                IBAN_Scorporato.CIN = pIBAN.Substring(4, 1);
                IBAN_Scorporato.ABI = pIBAN.Substring(5, CCBI.LunghezzaABI);
                IBAN_Scorporato.CAB = pIBAN.Substring(10, CCBI.LunghezzaCAB);
                IBAN_Scorporato.NumeroCC = pIBAN.Substring(15, CCBI.LunghezzaNumeroContoCorrente);
            }

            return IBAN_Scorporato;
        }
    }

    /// <summary>
    /// Elementi in cui è possibile scorporare un codice IBAN
    /// </summary>
    public class CIBAN_Scorporato
    {
        /// <summary>
        /// All parts are strings so leading zeros in ABI, CAB and the account are kept.
        /// </summary>
        public string? CodicePaese { get; set; }
        public string? CheckIBAN { get; set; }
        public string? CIN { get; set; }
        public string? ABI { get; set; }
        public string? CAB { get; set; }
        public string? NumeroCC { get; set; }
    }
}
