using Common.GestioneErrori;
using Common.Validatori;
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using System.Reflection;

namespace Fiscali.Forniture
{
    /// <summary>
    /// Base per tutte le classi che gestiscono le diverse tipoogie di fornitura ADE
    /// </summary>
    public abstract class CFornituraADE : CTracciatoConRecord
    {
        #region Gestione Condomini
        /// <summary>
        /// Each concrete filing maps its own record type to a condominium; the record passed in is
        /// always of that filing's record type.
        /// </summary>
        protected abstract CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord);

        #endregion

        #region Funzioni obbligatorie
        public abstract TipoFornituraADE GetTipoFornitura();
        public abstract int GetAnnoFiscale();
        public abstract string GetCodiceFornitura();
        /// <summary>
        /// Basta il codice fornitura, salvo per le forniture che lo condividono con un'altra.
        /// </summary>
        protected virtual bool IsTestaDellaFornitura(string pTesta) => true;
        #endregion

        #region Costruttori

        /// <summary>
        /// Istanzi la fornitura ADE
        /// </summary>
        public CFornituraADE()
        {
            // Filings are written entirely in upper case.
            ScriviTuttoMaiuscolo = true;
        }
        #endregion

        #region Gestione overrides
        /// <summary>
        /// Checks that the first line contains the filing code before parsing, so a file of another
        /// kind is refused instead of being misread.
        /// </summary>
        public override void Leggi(string pTestoTracciato)
        {
            using (StringReader oReader = new StringReader(pTestoTracciato))
            {
                string sID = GetCodiceFornitura();
                string? sPrimaRiga = oReader.ReadLine();

                // Empty text has no first line and skips the check, going on to the base parse.
                if (sPrimaRiga != null)
                    if (!sPrimaRiga.Contains(sID)) throw new InvalidDataException("Il testo del tracciato non contiene il codice fornitura, " + sID + ". Controllare che il file sia corretto.");
            }

            base.Leggi(pTestoTracciato);
        }

        /// <summary>
        /// Istanzia e carica una Fornitura da file, senza sapere la tipologia.
        /// </summary>
        /// <param name="pPercorsoFile">Percorso del file di fornitura ADE da caricare</param>
        /// <returns>Istanza della fornitura corretta</returns>
        /// <exception cref="InvalidDataException">Se il file è vuoto o non riconosciuto come fornitura ADE</exception>
        /// <exception cref="NotSupportedException">Se il file non rappresenta una fornitura ADE attualmente gestuita</exception>
        public static CFornituraADE CreaFornituraDaFile(string pPercorsoFile)
        {
            // Leggo la riga 1 del tracciato, dovrebbe corrispondere alla testate ADE (deve contenere il codice fornitura).
            string? sTesta = File.ReadLines(pPercorsoFile).FirstOrDefault()?.Trim();
            // The code is read from characters 16 to 20, so a shorter header cannot hold it.
            if (string.IsNullOrEmpty(sTesta) || sTesta.Length < 20) //Controllo minimo sulla lunghezza della riga  pari ad un tipo record + struttura fissa + CF
                throw new InvalidDataException("File non valido.");

            // The five-character code sits at zero-based index 15, matching CodiceFornitura at
            // position 16, length 5 in the header record.
            string sCodiceFornitura = sTesta.Substring(15, 5);

            foreach(char cCar in sCodiceFornitura)
                if (!Char.IsLetter(cCar) && !Char.IsDigit(cCar)) throw new InvalidDataException("Codice fornitura contiene caratteri non validi, controllare il tipo di file.");


            // Trovare tutte le classi derivate da CFornituraADE
            Type tipoBase = typeof(CFornituraADE);
            Assembly assembly = tipoBase.Assembly;

            // Every concrete filing type in this assembly is a candidate; each one needs a public
            // parameterless constructor for Activator.CreateInstance to work.
            var tipiDerivati = assembly.GetTypes()
                                        .Where(t => !t.IsAbstract && tipoBase.IsAssignableFrom(t));

            foreach (Type tipo in tipiDerivati)
            {
                // A new instance is created only to ask for its code; the first type whose code and header
                // match reads the whole file.
                if (Activator.CreateInstance(tipo) is CFornituraADE oFornitura)
                    if (oFornitura.GetCodiceFornitura() == sCodiceFornitura && oFornitura.IsTestaDellaFornitura(sTesta))
                    {
                        // The whole file is read only after a type has been found, so an
                        // unsupported file costs just its first line.
                        string sTestoFile = File.ReadAllText(pPercorsoFile);
                        oFornitura.Leggi(sTestoFile);
                        return oFornitura;
                    }
            }

            throw new NotSupportedException("Codice fornitura non riconosciuto: " + sCodiceFornitura + ". Controllare che il file sia una fornitura ADE e che sia tra quelle gestite.");
        }


