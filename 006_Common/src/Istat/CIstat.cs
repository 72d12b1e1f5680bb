/*
 * Holds in-memory reference lists of Italian municipalities, foreign countries and postal codes,
 * filled from semicolon-separated lines by InizializzaLuoghi and CaricaCAP. It answers lookups and
 * random picks over those lists. Both lists are static and shared across the process, so a load
 * must come before any lookup, and each reload clears the previous content. Municipalities and
 * countries live together in Luoghi and are separated by runtime type through GetComuni and
 * GetNazioni. Lookups return a CEsitoBase whose Risultato signals success and whose Dato carries
 * the match, and TrovaLuogo sends a cadastral code to the municipality or country search by its
 * first letter.
 */
using Common.Entità;
using Common.Utility;
using System.Collections;
using System.Data;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Varie;
using Common.Validatori;
using Common.Istanza.Globale;

namespace Common.Istat
{
    public static class CIstat
    {
        #region Istat

        //https://ottimizza.com/recursos/lista-completa-de-paises-e-suas-siglas/
        
        #region Proprietà
        public static List<CIstat_Luogo> Luoghi { get; set; } = new List<CIstat_Luogo>();
        /// <summary>
        /// Filled only by CaricaCAP, which stores province and code trimmed and upper-cased;
        /// TrovaCAP and GetCAPCasuale read it.
        /// </summary>
        public static List<CIstat_CAP> CAP { get; set; } = new List<CIstat_CAP>();
        #endregion

        #region Funzioni
        #region Funzioni pubbliche
        /// <summary>
        /// Required digit count checked by CAP_IsValido; TrovaCAP itself does not check length.
        /// </summary>
        public const int LunghezzaCAP = 5;
        /// <summary>
        /// Filters Luoghi by province sigla with a case-insensitive comparison; a null or empty
        /// pProvincia keeps every entry. With pRimuoviElementoVuoto, entries with an empty
        /// cadastral code, such as the blank placeholders inserted by InizializzaLuoghi, are
        /// dropped. The result is a new list, so removing from it leaves Luoghi intact.
        /// </summary>
        public static List<CIstat_Luogo> GetListaLuoghi(string pProvincia = "", bool pRimuoviElementoVuoto = false)
        {
            var lLuoghi = Luoghi.Where(l => string.IsNullOrEmpty(pProvincia) || l.SiglaProvincia.Equals(pProvincia, StringComparison.OrdinalIgnoreCase)).ToList();
            if(pRimuoviElementoVuoto)
            {
                lLuoghi.RemoveAll(x => x.CodiceCatastale == "");
            }
            return lLuoghi;
        }
        /// <summary>
        /// Returns true for a non-empty code other than 'n.d' or 'n.d.' in any letter case, so
        /// 'N.D.' is rejected. The value is lower-cased before the emptiness check, so pCodice must
        /// not be null.
        /// </summary>
        public static bool IsCodiceValido(string pCodice)
        {
            var lVal = pCodice.ToLower();
            if (!string.IsNullOrEmpty(lVal))
                if (lVal != "n.d"
                    && lVal != "n.d.")
                    return true;
            return false;
        }

        /// <summary>
        /// ISO2 key that GetItalia uses to find Italy and GetNazioneCasuale uses to recognise it.
        /// </summary>
        public static string Italia_CodiceISO2 => "IT";

        #region File
        // Usato 'richiedi-cartelle-file' per scaricare i file dal sito di Istat
        // La procedura non è facilissima, secondo il sito va aggiornato ogni anno

        //https://www.istat.it/statistiche-per-temi/popolazione-e-famiglie/cittadini-non-comunitari/atlante-statistico-degli-stranieri-non-comunitari/#tab2

        //https://www.istat.it/storage/codici-unita-amministrative/Elenco-comuni-italiani.xlsx
        //https://www.istat.it/storage/codici-unita-amministrative/Storico-comuni-italiani.csv


