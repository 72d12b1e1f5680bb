/*
 * Validates Italian codici fiscali and P.IVA numbers, computes a personal code from a person's
 * data, and splits a code back into birthplace, sex and birth date. Every outcome comes back as a
 * CEsitoBase whose Risultato, Descrizione and Dato carry the verdict, the message and any produced
 * value. Two static lists, filled by CaricaCF_Errati and CaricaCF_Omocodici, are shared by every
 * check: VerificaBase rejects codes on the error list, and IsValido_Testuale accepts listed
 * omocodes without further checks. Empty lists simply skip those steps. IsValido sends all-digit
 * input to the numeric check and the rest to the textual one.
 */
using Common.Contesto;
using Common.Entità;
using Common.Estensioni;
using Common.Esterni;
using Common.GestioneErrori;
using Common.Interfacce;
using Common.Istat;
using Common.Persone;
using Common.Risposte;
using Common.Validatori;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Common.ADE
{
    public static class CADE_CF
    {
        // Codice Nato Estero: codice utilizzato xker le persone senza codice fiscale (quindi NON cittadini italiani)
#region CostantiClass
        public const string SIGLA_NATO_ESTERO = "EE";
#endregion

#region Costanti
#endregion


#region Generici

        // Dimensionamento
        public static int LunghezzaPIVA { get; set; } = 11;
        /// <summary>
        /// LunghezzaCF is the exact length IsValido_Testuale demands and LunghezzaPIVA the one
        /// IsValido_Numerico demands. Both are settable, but the textual scan reads fixed positions
        /// 0 to 15 and CalcolaCifraControlloPIVA reads fixed indices 0 to 9, so those routines
        /// assume 16 and 11.
        /// </summary>
        public static int LunghezzaCF { get; set; } = 16;

#endregion


#region CASE
        // ============================================================================================
        // ============================================================================================
        // ================ GESTIONE CASE                                                       ========
        // ============================================================================================
        // ============================================================================================
        // Gestione lista case
        public static List<CADE_CF_Errato> CFErrati { get; set; } = new List<CADE_CF_Errato>();
        /// <summary>
        /// Both lists are static and shared by every caller. Lookups compare strings exactly, which
        /// is why the loaders store entries upper-cased and trimmed and IsValido_Testuale
        /// normalises its input the same way before searching.
        /// </summary>
        public static List<CADE_CF_Omocodice> CFOmocodici { get; set; } = new List<CADE_CF_Omocodice>();

        // Caricamento informazioni su CF Errato
        public static void CaricaCF_Errati(string[] pSorgenteDati)
        {
            // Clearing first makes each load replace the previous contents rather than append to
            // them.
            CFErrati.Clear();
            // Starts at 1 and stops before the last element, so the first and last source lines
            // are never read; a source with fewer than three lines loads nothing.
            for (int ciclo = 1; ciclo < pSorgenteDati.Length - 1; ciclo++)
            {
                string[] riga = pSorgenteDati[ciclo].Split(";");
                // Column 0 holds the suggested correction and column 1 the wrong code, the reverse
                // of CreaCFErrato's argument order. A line without a semicolon makes riga[1] throw
                // IndexOutOfRangeException.
                CADE_CF_Errato caso = CreaCFErrato(riga[1].ToUpper().Trim(), riga[0].ToUpper().Trim());
                // Aggiunta elemento
                CFErrati.Add(caso);

            }
        }
        private static CADE_CF_Errato CreaCFErrato(string pCF, string pValoreSuggerito)
        {
            CADE_CF_Errato riga = new CADE_CF_Errato();

            riga.CF = pCF;
            riga.ValoreSuggerito= pValoreSuggerito;

            return riga;
        }
        // Caricamento informazioni su CF Omocodice
        public static void CaricaCF_Omocodici(string[] pSorgenteDati)
        {
            CFOmocodici.Clear();
            // Same row window as the error loader: the first and last source lines are skipped.
            for (int ciclo = 1; ciclo < pSorgenteDati.Length - 1; ciclo++)
            {
                string[] riga = pSorgenteDati[ciclo].Split(";");
                // Only column 1 is kept, but a line without a semicolon still throws on riga[1].
                CADE_CF_Omocodice caso = CreaCFOmocodice(riga[1].ToUpper().Trim());
                // Aggiunta elemento
                CFOmocodici.Add(caso);
            }
        }
        private static CADE_CF_Omocodice CreaCFOmocodice(string pCF)
        {
            CADE_CF_Omocodice riga = new CADE_CF_Omocodice();

            riga.CF = pCF;

            return riga;
        }
#endregion

#region Validazione
        // Verifica codice fiscale personale
        private static CEsitoBase VerificaBase(string pCF)
        {
            // start
            CEsitoBase esito = new(EsitoOperazione.OK);
            esito.Titolo = "Validazione C.F. / P.IVA";
            esito.DescrizioneAggiuntiva = pCF;

            // verifica nullo
            if (string.IsNullOrEmpty(pCF))
            {                
                // Null and empty both end as Errore here, so the textual and numeric callers never
                // reach their Length and character accesses with such input.
                esito.Risultato = EsitoOperazione.Errore;
                esito.Descrizione = "Codice fiscale / P.IVA non indicato";
            }

            // verifica errato
            else
            {
                // Exact, case-sensitive match against the loaded list. The textual caller
                // upper-cases and trims first, while the numeric caller passes its input
                // unchanged.
                CADE_CF_Errato? errato = CFErrati.Where(cf => cf.CF == pCF).FirstOrDefault();
                if( errato != null)
                {
                    esito.Risultato = EsitoOperazione.Errore;
                    esito.Descrizione = "Codice fiscale / P.IVA già segnalato come NON presente in anagrafe tributaria";

                    // Aggiunta valore correzione
                    if (errato.ValoreSuggerito != "")
                    {
                        esito.Descrizione += " - correzione suggerita: " + errato.ValoreSuggerito;
                        // The suggestion is also exposed in Dato. With an empty suggestion, only
                        // the base message is set and Dato is left as it was.
                        esito.Dato = errato.ValoreSuggerito;
                    }

                }
            }

            // Fine
            return esito;
        }
        // Verifica che il CF sia coerente con i dati della persona fisica
        public static CEsitoBase IsCoerente(string? pCF, string pCognome, string pNome, DateOnly? pDataNascita, string pSesso, string pCodiceCatastale)
        {
            // Start
            CEsitoBase esito = new CEsitoBase(EsitoOperazione.OK);
            esito.Titolo = "Validazione coerenza C.F. con i dati della persona fisica";
            esito.DescrizioneAggiuntiva = pCF;

            if (string.IsNullOrEmpty(pCF))
            { 
                // A missing code is graded only Warning, and the comparison below runs only while
                // esito.IsOK holds.
                esito.Risultato = EsitoOperazione.Warning;
                esito.Descrizione = "Codice fiscale non presente";
            }
            
            if (esito.IsOK)
            {
                // Calcolo CF partendo dai dati
                var esitoCF = pDataNascita.HasValue ? CalcolaCF_Personale(pCognome, pNome, pDataNascita.Value, pSesso, pCodiceCatastale) : new CEsitoBase(EsitoOperazione.Errore);
                // A missing birth date becomes an Errore result without calling the calculator, so
                // it lands in the same Warning as a missing name, surname, sex or birthplace.
                if( esitoCF.IsOK == false )
                { 
                    esito.Risultato = EsitoOperazione.Warning;
                    esito.Descrizione = "Impossibile verificare la coerenza del C.F. se non sono presenti nome, cognome, sesso, luogo e data nascita.";
                }

                else
                {
                    // Both sides are upper-cased, so case alone never makes them differ; no
                    // trimming is applied to pCF.
                    string CFDaDati = (esitoCF.Dato as string)!.ToUpper();
                    string CFDaVerificare = pCF!.ToUpper();
                    if (CFDaDati != CFDaVerificare)
                    {
                        esito.Descrizione = "Il C.F. da verificare (" + CFDaVerificare + ") non corrisponde a quello calcolato partendo dai dati della persona (" + CFDaDati + ")";
                        // A mismatch is graded WarningRed, which ranks just below Annullato and
                        // Errore in EsitoOperazione, not Errore itself.
                        esito.Risultato = EsitoOperazione.WarningRed;
                    }
                }
            }

            return esito;
        }
        // Verifica codice fiscale personale testuale
        public static CEsitoBase IsValido_Testuale(string? pCF, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // tolgo spazi e rendo maiuscolo
            string? codiceFiscaleDaVerificare = pCF?.Trim().ToUpper();

            // charset
            const string charPari = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // charDispari and charOrdineControllo hold the same alphabet: the first turns a letter
            // into 0-25, the second turns the final remainder back into the expected check letter.
            // charLettere lists the twelve letters allowed at the month position.
            const string charDispari = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            const string charLettere = "ABCDEHLMPRST";
            const string charOrdineControllo = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Gives the accepted character class for each of the first 15 positions, using the
            // codes listed in the loop. Positions 0-5 and 11 take letters, 6-7, 9-10 and 12-14
            // take a digit or letter, and 8 takes a charLettere letter.
            byte[] decodeType = new byte[15] { 1, 1, 1, 1, 1, 1, 0, 0, 2, 0, 0, 1, 0, 0, 0 };
            // Indexed by a character's 0-25 value, this supplies the weight added at positions 0,
            // 2 … 14; positions 1, 3 … 13 add the 0-25 value itself.
            int[] valori = new int[] {1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };

            // Start
            CEsitoBase esito = new CEsitoBase(EsitoOperazione.OK);
            esito.Titolo = "Validazione C.F. persona fisica";
            esito.DescrizioneAggiuntiva = codiceFiscaleDaVerificare;

            // verifica a priori se è tra quelli errati
            var esitoBase= VerificaBase(codiceFiscaleDaVerificare);
            // Null or empty input and codes on the error list are settled here. Later steps run
            // only while esito.IsOK holds, which also keeps the Length access below from meeting
            // null.
            esito.AggiungiEsito(esitoBase);

            // codice fiscale non precedentemente indicato come errato
            if (esito.IsOK)
            {

                // Verifica se presente in lista C.F. omocodici
                var omocodice = CFOmocodici.Where(cf => cf.CF == codiceFiscaleDaVerificare).FirstOrDefault();
                // A listed omocode is accepted as is, skipping the length, character-class and
                // check-letter tests.
                if (omocodice != null)
                {
                    esito.Descrizione = "Valido in quanto presente nella lista dei C.F. omocodici";
                }

                else
                {
                    // verifica nullo e lunghezza
                    if (codiceFiscaleDaVerificare.Length != LunghezzaCF)
                    {
                        // Failures from here on use the caller's severity, whereas a hit in
                        // VerificaBase is always Errore.
                        esito.Risultato = pEsitoSeNonValido;
                        esito.Descrizione = "Il codice fiscale è lungo " + codiceFiscaleDaVerificare.Length + " caratteri invece di " + LunghezzaCF + ")";
                    }

                    // verifica passo passo
                    else
                    {
                        int verificaCarattereControllo = 0;
                        // Starts true at position 0, so positions 0, 2 … 14 take the valori weight
                        // and the odd positions their plain value.
                        bool indicePari = true;
                        for (int indice = 0; indice < 15; indice++)
                        {
                            // aggiunto indici
                            char car = codiceFiscaleDaVerificare[indice];

                            // Tipologia carattere
                            // 0: Numeri e lettere
                            // 1: Lettere
                            // 2: Lettere selezionate
                            int applicazione = decodeType[indice];

                            int val = -1;
                            // Class 0 first looks in charPari, where digits sit at 0-9. A letter
                            // lands past 9 and is re-read as its alphabet position, so '5' gives 5
                            // and 'C' gives 2.
                            if (applicazione == 0)
                            {
                                // carattere basato su numeri e lettere
                                val = charPari.IndexOf(car);
                                // Se valore maggiore di 9, elimino i numeri e verifico lettere
                                if (val > 9) val = charDispari.IndexOf(car);
                            }
                            else if (applicazione == 1)
                            {
                                // Solo lettere
                                val = charDispari.IndexOf(car);
                            }
                            else if (applicazione == 2)
                            {
                                // Lettere particolari
                                if (charLettere.Contains(car)) val = charDispari.IndexOf(car);
                            }

                            // Errore
                            if (val == -1)
                            {
                                // The first invalid character stops the scan. The message shows
                                // the character in angle brackets at its 1-based position.
                                esito.Risultato = pEsitoSeNonValido;
                                esito.Descrizione = "Carattere non valido alla posizione " + (indice + 1) + ": " + codiceFiscaleDaVerificare.Substring(0, indice) + " <" + codiceFiscaleDaVerificare[indice] + "> " + codiceFiscaleDaVerificare.Substring(indice + 1, codiceFiscaleDaVerificare.Length - (indice + 1));
                                break;
                            }

                            // Metto il valore in base ad indici Pari/Dispari
                            verificaCarattereControllo += indicePari ? valori[val] : val;
                            indicePari = !indicePari;
                        }

                        // Verifica carattere di controllo
                        if (esito.IsOK)
                        {
                            // verifico carattere controllo
                            verificaCarattereControllo -= verificaCarattereControllo / 26 * 26;
                            // The sum has just been reduced modulo 26 by subtraction, e.g. 83 -
                            // 3×26 = 5. The letter at that index, here 'F', must equal the
                            // character at position 15.
                            if (charOrdineControllo[verificaCarattereControllo].ToString() != codiceFiscaleDaVerificare.Substring(15, 1))
                            {
                                esito.Risultato = pEsitoSeNonValido;
                                esito.Descrizione = "Il carattere di controllo non è corretto";
                            }
                        }
                    }
                }
            }

            // fine
            return esito;
        }
        // Calcolo cifra di controllo per P.IVA
        private static int CalcolaCifraControlloPIVA(string pPartitaIVA)
        {
            int passo, produzioneParziale;
            int totaleControlloPIVA = 0; // un intero

            // Digits at indices 0, 2, 4, 6 and 8 are added unchanged. The next loop doubles those
            // at 1, 3, 5, 7 and 9 and subtracts 9 from any two-digit product, which equals summing
            // its digits.
            for (passo = 0; passo <= 8; passo += 2)
                totaleControlloPIVA = totaleControlloPIVA + Convert.ToInt32(pPartitaIVA[passo].ToString());
            for (passo = 1; passo <= 9; passo += 2)
            {
                // Convert.ToInt32 throws FormatException on a non-digit, so the string must be all
                // digits and at least ten long.
                produzioneParziale = Convert.ToInt32(pPartitaIVA[passo].ToString()) * 2;
                if (produzioneParziale >= 10)
                    produzioneParziale = produzioneParziale - 9;
                totaleControlloPIVA = totaleControlloPIVA + produzioneParziale;
            }
            // The check digit brings the total up to a multiple of 10. For 1234567890, the even
            // indices give 1+3+5+7+9=25 and the odd ones 4+8+3+7+0=22, a total of 47, so the digit
            // is 3.
            if (totaleControlloPIVA % 10 == 0)
                produzioneParziale = 0;
            else
                produzioneParziale = 10 - totaleControlloPIVA % 10;

            return produzioneParziale;
        }
        // Verifica codice fiscale personale numerico
        public static CEsitoBase IsValido_Numerico(string? pCF, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // start
            CEsitoBase esito = new(EsitoOperazione.OK);
            esito.Titolo = "Validazione C.F. numerico / P.IVA";
            esito.DescrizioneAggiuntiva = pCF;

            // verifica a priori se è tra quelli errati
            var esitoBase= VerificaBase(pCF);
            // VerificaBase runs first, so null, empty or listed codes fail as Errore whatever
            // pEsitoSeNonValido says. The null-forgiving accesses below therefore only see
            // non-empty input.
            esito.AggiungiEsito(esitoBase);
            if ( esito.IsOK)
            { 
                // Verifiche
                if (pCF!.ContieneSoloNumeri() == false)
                {
                    // The tests run in a fixed order and the first failure wins: characters, then
                    // length, then all zeros, then the check digit.
                    esito.Risultato = pEsitoSeNonValido;
                    esito.Descrizione = "Codice fiscale numerico / P.IVA Contiene caratteri non validi.";
                }

                // verifica nullo e lunghezza
                else if (pCF!.Length != LunghezzaPIVA)
                {
                    esito.Risultato = pEsitoSeNonValido;
                    esito.Descrizione = "Codice fiscale numerico / P.IVA lungo " + pCF!.Length + " caratteri invece di " + LunghezzaPIVA + ")";
                }

                // verifica codici slavati
                else if (pCF! == new String('0', LunghezzaPIVA))
                {
                    // Eleven zeros would otherwise pass, since their total is 0, the computed
                    // check digit is 0 and the last digit is 0.
                    esito.Risultato = pEsitoSeNonValido;
                    esito.Descrizione = "Il codice fiscale numerico non può essere composto da solo \"0\"";
                }

                // verifica cifra di controllo
                else
                {
                    // Only reached with exactly LunghezzaPIVA digits, which meets
                    // CalcolaCifraControlloPIVA's need for ten readable digits; the last digit
                    // must equal the computed one.
                    int verificaCifraControllo = CalcolaCifraControlloPIVA(pCF!);
                    if (Convert.ToInt32(pCF![LunghezzaPIVA - 1].ToString()) != verificaCifraControllo)
                    {
                        esito.Risultato = pEsitoSeNonValido;
                        esito.Descrizione = "Il carattere di controllo non è corretto";
                    }
                }
            }

            return esito;
        }
#endregion

#region Calcolo
        // Calcolo codice fiscale personale
        public static CEsitoBase CalcolaCF_Personale(string pCognome, string pNome, DateOnly pDataNascita, string pSesso, string pCodiceCatastale)
        {
            // Valori
            string consonanti = "";
            // These buffers are used first for the surname, then cleared and refilled for the
            // name.
            string vocali = "";

            int contatore;
            long valore;
            long sommaValori;


            // Valori elaborati
            string codiceCalcolato, caratterePari, carattereDispari;

            // Codifica per il calcolo del codice di controllo
            // Parità (pari = 0, dispari = 1)
            // Ricerca (0 = tutto, 1 = solo lettere, 2 = lettere selezionate)
            const string charRicercaDispari = "A0B1C2D3E4F5G6H7I8J9KKLLMMNNOOPPQQRRSSTTUUVVWWXXYYZZ";
            const string charDecode = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            const string charVocali = "AEIOU";
            const string charConsonanti = "BCDFGHJKLMNPQRSTVWXYZ";
            // Maps month 1-12 to a letter by index, e.g. March to 'C'.
            const string charLettere = "ABCDEHLMPRST";

            // Sostituzione accenti
            string nome = pNome.SostituisciAccenti(false)?.ToUpper().Trim()!;
            string cognome = pCognome.SostituisciAccenti(false)?.ToUpper().Trim()!;
            // Sex is only checked for emptiness here; below, anything other than "F" is coded as
            // male.
            string sesso = pSesso?.ToUpper().Trim()!;

            // Start
            CEsitoBase esito = new(EsitoOperazione.OK);
            esito.Titolo = "Calcolo C.F. personale";

            // verifiche
            if (String.IsNullOrEmpty(cognome))
            {
                // Every missing field adds its own Errore, so one call reports all problems
                // instead of stopping at the first.
                CEsitoBase esito2 = new(EsitoOperazione.Errore);
                esito2.Descrizione = esito.Descrizione.Concatena("Il cognome non può essere nullo");
                esito.AggiungiEsito(esito2);
            }
            if (String.IsNullOrEmpty(nome))
            {
                var esito2 = new CEsitoBase(EsitoOperazione.Errore);
                esito2.Descrizione = "Il nome non può essere nullo";
                esito.AggiungiEsito(esito2);
            }
            if (String.IsNullOrEmpty(sesso))
            {
                var esito2 = new CEsitoBase(EsitoOperazione.Errore);
                esito2.Descrizione = "Il sesso non è stato indicato";
                esito.AggiungiEsito(esito2);
            }
            if (String.IsNullOrEmpty(pCodiceCatastale))
            {
                var esito2 = new CEsitoBase(EsitoOperazione.Errore);
                esito2.Descrizione = "Indicare il luogo di nascita";
                esito.AggiungiEsito(esito2);
            }
            if (pDataNascita.IsValida(false) == false)
            {
                var esito2 = new CEsitoBase(EsitoOperazione.Errore);
                esito2.Descrizione = "Indicare la data di nascita";
                esito.AggiungiEsito(esito2);
            }

            // fino a qui tutto ok
            if (esito.IsErrore == false)
            { 
                // Preparazione interi
                DateOnly dataNascita = pDataNascita;

                // Cognome: 3 consonanti non contigue
                for (contatore = 0; contatore <= cognome.Length - 1; contatore++)
                {
                    string carattere = cognome[contatore].ToString();
                    if (charVocali.Contains(carattere)) vocali += carattere;
                    else if (charConsonanti.Contains(carattere)) consonanti += carattere;
                    // The scan stops at the third consonant, so vowels after it are never
                    // collected; ROSSI yields RSS.
                    if (consonanti.Length == 3) break;
                }
                // With fewer than three consonants, vowels in order of appearance fill the gap: FO
                // stays FO here and becomes FOX after the X padding.
                if (consonanti.Length < 3)
                {
                    contatore = 3 - consonanti.Length;
                    if (vocali.Length < contatore)
                        consonanti += vocali;
                    else
                        consonanti += vocali.Substring(0, contatore);
                }

                // aggiunta X se mancante
                contatore = 3;
                consonanti = consonanti.Riempi('X', contatore, false);

                // The three surname letters start the code, and the buffers are then cleared for
                // the name.
                codiceCalcolato = consonanti;
                vocali = "";
                consonanti = "";

                // Nome: 1, 3, 4 consonante non contigua
                for (contatore = 0; contatore <= nome.Length - 1; contatore++)
                {
                    // Unlike the surname, the name is scanned to the end, because with four or
                    // more consonants the 1st, 3rd and 4th are taken: GIANFRANCO gives GNFRNC and
                    // then GFR.
                    string carattere = nome[contatore].ToString();
                    if (charVocali.Contains(carattere)) vocali += carattere;
                    else if (charConsonanti.Contains(carattere)) consonanti += carattere;
                    else
                    {
                    }
                }

                // verifiche
                if (consonanti.Length >= 4)
                    consonanti = consonanti[..1] + consonanti.Substring(2, 2);

                else if (consonanti.Length == 3)
                {
                }

                else
                {
                    // With fewer than three consonants, consonants come before vowels and short
                    // results get X: EVA gives VEA and LI gives LIX.
                    string resto = consonanti + vocali;
                    switch (resto.Length)
                    {
                        case 2:
                            resto = resto + "X";
                            break;
                        case 1:
                            resto = resto + "XX";
                            break;
                        default:
                            break;
                    }
                    consonanti = resto.Tronca(3);
                }
                // aggiunta X se mancante
                consonanti = consonanti.Riempi('X', 3, false);

                // Unione parziali
                codiceCalcolato = codiceCalcolato + consonanti;

                // Anno di Nascita: ultime 2 cifre
                codiceCalcolato += Convert.ToString(dataNascita.Year).Substring(2, 2);

                // Mese di Nascita: lettere selezionate
                codiceCalcolato += charLettere[dataNascita.Month - 1];

                // Sesso e giorno di nascita
                if (sesso.ToUpper() == "F")
                    codiceCalcolato += (dataNascita.Day + 40).ToString("00");
                else
                    codiceCalcolato = codiceCalcolato + dataNascita.Day.ToString("00");

                // Luogo di nascita
                codiceCalcolato += pCodiceCatastale;

                // Calcolo carattere di controllo
                sommaValori = 0;
                // The code has 15 characters here only if pCodiceCatastale has four. They are six
                // name letters, two year digits (85 for 1985), the month letter, two day digits
                // (day 7 becomes 47 for "F") and the catastale code appended without upper-casing
                // or trimming.
                for (contatore = 0; contatore <= 14; contatore++)
                {
                    // contatore walks 0, 2 … 14. Each pass reads the character at an even index
                    // and then the next one, and the extra increment at the end of the body makes
                    // the step two. Index 14 has no partner, hence the break.
                    caratterePari = codiceCalcolato[contatore].ToString();

                    // valore pari
                    valore = "B1A0KKPPLLC2QQD3RRE4VVOOSSF5TTG6UUH7MMI8NNJ9WWZZYYXX".IndexOf(caratterePari) + 1;
                    // valore is a 1-based index, so valore - 1 restores it. Masking with 0x7ffe
                    // clears the low bit and halving gives the value, because each value occupies
                    // two adjacent slots.
                    sommaValori += (valore - 1 & 0x7ffe) / 2;
                    if (contatore == 14) break;

                    // valore dispari
                    carattereDispari = codiceCalcolato[contatore + 1].ToString();
                    // In charRicercaDispari, 'B' at index 2 and '1' at index 3 both give 1, and
                    // 'K' at 20 and 21 gives 10.
                    valore = charRicercaDispari.IndexOf(carattereDispari) + 1;
                    sommaValori += (valore - 1 & 0x7ffe) / 2;
                    contatore += 1;
                }
                // The sum modulo 26 picks the check letter from charDecode, with 0 giving 'A'.
                sommaValori %= 26;

                // Risultato finale
                codiceCalcolato = codiceCalcolato + charDecode[Convert.ToInt32(sommaValori)];

                // ulteriori verifiche di correttezza
                var esito2 = IsValido_Testuale(codiceCalcolato);
                // The finished code is re-checked with IsValido_Testuale, which also consults
                // CFErrati; Dato is set only if the merged result is still not an error.
                esito.AggiungiEsito(esito2);

                // parametri di uscita
                if (esito.IsErrore == false)
                {
                    esito.Dato = codiceCalcolato;
                }
            }

            return esito;
        }
#endregion

#region Verifica CF autodeterminante (PV + CF)

        // Verifica CF autodeterminante (PV + CF)
        public static CEsitoBase IsValido(string? pCF, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            // All-digit input goes to the VAT check, with the same rejection severity.
            if (pCF.ContieneSoloNumeri())
                return IsValido_Numerico(pCF, pEsitoSeNonValido);
            else
                return IsValido_Testuale(pCF, pEsitoSeNonValido);

        }
#endregion

#region Scomposizione
        // Scomposizione CF
        public static CEsitoBase ScorporaCF_Personale(string pCF)
        {
            // Start
            CEsitoBase esito = new(EsitoOperazione.OK);
            esito.Titolo = "Scorporo C.F. personale";
            esito.Descrizione = pCF;

            // verifica
            var esito2 = IsValido_Testuale(pCF, EsitoOperazione.Errore);
            // Validation uses Errore severity, so decoding normally starts only on a code whose
            // positions hold the right character classes, including a month letter at index 8.
            // Listed omocodes skip those class tests.
            esito.AggiungiEsito(esito2);
            if (esito.IsOK)
            {
                // Scorpora CF
                CADE_CF_Scorporato cf = new CADE_CF_Scorporato();
                cf.CF = pCF.Trim().ToUpper();
                // Omocodia: le lettere al posto delle cifre (L=0 ... V=9) tornano cifre per la scomposizione
                char[] cifre = cf.CF.ToCharArray();
                // Only the seven digit slots are converted. The month letter at 8 and the first
                // birthplace character at 11 stay letters, so cf.CF keeps the code as given while
                // cfBase is its digit form.
                foreach (int i in new[] { 6, 7, 9, 10, 12, 13, 14 }) if ("LMNPQRSTUV".Contains(cifre[i])) cifre[i] = (char)('0' + "LMNPQRSTUV".IndexOf(cifre[i]));
                string cfBase = new string(cifre);

                // Luogo nascita
                esito2 = CIstat.TrovaLuogo(cfBase.Substring(11, 4));
                // The birthplace is looked up from characters 11-14 of the digit form, and further
                // decoding runs only while the merged result stays OK.
                esito.AggiungiEsito(esito2);

                if( esito.IsOK)
                { 
                    cf.LuogoNascita = esito2.Dato as CIstat_Luogo;

                    // Anno
                    string anno = cfBase.Substring(6, 2);

                    // Mese
                    string mese = ("ABCDEHLMPRST".IndexOf(cf.CF[8]) + 1).ToString(); // +1 pechè come anche sotto parte da 0 e non da 1

                    // Giorno
                    int giorno = Convert.ToInt32(cfBase.Substring(9, 2));
                    // Day values of 41 or more mark a female, so 47 becomes day 7 with sex F.
                    if (giorno >= 41)
                    {
                        // Sesso (Femmina)
                        cf.Sesso = "F";
                        giorno -= 40;
                    }
                    else
                    {
                        // Sesso (Maschio)
                        cf.Sesso = "M";
                    }
                    // The two-digit year is first taken in the 2000s.
                    cf.DataNascita = new DateOnly(2000 + Convert.ToInt32(anno), Convert.ToInt32(mese), giorno);
                    // The two digits are first read as 20yy and moved back a century when that
                    // year is after the current one, so 85 becomes 1985.
                    if (cf.DataNascita.Year > DateTime.Today.Year)
                    {
                        cf.DataNascita = cf.DataNascita.AddYears(-100);
                    }

                    // Fine
                    esito.Dato = cf;
                }
            }

            // fine
            return esito;
        }
#endregion
    }
}