        /// <summary>
        /// Estrae i condomini censiti in fornitura
        /// </summary>
        /// <typeparam name="TRecord">Tiipo di record da trattare</typeparam>
        /// <param name="pRecords">Array dei record di tipo Record</param>
        /// <returns>Lista dei condomini estratti</returns>
        protected List<CCondominioFiscali> EstraiCondomini<TRecord>(List<CRecordADE_SostitutoImposta> pRecords) where TRecord : CRecordADE_SostitutoImposta
        {
            List<CCondominioFiscali> result = new List<CCondominioFiscali>();
            foreach (CRecordADE_SostitutoImposta p in pRecords)
            {
                // The cast throws if a record is not a TRecord; callers here pass
                // CRecordADE_SostitutoImposta, so it always succeeds.
                TRecord record = (TRecord)p;
                result.Add(IstanziaCondominioFiscali(record));
            }
            return result;
        }


        /// <summary>
        /// Restituisce l'esito con gli eventuali condomini censiti a partire da questa struttura di fornitura
        /// </summary>
        /// <returns>Esito da cui verificare i condomini letti al sucesso</returns>
        public CEsitoBase GetCondominiDaFornitura()
        {
            CEsitoBase oEsito = new CEsitoBase(EsitoOperazione.OK, "GetCondomini");

            // When nothing has been loaded, the outcome is only a warning, so callers must check
            // Risultato and not just look for exceptions.
            if (RecordTracciato == null || RecordTracciato.Count == 0)
            {
                oEsito.Risultato = EsitoOperazione.Warning;
                oEsito.DescrizioneAggiuntiva = "Fornitura non caricata.";
                return oEsito;
            }
                

            try
            {
                // Only substitute-taxpayer records describe condominiums; header and trailer
                // records are left out.
                List<CRecordADE_SostitutoImposta> lRecords = RecordTracciato.Where(r => r is CRecordADE_SostitutoImposta).Cast<CRecordADE_SostitutoImposta>().ToList();
                if (lRecords == null || lRecords.Count == 0)
                {
                    oEsito.Risultato = EsitoOperazione.Warning;
                    oEsito.DescrizioneAggiuntiva = "Non trovati condomini nella fornitura.";
                    return oEsito;
                }
                else oEsito.Dato = EstraiCondomini<CRecordADE_SostitutoImposta>(lRecords);
            }
            catch (Exception eccezione)
            {
                // Any failure, such as a bad cast in a subclass's mapping, becomes an error
                // outcome instead of an exception.
                oEsito = new CEsitoBase(eccezione);
            }
            return oEsito;
        }
        #endregion

        #region Virtuali

        /// <inheritdoc/>
        public override void GestisciRecordImportato(CRecord pRecord)
        {
            // Other record types are dropped, so RecordTracciato holds only header, substitute and
            // trailer records.
            if (pRecord is CRecordADE_Testa || pRecord is CRecordADE_SostitutoImposta || pRecord is CRecordADE_Coda)
                RecordTracciato.Add(pRecord);
        }

        /// <inheritdoc/>
        public override string GetTipoRecord(string pRiga)
        {
            // The record type is the first character of the line; a line shorter than one
            // character throws.
            return pRiga.Substring(0, 1);
        }

        #endregion

        /// <summary>
        /// Every ADE record is 1900 characters long.
        /// </summary>
        public override int GetLunghezzaRecord() => 1900;
        /// <summary>
        /// Esegue la copia di tutte le proprietà public read/write definite sul record ADE.
        /// </summary>
        /// <typeparam name="T">Tipo magilore da clonare (lo eredita da rpf da cui viene attivata.</typeparam>
        protected T ClonaRecordADE<T>(T pRecordSorgente) where T : CRecordADE, new()
        {
            if (pRecordSorgente == null) throw new ArgumentNullException(nameof(pRecordSorgente));

            T oRecordClone = new T();

            // Considera solo proprietà pubbliche leggibili e scrivibili
            var aProps = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);

            foreach (var oProp in aProps)
            {
                var oValoreOriginale = oProp.GetValue(pRecordSorgente);
                if (oValoreOriginale != null)
                {
                    // Crea una “nuova istanza” per tipi riferimento
                    var oNuovaIstanza = Activator.CreateInstance(oValoreOriginale.GetType());
                    foreach (var p in oValoreOriginale.GetType()
                        .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(x => x.CanRead && x.CanWrite))
                    {
                        var oValoreProp = p.GetValue(oValoreOriginale);
                        p.SetValue(oNuovaIstanza, oValoreProp);
                    }

                    oProp.SetValue(oRecordClone, oNuovaIstanza);
                }
                else
                    oProp.SetValue(oRecordClone, null);
            }

            return oRecordClone;
        }
    }
}