        //https://www.istat.it/storage/codici-unita-amministrative/Elenco-codici-statistici-e-denominazioni-delle-unita-territoriali-estere.xlsx
        //https://www.istat.it/storage/codici-unita-amministrative/Storico_Dipendenze.csv

        public static string CartellaDati => App.GetCartellaPrincipale + "\\Istat";
        /// <summary>
        /// Paths are built with a backslash separator under CartellaDati.
        /// </summary>
        public static string GetPercorsoFileCAP => CartellaDati + "\\Cap.csv";
        public static string GetPercorsoFileComuni => CartellaDati + "\\Comuni.csv";
        public static string GetPercorsoFileNazioni => CartellaDati + "\\Nazioni.csv";

        /*
        Procedura di aggiornamento
        1) Download
            https://www.istat.it/storage/codici-unita-amministrative/Elenco-comuni-italiani.xlsx
            SiglaProvincia;Denominazione;Regione;CodiceCatastale;Cessato;SoppressoSostituito;AltriComuni;NomeItaliano;NomeStraniero
            https://www.istat.it/storage/codici-unita-amministrative/Storico-comuni-italiani.csv
            idComune;CodiceComune;SiglaProvincia;Provincia;Regione;DataIstituzione;DataSoppressione;CodiceCatastale;CodiceNuts1_2021;CodiceNuts2_2021;CodiceNuts3_2021;CodiceNuts1_2024;CodiceNuts2_2024;CodiceNuts32024;CodiceNuts1_2010;CodiceNuts2_2010;CodiceNuts3_2010;CodicePrefisso
            solo tra i comuni
        2) Caricare su Excel Elenco-comuni-italiani.xlsx
        3) Ordine colonne:
            SiglaProvincia	Denominazione	Regione	CodiceCatastale	Cessato	NomeItaliano	NomeStraniero
        4) Formattazione -> Formatta come tabele -> Converti in intervallo + il nome della tabella coincide con il nome del foglio
        5) File Storico-comuni-italiani.csv pulirlo male dato l'imprecisione del file:
            **SE FONTI VARIE** FORMATTARE COME LUOGHI ESTERI IN CSV -> DOPO TOGLIERE QUELLA PARTE
            Le righe comprese tra 'GRASSANO E RELATIVA FRAZIONE SCANZANO SCALO' e 'TUFILLO' vanno incollate in fondo
                            idComune;CodiceComune;SiglaProvincia;Provincia;Regione;DataIstituzione;DataSoppressione;CodiceCatastale;CodiceNuts1_2021;CodiceNuts2_2021;CodiceNuts3_2021;CodiceNuts1_2024;CodiceNuts2_2024;CodiceNuts32024;CodiceNuts1_2010;CodiceNuts2_2010;CodiceNuts3_2010;CodicePrefisso
            cambiare newline value del file da Windows a Unix
            Aprire Excel
            idComune;CodiceComune;SiglaProvincia;Provincia;Regione;DataIstituzione;DataSoppressione;CodiceCatastale;CodiceNuts1_2021;CodiceNuts2_2021;CodiceNuts3_2021;CodiceNuts1_2024;CodiceNuts2_2024;CodiceNuts32024;CodiceNuts1_2010;CodiceNuts2_2010;CodiceNuts3_2010;CodicePrefisso
                Importare
                    Lato sx: Importa tramite delimitatore ',' !!! ATTENZIONE
                    Scegliere di importare tramite delimitatore virgola
                    Lato dx: Importa selezionando ';'
                    Importa
            Copiare tutte le righe a partire da 2 fino all'ultima colonna
                                    SiglaProvincia;Denominazione;Regione;CodiceCatastale;Cessato;SoppressoSostituito;AltriComuni;NomeItaliano;NomeStraniero
                da relativo csv:    *;Comune sc;*;Codice catastale;0;0;0;NomeItaliano;NomeStraniero

            Ordine colonne:
            SiglaProvincia	Denominazione	Regione	CodiceCatastale	Cessato	SoppressoSostituito	AltriComuni	NomeItaliano	NomeStraniero
            Filtrato sulla colonna codice catastale -> eliminare quelli vuoti
            Formattazione -> Formatta come tabele -> Converti in intervallo + il nome della tabella coincide con il nome del foglio
            Ordine colonne -> SiglaProvincia	Denominazione	Regione	CodiceCatastale	Cessato	NomeItaliano	NomeStraniero
        6) Si generano i file CSV e quelli sorgenti rimangono la per comodità 
        */
        
