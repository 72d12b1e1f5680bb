using Common.Estensioni;
using Common.Entità;
using Common.GestioneErrori;
using Common.Istanza.Globale;
using Common.Validatori;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.CBI
{
    /// <summary>
    /// Classe di supporto con funzioni e proprietà per la gestione dei dati CBI
    /// </summary>
    public static class CCBI
    {
        /// <summary>
        /// Lista di banche CBI caricate
        /// </summary>
        public static List<CBancaFiliale> ListaBanche { get; } = new List<CBancaFiliale>();

        /// <summary>
        /// Lunghezza attesa del codice ABI
        /// </summary>
        public const int LunghezzaABI = 5;

        /// <summary>
        /// Lunghezza attesa del codice CAB
        /// </summary>
        public const int LunghezzaCAB = 5;

        /// <summary>
        /// Lunghezza attesa del codice IBAN (italiano)
        /// </summary>
        public const int LunghezzaIBAN = 27;

        /// <summary>
        /// Lunghezza attesa del numero di conto corrente
        /// </summary>
        public const int LunghezzaNumeroContoCorrente = 12;

        /// <summary>
        /// Valida che il codice ABI sia valido
        /// </summary>
        public static CEsitoBase IsABIValido(string pABI, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // All failures are added as child results, so a value can collect both the syntax
            // error and the "not found" error.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione ABI";
            Esito.RiferimentoValoreElaborato = "Valore: " + pABI;

            // The null test must come first: ContieneSoloNumeri and Length are reached only through
            // short-circuiting when pABI is not null.
            bool IsOk = (pABI != null) && pABI.ContieneSoloNumeri();
            if (!IsOk || (pABI.Length != LunghezzaABI))
            {
                var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                Stato.Descrizione = $"Il valore 'codice ABI' deve essere formato solo da numeri e deve essere lungo {LunghezzaABI} caratteri";
                Esito.AggiungiEsito(Stato);
            }

            // Eventuale controllo esistenza nella lista delle banche
            if (CCBI.ListaBanche.Any())
            {
                // Every loaded entry must have a non-null ABI, since Equals is called on the
                // entry's value, not on pABI.
                var EsisteBanca = CCBI.ListaBanche.Any(b => b.ABI.Equals(pABI, StringComparison.InvariantCultureIgnoreCase));
                if (!EsisteBanca)
                {
                    var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                    Stato.Descrizione = $"Codice ABI {pABI} non trovato nella lista delle banche valide.";
                    Esito.AggiungiEsito(Stato);
                }
            }
            return Esito;
        }

        /// <summary>
        /// Valida che il codice CAB sia valido (con eventuale associazione ABI)
        /// </summary>
        public static CEsitoBase IsCABValido(string pCAB, string? pABI = null, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // Checks run in order: syntax, then existence of the CAB in any bank, then the ABI/CAB
            // pair. The pair check needs the filtered list from the previous step.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione CAB";
            Esito.RiferimentoValoreElaborato = "Valore: " + pCAB;
            // A null ABI leaves the reference text unchanged. An empty string is appended as "(ABI
            // associato: )".
            if (pABI != null)
            {
                Esito.RiferimentoValoreElaborato = Esito.RiferimentoValoreElaborato + " (ABI associato: " + pABI + ")";
            }

            // Validazione sintattica
            bool IsOk = (pCAB != null) && pCAB.ContieneSoloNumeri();
            if (!IsOk || (pCAB.Length != LunghezzaCAB))
            {
                var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                Stato.Descrizione = $"Il valore 'codice CAB' deve essere formato solo da numeri e deve essere lungo {LunghezzaCAB} caratteri";
                Esito.AggiungiEsito(Stato);
            }

            // Validazione scorporata, solo se abbiamo la banca
            if (!CCBI.ListaBanche.Any())
                return Esito;

            // Verifica se il CAB esiste (in qualsiasi banca)
            var FilialiConCAB = CCBI.ListaBanche.Where(b => b.CAB.Equals(pCAB, StringComparison.InvariantCultureIgnoreCase)).ToList();
            // If the CAB is not found, the method returns before the pair check, so only one
            // lookup error is reported.
            if (!FilialiConCAB.Any())
            {
                var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                Stato.Descrizione = $"Codice CAB {pCAB} non trovato nella lista delle banche valide.";
                Esito.AggiungiEsito(Stato);
                return Esito; // Se CAB non esiste, inutile controllare ABI
            }

            // Se fornito ABI, verifica la coppia ABI/CAB
            if (!string.IsNullOrEmpty(pABI))
            {
                // The pair is checked only among branches already filtered by CAB. ABI 03012 with
                // CAB 12700 passes only if some loaded entry has both.
                var EsisteAbinelCab = FilialiConCAB.Any(b => b.ABI.Equals(pABI, StringComparison.InvariantCultureIgnoreCase));
                if (!EsisteAbinelCab)
                {
                    var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                    Stato.Descrizione = $"Nell'istituto con ABI {pABI} non esiste il CAB {pCAB}.";
                    Esito.AggiungiEsito(Stato);
                }
            }
            return Esito;
        }

        /// <summary>
        /// Valida la sintassi del numero di conto corrente
        /// </summary>
        public static CEsitoBase IsNumeroValido(string pNumeroCC, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // Null is treated as "", so it fails the length rule but passes the alphanumeric rule,
            // because All on an empty string is true.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione Numero Conto Corrente";

            string Valore = pNumeroCC ?? "";
            Esito.RiferimentoValoreElaborato = $"Valore: {Valore}";

            if (Valore.Length != LunghezzaNumeroContoCorrente)
            {
                var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                Stato.Descrizione = $"Il numero di conto corrente deve essere lungo {LunghezzaNumeroContoCorrente} caratteri";
                Esito.AggiungiEsito(Stato);
            }

            // Deve essere alfanumerico
            if (!Valore.All(char.IsLetterOrDigit))
            {
                var Stato = new CEsitoBase(pEsitoSeNonValido, "");
                Stato.Descrizione = "Il numero di conto corrente deve contenere solo lettere e numeri";
                Esito.AggiungiEsito(Stato);
            }
            return Esito;
        }

        /// <summary>
        /// Restituisce la stringa IBAN filtrata solo per caratteri idonei
        /// </summary>
        public static string GetIbanPulito(string? pIBAN)
        {
            // Upper-cases and keeps only letters and digits. "it60 x054-2811101000000123456"
            // becomes "IT60X0542811101000000123456".
            string Valore = "";
            if (!string.IsNullOrEmpty(pIBAN))
            {
                string IBAN = pIBAN.ToUpper();
                foreach (var C in IBAN)
                {
                    if (char.IsLetterOrDigit(C))
                        Valore += C;
                }
            }
            return Valore;
        }

        /// <summary>
        /// Verifica se l'IBAN è italiano (inizia per "IT")
        /// Gestisce nulla/vuoto come "considerato italiano" per mantenere la safety net
        /// </summary>
        public static bool IsIbanItaliano(string? pIBAN)
        {
            // Null or blank counts as Italian, so IsIBANValido goes on to the length check and
            // reports a length error rather than "foreign".
            if (string.IsNullOrWhiteSpace(pIBAN))
                return true;
            return pIBAN.ToUpper().Trim().StartsWith("IT");
        }

        /// <summary>
        /// Valida che la stringa sia un IBAN valido italiano, con check di ABI, CAB e numero di conto corrente
        /// </summary>
        public static CEsitoBase IsIBANValido(string pIBAN, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // Every step after the country test needs exactly 27 characters. The Substring calls
            // in Scorpora and the check-digit loop rely on that.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione IBAN";

            string SoloCifre = GetIbanPulito(pIBAN);
            Esito.RiferimentoValoreElaborato = $"Valore: {SoloCifre}";

            // se l'IBAN non è italiano, non eseguiamo nessuna validazione
            if (!IsIbanItaliano(SoloCifre))
            {
                var EsitoNonValido = new CEsitoBase(pEsitoSeNonValido, "");
                EsitoNonValido.Descrizione = "La validazione di un iban straniero non è supportata";
                Esito.AggiungiEsito(EsitoNonValido);

                // restituiamo l'esito indipendente dal valore di pEsitoSeNonValido
                return Esito;
            }

            // lunghezza fissa per IBAN italiano valido
            if (SoloCifre.Length != LunghezzaIBAN)
            {
                var EsitoNonValido = new CEsitoBase(pEsitoSeNonValido, "");
                EsitoNonValido.Descrizione = $"Lunghezza non corretta ({SoloCifre.Length} caratteri invece di {LunghezzaIBAN})";
                Esito.AggiungiEsito(EsitoNonValido);
                return Esito;
            }

            // Verifica codice paese e decomposizione
            var ParteItaliana = Scorpora(SoloCifre);
            Esito.AggiungiEsito(CCBI.IsABIValido(ParteItaliana.ABI, pEsitoSeNonValido));
            Esito.AggiungiEsito(CCBI.IsCABValido(ParteItaliana.CAB, ParteItaliana.ABI, pEsitoSeNonValido));
            Esito.AggiungiEsito(CCBI.IsNumeroValido(ParteItaliana.NumeroCC, pEsitoSeNonValido));
            // inutile continuare a validare se una sola porzione non è valida.
            if (!Esito.IsOK)
                return Esito;

            // Calcolo check digit (Modulo 97-10)
            string Spostato = SoloCifre.Substring(4) + SoloCifre.Substring(0, 4);
            string Numerico = "";

            // A letter becomes its code minus 55: 'A' gives 10 and 'Z' gives 35, so "IT" becomes
            // "1829". Each letter adds one digit to the length.
            foreach (char c in Spostato)
            {
                if (char.IsLetter(c))
                    Numerico += (Convert.ToInt32(c) - 55).ToString();
                else
                    Numerico += c;
            }

            // Works on 7-digit chunks prefixed by the running remainder. The remainder is below
            // 97, so each chunk has at most 9 digits and fits an int. A valid IBAN leaves a
            // remainder of 1.
            int Mod = 0;
            for (int i = 0; i < Numerico.Length; i += 7)
            {
                string Parziale = Mod.ToString() + Numerico.Substring(i, Math.Min(7, Numerico.Length - i));
                if (int.TryParse(Parziale, out int risultato))
                {
                    Mod = risultato % 97;
                }
                else
                {
                    var EsitoSkip = new CEsitoBase(pEsitoSeNonValido, "");
                    EsitoSkip.Descrizione = "Errore nel parsing dell'IBAN durante il calcolo del check digit";
                    Esito.AggiungiEsito(EsitoSkip);
                    return Esito;
                }
            }

            if (Mod != 1)
            {
                var EsitoNonValido = new CEsitoBase(pEsitoSeNonValido, "");
                EsitoNonValido.Descrizione = "IBAN non valido (Check digit errato)";
                Esito.AggiungiEsito(EsitoNonValido);
            }

            return Esito;
        }

        /// <summary>
        /// Scorpora un IBAN in componenti
        /// </summary>
        public static CEsitoBase Scorpora(string pIBAN, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // Wraps the nullable overload in a result object. Dato holds the parts, or null when
            // the string is too short.
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Scorporo IBAN";
            var IBAN_Scorporato = CCBI.Scorpora(pIBAN);
            Esito.Dato = IBAN_Scorporato;

            if (IBAN_Scorporato == null)
            {
                var EsitoNonValido = new CEsitoBase(pEsitoSeNonValido, "");
                EsitoNonValido.Descrizione = $"Impossibile scorporare l'IBAN (IBAN vuoto, non italiano o formato errato).";
                Esito.AggiungiEsito(EsitoNonValido);
            }
            return Esito;
        }

        /// <summary>
        /// Scorpora un IBAN in componenti
        /// </summary>
        public static CIBAN_Scorporato? Scorpora(string pIBAN)
        {
            // Parts are taken by fixed position from the cleaned string: country 0-1, check 2-3,
            // CIN 4, ABI 5-9, CAB 10-14, account 15-26.
            CIBAN_Scorporato? IBAN_Scorporato = null;
            string SoloCifre = GetIbanPulito(pIBAN ?? "");

            // A string shorter than 27 characters makes Substring throw. The exception is logged
            // and null is returned, even if the earlier parts had been set.
            try
            {
                IBAN_Scorporato = new CIBAN_Scorporato();
                IBAN_Scorporato.CodicePaese = SoloCifre.Substring(0, 2);
                IBAN_Scorporato.CheckIBAN = SoloCifre.Substring(2, 2);
                IBAN_Scorporato.CIN = SoloCifre.Substring(4, 1);
                IBAN_Scorporato.ABI = SoloCifre.Substring(5, CCBI.LunghezzaABI);
                IBAN_Scorporato.CAB = SoloCifre.Substring(10, CCBI.LunghezzaCAB);
                IBAN_Scorporato.NumeroCC = SoloCifre.Substring(15, CCBI.LunghezzaNumeroContoCorrente);
            }
            catch (Exception exc)
            {
                App.Errori.LoggaErrore(exc.Message); // mantenuta log perché non sia "silente"
                IBAN_Scorporato = null;
            }
            return IBAN_Scorporato;
        }
    }
}
