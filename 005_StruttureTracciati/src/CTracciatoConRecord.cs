namespace StruttureTracciati
{
    using Common.GestioneErrori;
    using Common.Validatori;
    using PersonalizzazioneJson;
    using StruttureTracciati.Struttura;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public abstract class CTracciatoConRecord : CTracciato
    {
        #region Proprietà

        public List<CRecord> RecordTracciato { get; set; } = new();
        public bool ScriviTuttoMaiuscolo { get; set; } = false;
        public string TerminatoreRiga { get; set; } = Environment.NewLine;
        #endregion 

        public CTracciatoConRecord() { }

        #region Abstract
        /// <summary>
        /// Crea un'istanza del record da aggiungere alla lista proprietà dell'oggetto,
        /// che dovrà essere legato al tipo record, restituendo quindi il tipo corretto (basta istanziarlo con IstanziaRecord(typeof (CRecordDerivato)
        /// </summary>
        /// <param name="pTipoRecord">Nel caso il tipo di tracciato abbia diversi tipi record, può essere il distintivo del record</param>
        ///<returns>Un riferimento ad un oggetto che contiene il record importato</returns>
        public abstract CRecord DoIstanziaRecord(string pTipoRecord); 
        public abstract void GestisciRecordImportato(CRecord pRecord);
        /// <summary>
        /// Se il tipo di tracciato ha diversi tipi di record, restituisce quello corretto della riga indicata
        /// </summary>
        /// <param name="pRiga">la riga da leggere</param>
        /// <returns>Il distintivo del tipo record</returns>
        public abstract string GetTipoRecord(string pRiga);

        public abstract int GetLunghezzaRecord();
        #endregion

        #region Virtual
        public virtual CRecord IstanziaRecord(string pTipoRecord)
        {
            CRecord nuovoRecord = DoIstanziaRecord(pTipoRecord);
            // Setting Tracciato is what lets the record find its terminator and record length
            // while writing.
            if (nuovoRecord != null) nuovoRecord.Tracciato = this;
            return nuovoRecord;
        }
        #endregion

        #region Override
        /// <summary>
        /// Each non-excluded line is typed, instantiated and read; a null from IstanziaRecord
        /// silently drops the line.
        /// </summary>
        public override void Leggi(string pTestoTracciato)
        {
            string tipoRecord;  
            CRecord recordCorrente;
            string rigaCorrente;
            int numeroRiga = 0;
            // utilizzo uno StringReader in modo tale da leggere riga per riga
            StringReader sr = new StringReader(pTestoTracciato);

            // Leggi riga per riga dalla stringa fino a quando ReadLine() restituisce null
            while ((rigaCorrente = sr.ReadLine()) != null)
            {
                // Line numbers start at 1 and count excluded lines too, so CSV header detection on
                // line 1 stays correct.
                numeroRiga++;
                if (!IsRigaDaEscludere(rigaCorrente, numeroRiga))
                {
                    tipoRecord = GetTipoRecord(rigaCorrente);

                    // Istanzia il record giusto in base al distintivo che viene restituito da IstanziaRecord
                    recordCorrente = IstanziaRecord(tipoRecord);
                    if (recordCorrente != null)
                    {   // Controlla che effettivamente il record sia stato istanziato, se no salta alla riga successiva
                        recordCorrente.Leggi(rigaCorrente);

                        //implemento il metodo che effettivamente decide se e cosa fare con i record importati dalla riga da analizzare
                        GestisciRecordImportato(recordCorrente);
                    }
                }
            }
            sr.Close();
        }

        //chiamata dalla lettura, per ignorare le righe che devono essere escluse dall'importazione
        public virtual bool IsRigaDaEscludere(string pRiga, int pNumeroRiga) => String.IsNullOrEmpty(pRiga);

        //chiamata dalla scrittura, per ignorare il records che non devono essere scritti nel tracciato

        public virtual bool IsRecordDaEscludere(CRecord pRecord) => pRecord==null;

        /// <summary>
        /// Scrive tutto il tracciato assegnando il risultato alla classe di tipo tracciato che contiene il record
        /// Dovrà essere necessariamente chiamato dalla classe di tipo tracciato dopo aver già impostato i record con i valori corretti
        /// </summary>
        /// <returns></returns>
        public override string Scrivi()
            {
                
            // Records are concatenated in list order; each appends its line and its nested records
            // to the running text.
            string risultato = "";

                foreach (CRecord record in RecordTracciato)
                { 
                        risultato=record.Scrivi(risultato);
                }
            
                // Upper-casing applies to the whole output, including terminators and header,
                // after all records are written.
                if (ScriviTuttoMaiuscolo)
                    risultato = risultato.ToUpper();
                
                return risultato;   
            }

        /// <summary>
        /// I campi selezionabili del record che IstanziaRecord dà per il tipo "" (come l'intestazione CSV).
        /// </summary>
        public virtual List<CCampoSelezionabile>? GetCampiTracciato()
        {
            return IstanziaRecord("")?.ProcessaProprietà();
        }
        #endregion

    }
}