        /*
        https://www.dol.gov.it/elenco-comuni-capoluogo-provincia-comune-cap/
        https://www.dol.gov.it/cap-export-excel/
        Procedura di aggiornamento
        0) scaricato: https://www.dol.gov.it/cap-export-excel/ (clicca su "Vai all'archivio Cap"
        1) Convertire il file Excel in col	Comune	Provincia	CAP	Nazione
        2) convertirlo in csv separato da ; mantenendo le intestazioni
        */
        #endregion
        public static CIstat_Comune GetComuneCasuale(Random? pRandom = null, bool pEscludiCessati = true)
        {
            // The blank entry added by InizializzaLuoghi is skipped. Requires at least one comune
            // that is not ceased when pEscludiCessati is set, otherwise the loop never ends. An
            // empty list makes the indexing throw.
            Random lRandom = pRandom ?? new Random();
            CIstat_Comune lComune;
            // The exit condition reads as (pEscludiCessati && Cessato) || empty code, because &&
            // binds tighter than ||. GetComuni rebuilds its list on every call, which happens
            // twice per draw here.
            do
            {
                lComune = GetComuni()[lRandom.Next(0, GetComuni().Count)];
            } while (pEscludiCessati && lComune.Cessato || lComune.CodiceCatastale == "");
            return lComune;
        }
        public static CIstat_Nazione GetItalia()
        {
            // Searches by ISO2 only, among active countries only. The as-cast yields null when
            // Dato holds no CIstat_Nazione.
            return TrovaNazione(Italia_CodiceISO2, "", "").Dato as CIstat_Nazione;
        }
        public static CIstat_Nazione GetNazioneCasuale(Random? pRandom = null, bool pEscludiItalia = true, bool pSoloAttive = true)
        {
            Random lRandom = pRandom ?? new Random();
            CIstat_Nazione lNazione;
            // Redraws until the country has a code accepted by IsCodiceValido, which also rejects
            // the blank placeholder. It must also not be Italy when pEscludiItalia is set and not
            // be ceased when pSoloAttive is set. If no country meets all three tests, the loop
            // does not end.
            do
            {
                lNazione = GetNazioni()[lRandom.Next(0, GetNazioni().Count)];
            } while (!IsCodiceValido(lNazione.CodiceCatastale)
                     ||
                     (pEscludiItalia && lNazione.CodiceISO2 == Italia_CodiceISO2)
                     ||
                     (pSoloAttive && lNazione.Cessato));
            return lNazione;
        }
        public static CIstat_CAP GetCAPCasuale(Random? pRandom = null, string? pProvincia = null)
        {
            Random lRandom = pRandom ?? new Random();
            // The province filter compares against the upper-cased argument, and CaricaCAP stores
            // provinces upper-cased, so 'mi' and 'MI' match alike. No trimming is applied to
            // pProvincia.
            var lCap = CAP as IEnumerable<CIstat_CAP>;
            if (!string.IsNullOrEmpty(pProvincia))
            {
                lCap = lCap.Where(x => x.Provincia == pProvincia.ToUpper());
            }
            var lCapList = lCap.ToList();
            // An empty filtered list makes Next(0, 0) return 0, and the indexing then throws.
            return lCapList[lRandom.Next(0, lCapList.Count)];
        }
        public static void MergeFileNazioni(string pFileRisultato, string pFileNazioniAttuali, string pFileNazioniCessate, string pFileNazioniADE)
        {
            App.StopIfDebugging();
        }
        public static void MergeFileComuni(string pFileRisultato, string pFileComuniAttuali, string pFileComuniCessati)
        {
            App.StopIfDebugging();
        }
        public static CIstat_Comune CreaComune(string pSiglaProvincia, string pDenominazione, string pRegione, string pCodiceCatastale, bool pCessato, string pNomeItaliano, string pNomeStraniero)
        {
            // Each call assigns a fresh Guid, so two comuni built from identical fields still have
            // distinct ids.
            var lComune = new CIstat_Comune();
            lComune.id = Guid.NewGuid();
            lComune.SiglaProvincia = pSiglaProvincia;
            lComune.Denominazione = pDenominazione;
            lComune.Regione = pRegione;
            lComune.CodiceCatastale = pCodiceCatastale;
            lComune.Cessato = pCessato;
            lComune.NomeItaliano = pNomeItaliano;
            lComune.NomeStraniero = pNomeStraniero;
            return lComune;
        }
        public static List<CIstat_Comune> GetComuni()
        {
            // Copies the matching entries into a new list on each call, so changes to the returned
            // list do not reach Luoghi.
            return Luoghi.OfType<CIstat_Comune>().ToList();
        }
        public static List<CIstat_Nazione> GetNazioni()
        {
            return Luoghi.OfType<CIstat_Nazione>().ToList();
        }

