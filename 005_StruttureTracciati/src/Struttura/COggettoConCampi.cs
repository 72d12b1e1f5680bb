namespace StruttureTracciati.Struttura
{
     using PersonalizzazioneJson;
    using PersonalizzazioneJson.Common;
    using StruttureTracciati.Campi;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    
    // CBase: record e gruppi si esportano in JSON con i formattatori delle opzioni, come i campi
    public class COggettoConCampi : CBase
    {
        #region Proprietà
        //Il riferimento al contenitore serve sia per ottenere l'ultimo record del tracciato (appartiene ad esso), che per ottenere l'offset
        //da cui partire, che si ottiene della posizione del campo iniziale del tracciato.
        public COggettoConCampi? ContenutoIn { get; set; }

        #endregion

        #region Virtual
        public virtual CRecord? GetRecordCheMiContiene()
        {
            // Throws when ContenutoIn is null; the chain must end at an object overriding this
            // method, such as CRecord.
            return ContenutoIn!.GetRecordCheMiContiene();
        }
        public virtual CTracciatoConRecord? GetTracciatoCheMiContiene()
        {
            return ContenutoIn!.GetTracciatoCheMiContiene();
        }
        public virtual int GetLunghezza() => 0;

        public virtual int Offset() => 0;
        #endregion

        #region Override
        /// <summary>
        /// E' utilizzato per leggere un'intera riga di tracciato, è virtual in modo tale che la classe che referenzia il record
        /// possa richiamare la lettura del singolo tipo record in base al distintivo presente nella riga di tracciato.
        /// </summary>
        /// <param name="pRiga"></param>
        public virtual void Leggi(string pRiga)
        {
            List<Type> tipiCampiDaProcessarePerCampo = new() { typeof(CCampo), typeof(CGruppoCampi)};
            // itero le proprietà di tipo campo e chiamo il metodo appropriato in base al tipo (o campo o gruppo campi)
            // mi faccio passare il riferimento all'oggetto della proprietà, per leggerne i dati.
            foreach (PropertyInfo x in CEstensioniType.GetProprietà(this.GetType(),tipiCampiDaProcessarePerCampo))
            {  
                // dynamic picks the LeggiCampo overload at run time: a CCampo, a single group, or
                // a List of groups.
                LeggiCampo(pRiga, (dynamic)x.GetValue(this));
            }
        }


        //Variante del metodo generico, che viene utilizzato al posto del passaggio di un campo tramite (per la lettura viene utilizzato come contenitore interno)
        private void LeggiCampo(string pRiga, CCampo pCampo)
        {
            pCampo.Leggi(pRiga);
        }

        /// <summary>
        /// Reads up to the maximum number of occurrences, stopping at the first that
        /// PuòEssereImportato rejects; occurrences already in the list count toward the maximum.
        /// </summary>
        private void LeggiCampo<T>(string pRiga, List<T> pListaGruppiCampi) where T : CGruppoCampi,  new()
        {
            T nuovoGruppoCampi = new ();
            // itero il processo fino a quando non arrivo al massimo numero di occorrenze nella lista
            int posizionePrimaOccorrenza = nuovoGruppoCampi.GetPosizionePrimaOccorrenza();
            int massimoNumeroOccorrenze = nuovoGruppoCampi.GetMassimoNumeroOccorrenze();
            while (pListaGruppiCampi.Count < massimoNumeroOccorrenze)
            {
                nuovoGruppoCampi = new T();
                // Every occurrence starts at the position computed from the previous accepted one,
                // beginning at GetPosizionePrimaOccorrenza.
                nuovoGruppoCampi.Posizione = posizionePrimaOccorrenza;
                // ContenutoIn must be set before reading, because the fields resolve their offset
                // through the group.
                nuovoGruppoCampi.ContenutoIn = this;
                foreach (PropertyInfo x in CEstensioniType.GetProprietà<CCampo>(nuovoGruppoCampi.GetType()))
                {
                    LeggiCampo(pRiga, x.GetValue(nuovoGruppoCampi) as CCampo);
                }//alla fine ho inizializzato tutti i campi e lo aggiungo alla lista (dopo aver controllato se deve finire nella lista che lo deve contenere)
                if (nuovoGruppoCampi.PuòEssereImportato())
                {
                    pListaGruppiCampi.Add(nuovoGruppoCampi);
                    posizionePrimaOccorrenza = nuovoGruppoCampi.GetProgressivoSuccessivo(posizionePrimaOccorrenza);
                }
                else return; //non vado avanti a cercare le altre occorrenze, mi fermo alla prima occorrenza non valida.
            }
        }

        private void LeggiCampo (string pRiga, CGruppoCampi pGruppoCampi)
        {
            pGruppoCampi.ContenutoIn = this;
            pGruppoCampi.Leggi(pRiga);
        }
       
        public virtual string Scrivi(string pRiga)
        {
            List<Type> tipiCampiDaProcessarePerCampo = new() { typeof(CCampo), typeof(CGruppoCampi) };

            foreach (PropertyInfo x in CEstensioniType.GetProprietà(this.GetType(), tipiCampiDaProcessarePerCampo))
            {
                // dynamic dispatch selects the ScriviCampo overload for a field, a group or a list
                // of groups; each call returns the updated line.
                pRiga = (string)ScriviCampo(pRiga, (dynamic)x.GetValue(this));
            }
            return pRiga; 
        }
        public string ScriviCampo<T>(string pRiga, CCampo<T> pCampo)
        {
             return pCampo.Scrivi(pRiga);
        }

        /// <summary>
        /// Writes only the occurrences present in the list, in order; an empty list writes nothing
        /// for the group.
        /// </summary>
        public string ScriviCampo<T>(string pRiga, List<T> pListaGruppiCampi) where T : CGruppoCampi, new()

        {
            T nuovoGruppoCampi = new();
            // come in lettura, ogni occorrenza parte dalla posizione calcolata dalla precedente
            int posizione = nuovoGruppoCampi.GetPosizionePrimaOccorrenza();
            // scrivo ogni occorrenza del gruppo campi presente nella lista
            foreach (CGruppoCampi gruppoCampi in pListaGruppiCampi)
            {
                gruppoCampi.Posizione = posizione;
                posizione = gruppoCampi.GetProgressivoSuccessivo(posizione);
                pRiga = ScriviCampo(pRiga, gruppoCampi);
            }
                return pRiga;
        }

        public string ScriviCampo(string pRiga, CGruppoCampi pGruppoCampi)
        {
                pGruppoCampi.ContenutoIn = this;
                return pGruppoCampi.Scrivi(pRiga);
        }
        #endregion


        #region Configurazione campi/record

        /// <summary>
        /// Metodo di configurazione che istanzia il CCampo_Struttura, effettuando il link tra campo tracciato e sua struttura
        /// </summary>
        /// <param name="pCampo"></param>
        /// <param name="pStruttura"></param>
        private void ConfiguraCampo(CCampo pCampo, CCampo_Struttura pStruttura)
        {
            //Imposta il campo della struttura
            pStruttura.Campo = pCampo;
            //Questa deve essere impostata nella configurazione di ogni tipo record, e dovrà essere il riferimento dell'oggetto di questo tipo
            pCampo.ContenutoIn = this;
            //Imposta la struttura nel campo tracciato
            pCampo.Struttura = pStruttura;
            //le due settaggi diversi sono istanze diverse con valori uguali assegnati, entrambe necessarie: per valorizzare il campo bui utilizza la struttura
        }

        /// <summary>
        /// The CSV structure takes a column index instead of a start and a length.
        /// </summary>
        public void ConfiguraCampoCSV(CCampo pCampo, Int32 pIndice)
        {
            CCampoCSV struttura = new CCampoCSV(pIndice);
            ConfiguraCampo(pCampo, struttura);

        }

        public void ConfiguraCampoPosizionale(CCampo pCampo, Int32 pInizio, Int32 pLunghezza)
        {
            CCampoPosizionale struttura = new CCampoPosizionale(pInizio);
            pCampo.Lunghezza = pLunghezza;
            ConfiguraCampo(pCampo, struttura);

        }

        public virtual void ConfiguraCampoNonPosizionale<T>(CCampo pCampo) where T : CCampoNonPosizionale, new()
        {
            T struttura = new T();
            ConfiguraCampo(pCampo, struttura);
        }
        #endregion
    }
}