        /// <summary>
        /// Rebuilds Luoghi from scratch, and it is cleared even when both arrays are null. Each
        /// non-null section starts with a blank placeholder whose cadastral code is empty. The
        /// filters in GetListaLuoghi, GetComuneCasuale and GetNazioneCasuale rely on that empty
        /// code to skip it.
        /// </summary>
        public static void InizializzaLuoghi(string[] pSorgenteDatiComuni, string[] pSorgenteDatiNazioni)
        {
            Luoghi.Clear();
            if (pSorgenteDatiComuni is not null)
            {
                Luoghi.Add(CreaComune("", "", "", "", false, "", ""));
                // Reads from the first element, so no header is skipped, and stops before the last
                // one: a 3-element array gives 2 comuni plus the placeholder. Each line needs at
                // least 7 fields, with field 4 a text Convert.ToBoolean accepts ('True' or
                // 'False'), or the call throws.
                for (var lIdx = 0; lIdx < pSorgenteDatiComuni.Length - 1; lIdx++)
                {
                    var lCampi = pSorgenteDatiComuni[lIdx].Split(";");
                    Luoghi.Add(CreaComune(lCampi[0], lCampi[1], lCampi[2], lCampi[3], Convert.ToBoolean(lCampi[4]), lCampi[5], lCampi[6]));
                }
            }
            if (pSorgenteDatiNazioni is not null)
            {
                Luoghi.Add(CreaNazione("", "", "", "", "", "", false, ""));
                // Unlike the comuni loop, every line is read, the last included. Each line needs
                // at least 8 fields, with field 6 a boolean text.
                foreach (var lRigaNazione in pSorgenteDatiNazioni)
                {
                    var lCampi = lRigaNazione.Split(";");
                    Luoghi.Add(CreaNazione(lCampi[0], lCampi[1], lCampi[2], lCampi[3], lCampi[4], lCampi[5], Convert.ToBoolean(lCampi[6]), lCampi[7]));
                }
            }
        }
        /// <summary>
        /// Each given code narrows the query lazily and is added to lCriteri; all comparisons are
        /// lower-cased, which makes them case-insensitive. The ISO codes are ignored when
        /// whitespace-only, while the cadastral code is ignored only when empty. With no criterion
        /// the result is an error; otherwise the first match in load order wins, and Dato is set
        /// only when a match is found.
        /// </summary>
        public static CEsitoBase TrovaNazione(string pCodiceISO2, string pCodiceISO3, string pCodiceCF, bool pSoloAttuali = true)
        {
            CEsitoBase lEsito = new CEsitoBase(EsitoOperazione.OK);
            lEsito.Titolo = "Ricerca nazione";
            string lCriteri = "";
            var lNazioni = GetNazioni() as IEnumerable<CIstat_Nazione>;
            if (!string.IsNullOrWhiteSpace(pCodiceISO2))
            {
                var lCodiceISO2 = pCodiceISO2.ToLower();
                lCriteri = lCriteri.Concatena("Codice ISO2 = " + lCodiceISO2);
                lNazioni = lNazioni.Where(x => x.CodiceISO2.ToLower() == lCodiceISO2);
            }
            if (!string.IsNullOrWhiteSpace(pCodiceISO3))
            {
                var lCodiceISO3 = pCodiceISO3.ToLower();
                lCriteri = lCriteri.Concatena("Codice ISO3 = " + lCodiceISO3);
                lNazioni = lNazioni.Where(x => x.CodiceISO3.ToLower() == lCodiceISO3);
            }
            if (!string.IsNullOrEmpty(pCodiceCF))
            {
                var lCodiceCF = pCodiceCF.ToLower();
                lCriteri = lCriteri.Concatena("Codice C.F. = " + lCodiceCF);
                lNazioni = lNazioni.Where(x => x.CodiceCatastale.ToLower() == lCodiceCF);
            }
            if (lCriteri == "")
            {
                lEsito.Risultato = EsitoOperazione.Errore;
                lEsito.DescrizioneAggiuntiva = "Non sono stati impostati i criteri di ricerca";
            }
            else
            {
                // The active-only filter is added after the emptiness check, so on its own it
                // never counts as a search criterion.
                if (pSoloAttuali)
                {
                    lCriteri = lCriteri.Concatena("Solo attuali = SI");
                    lNazioni = lNazioni.Where(x => !x.Cessato);
                }
                lEsito.Descrizione = lCriteri;
                var lNazione = lNazioni.FirstOrDefault();
                if (lNazione is not null)
                {
                    lEsito.DescrizioneAggiuntiva = lNazione.ToString();
                    lEsito.Dato = lNazione;
                    // Can only be true with pSoloAttuali false; the ceased country's Suggerimento
                    // is then appended in brackets.
                    if (lNazione.Cessato)
                        lEsito.DescrizioneAggiuntiva += " (" + lNazione.Suggerimento + ")";
                }
                else
                {
                    lEsito.Risultato = EsitoOperazione.Errore;
                }
            }
            return lEsito;
        }
        public static CEsitoBase GetNazione(string pCodiceCatastale)
        {
            // On success for a municipality code, Dato is replaced by the Italy entry from
            // GetItalia, while a foreign code keeps the country found. Errors pass through
            // unchanged.
            var lEsito = TrovaLuogo(pCodiceCatastale);
            if (!lEsito.IsErrore)
            {
                var lLuogo = lEsito.Dato as CIstat_Luogo;
                if (lLuogo is CIstat_Comune)
                    lEsito.Dato = GetItalia();
            }
            return lEsito;
        }


        public static bool IsCodiceCatastaleLuogoItaliano(string pCodiceCatastale)
        {
            // A code whose first non-space character is 'Z' or 'z' counts as foreign. Any other
            // non-null code counts as Italian, including one that is blank after trimming.
            return !pCodiceCatastale.ToUpper().Trim().StartsWith("Z");
        }
        public static CEsitoBase TrovaLuogo(string pCodiceCatastale)
        {
            CEsitoBase lEsito = new CEsitoBase(EsitoOperazione.OK);
            lEsito.Titolo = "Trova luogo (ISTAT)";
            lEsito.Descrizione = "Codice: " + pCodiceCatastale;
            if (string.IsNullOrEmpty(pCodiceCatastale))
            {
                lEsito.Risultato = EsitoOperazione.Errore;
                lEsito.DescrizioneAggiuntiva = "Non è stato indicato il codice del luogo";
            }
            else
            {
                // Both branches search with active-only filtering off, so ceased places are found
                // too. The search result replaces lEsito, so the title and description set above
                // survive only for the empty-code error.
                if (IsCodiceCatastaleLuogoItaliano(pCodiceCatastale))
                {
                    lEsito = TrovaComune("", "", pCodiceCatastale, false);
                }
                else
                {
                    lEsito = TrovaNazione("", "", pCodiceCatastale, false);
                }
            }
            return lEsito;
        }
        /// <summary>
        /// A name matches when it equals Denominazione, NomeItaliano or NomeStraniero, ignoring
        /// case. On success Dato is a List&lt;CIstat_Comune&gt;, possibly empty. An empty list
        /// still counts as OK here; TrovaComune turns it into an error.
        /// </summary>
        public static CEsitoBase TrovaComuni(string pNome, string pProvincia, string pCodiceCatastale, bool pSoloAttuali)
        {
            CEsitoBase lEsito = new CEsitoBase(EsitoOperazione.OK);
            lEsito.Titolo = "Ricerca comuni";
            string lCriteri = "";
            var lComuni = GetComuni() as IEnumerable<CIstat_Comune>;
            if (!string.IsNullOrEmpty(pNome))
            {
                var lNome = pNome.ToLower();
                lCriteri = lCriteri.Concatena("Nome = " + lNome);
                lComuni = lComuni.Where(x => x.Denominazione.ToLower() == lNome
                                            || x.NomeItaliano.ToLower() == lNome
                                            || x.NomeStraniero.ToLower() == lNome);
            }
            if (!string.IsNullOrWhiteSpace(pProvincia))
            {
                var lProvincia = pProvincia.ToLower();
                lCriteri = lCriteri.Concatena("Prov. = " + lProvincia);
                lComuni = lComuni.Where(x => x.SiglaProvincia.ToLower() == lProvincia);
            }
            if (!string.IsNullOrEmpty(pCodiceCatastale))
            {
                var lCodiceCatastale = pCodiceCatastale.ToLower();
                lCriteri = lCriteri.Concatena("Codice = " + lCodiceCatastale);
                lComuni = lComuni.Where(x => x.CodiceCatastale.ToLower() == lCodiceCatastale);
            }
            if (lCriteri == "")
            {
                lEsito.Risultato = EsitoOperazione.Errore;
                lEsito.DescrizioneAggiuntiva = "Non sono stati impostati i criteri di ricerca";
            }
            else
            {
                if (pSoloAttuali)
                {
                    lCriteri = lCriteri.Concatena("Solo attuali = SI");
                    lComuni = lComuni.Where(x => !x.Cessato);
                }
                lEsito.Descrizione = lCriteri;
                lEsito.Dato = lComuni.ToList();
            }
            return lEsito;
        }
        public static CEsitoBase TrovaComune(string pNome, string pProvincia, string pCodiceCatastale, bool pSoloAttivi)
        {
            // Narrows the list to a single comune, and both zero matches and several matches
            // become errors. With several matches, one Warning child is added per candidate. Only
            // with exactly one match does Dato change from the list to that CIstat_Comune, so
            // after the errors decided here Dato still holds the list.
            var lEsito = TrovaComuni(pNome, pProvincia, pCodiceCatastale, pSoloAttivi);
            if (lEsito.IsOK)
            {
                var lComuni = lEsito.Dato as List<CIstat_Comune>;
                if (lComuni.Count == 0)
                {
                    lEsito.Risultato = EsitoOperazione.Errore;
                    lEsito.DescrizioneAggiuntiva = "Comune non trovato";
                }
                else if (lComuni.Count == 1)
                {
                    lEsito.DescrizioneAggiuntiva = lComuni[0].ToString();
                    lEsito.Dato = lComuni[0];
                }
                else
                {
                    lEsito.Risultato = EsitoOperazione.Errore;
                    lEsito.DescrizioneAggiuntiva = "Sono presenti " + lComuni.Count + " comuni duplicati";
                    foreach (var lComune in lComuni)
                    {
                        var lDetails = new CEsitoBase(EsitoOperazione.Warning);
                        lDetails.Gruppo = "Ambiguità nei risultato";
                        lDetails.Descrizione = lComune.ToString();
                        lEsito.AggiungiEsito(lDetails);
                    }
                }
            }
            return lEsito;
        }
        /// <summary>
        /// Checks the format first (non-empty, digits only, exactly LunghezzaCAP characters) and
        /// only then looks the code up. A format failure sets this result to pEsitoSeNonValido. A
        /// lookup failure is attached as a child result from TrovaCAP, which runs with its own
        /// default outcome rather than pEsitoSeNonValido.
        /// </summary>
        public static CEsitoBase CAP_IsValido(string pCAP, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            CEsitoBase lEsito = new CEsitoBase(EsitoOperazione.OK);
            lEsito.Titolo = "Validazione CAP";
            // Example: "0012" fails on length before any lookup.
            if (string.IsNullOrEmpty(pCAP)
                || !pCAP.ContieneSoloNumeri()
                || pCAP.Length != LunghezzaCAP)
            {
                lEsito.Descrizione = "Il valore 'CAP' deve essere formato solo da numeri e deve essere lungo " + LunghezzaCAP + " caratteri";
                lEsito.Risultato = pEsitoSeNonValido;
            }
            else
            {
                lEsito.AggiungiEsito(TrovaCAP(pCAP));
            }
            return lEsito;
        }
        public static CEsitoBase TrovaCAP(string pCAP, EsitoOperazione pEsitoSeNonValido = EsitoOperazione.Errore)
        {
            CEsitoBase lEsito = new CEsitoBase(EsitoOperazione.OK);
            lEsito.Titolo = "Verifica CAP";
            if(string.IsNullOrEmpty(pCAP))
            {
                lEsito.Risultato = pEsitoSeNonValido;
                lEsito.Descrizione = "CAP non valido";
            }
            // The lookup runs only while the result is still OK. It needs exact string equality
            // with the stored trimmed, upper-cased value, so a padded input such as ' 12345' is
            // not found.
            if (lEsito.IsOK)
            {
                var lCAP = CAP.Where(x => x.CAP == pCAP).FirstOrDefault();
                if (lCAP is not null)
                {
                    lEsito.Dato = lCAP;
                }
                else
                {
                    lEsito.Risultato = pEsitoSeNonValido;
                    lEsito.Descrizione = "CAP non trovato";
                }
            }
            return lEsito;
        }
        /// <summary>
        /// The first element is treated as a header and the last element is skipped as well, so a
        /// header, 3 rows and a trailing empty line (5 elements) give 3 entries. Field 2 gives the
        /// province and field 3 the code. The list is cleared first, even when there are no data
        /// rows.
        /// </summary>
        public static void CaricaCAP(string[] pSorgenteDati)
        {
            CAP.Clear();
            for (var lIdx = 1; lIdx < pSorgenteDati.Length - 1; lIdx++)
            {
                var lCampi = pSorgenteDati[lIdx].Split(";");
                CAP.Add(CreaCap(lCampi[2].Trim().ToUpper(), lCampi[3].Trim().ToUpper()));
            }
        }
        #endregion

        #region Funzioni private
        private static CIstat_CAP CreaCap(string pProvincia, string pCap)
        {
            CIstat_CAP lCap = new CIstat_CAP();
            lCap.Provincia = pProvincia;
            lCap.CAP = pCap;
            return lCap;
        }
        /// <summary>
        /// Parameter order matches the field order read by InizializzaLuoghi: ISO2, ISO3, name,
        /// cadastral code, two further codes, ceased flag and suggestion.
        /// </summary>
        private static CIstat_Nazione CreaNazione(string pISO2, string pISO3, string pDenominazione, string pCodiceCatastale, string pCodice770, string pCodicePostalizzazione, bool pCessato, string pSuggerimento)
        {
            return new CIstat_Nazione() { CodiceISO2 = pISO2, CodiceISO3 = pISO3, Denominazione = pDenominazione, CodiceCatastale = pCodiceCatastale, Codice770 = pCodice770, CodicePostalizzazione = pCodicePostalizzazione, Cessato = pCessato, Suggerimento = pSuggerimento};
        }
        #endregion
        #endregion

        #endregion
    }
}
