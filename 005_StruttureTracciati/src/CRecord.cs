namespace StruttureTracciati
{
    using Common.Estensioni;
    using PersonalizzazioneJson;
    using StruttureTracciati.Campi;
    using StruttureTracciati.Struttura;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Describes one selectable field: the record or group type that declares it, the field type,
    /// the property name and its description.
    /// </summary>
    public class CCampoSelezionabile
    { 
        public Type TypeRecord {  get; set; }   
        public Type TypeCampo { get; set; }
        public string Nome { get; set; }
        public string Descrizione { get; set; }
        public CCampoSelezionabile(Type pTypeRecord, Type pTypeCampo, string pNome,string pDescrizione="")
        { 
                TypeRecord = pTypeRecord;
                TypeCampo = pTypeCampo;
                Nome = pNome;
            Descrizione = pDescrizione;
        }
    }

    /// <summary>
    /// Record di tipo posizionale, classe base da cui ereditare.
    /// </summary>
    public abstract class CRecord : COggettoConCampi
    {
        #region Proprietà

        [JsonIgnore]
        public CTracciatoConRecord Tracciato { get; set; }
        public virtual string GetTerminatoreRecord() => Tracciato.TerminatoreRiga;
        #endregion

        #region Contrutore/componente/distruttore

        protected CRecord() : base() { }
        #endregion
       #region Virtual

        public override CRecord GetRecordCheMiContiene()
        {
            if (this.ContenutoIn is CRecord)
              return (CRecord)this.ContenutoIn;
           else
              return null;
        }

        public override CTracciatoConRecord GetTracciatoCheMiContiene() => Tracciato;

        public virtual char? GetCarattereRiempimentoRiga() { return null; }
        #endregion

        #region Override

        /// <summary>
        /// Scrive il record dell'attuale tipo, che dovrà essere chiamato dalla classe di tipo tracciato che lo contiene
        /// dopo, ovviamente, avergli impostato i valori corretti ed avere i controlli adatti.
        /// </summary>
        /// <returns></returns>
        public override string Scrivi(string pTestoDaAggiornare)
        {
            // The record's own fields are written on an empty line, then padded and terminated
            // before nested records are appended.
            string risultato = base.Scrivi(string.Empty);
            string terminatore = this.GetTerminatoreRecord();
            char? carattereRiempimentoFinale = this.GetCarattereRiempimentoRiga();
                // Padding to the record length minus the terminator length minus one, e.g. length
                // 120 with a two-char terminator pads to 117 characters.
                if (carattereRiempimentoFinale != null)
                    risultato = risultato.Riempi(carattereRiempimentoFinale.Value, Tracciato.GetLunghezzaRecord() - terminatore.Length-1, false);
            pTestoDaAggiornare += risultato + terminatore; 
                // Nested records, either single CRecord properties or List of a CRecord type, are
                // written after this record, in property order.
                var oggettiRicorsivi = this.GetType().GetProprietà().Where(x =>
               typeof(CRecord).IsAssignableFrom(x.PropertyType) ||
               (x.PropertyType.IsGenericType &&
                x.PropertyType.GetGenericTypeDefinition() == typeof(List<>) &&
                typeof(CRecord).IsAssignableFrom(x.PropertyType.GetGenericArguments()[0]))
           ).ToList();

            foreach (PropertyInfo oggetto in oggettiRicorsivi)
            {
                object valore = oggetto.GetValue(this);

                // Verifica se la proprietà è una singola istanza di CRecord
                if (typeof(CRecord).IsAssignableFrom(oggetto.PropertyType))
                {
                    // Controlla se l'istanza deve essere scritta
                        var recordAnnidato = valore as CRecord;
                        // A null nested record passes the default exclusion check, so recordAnnidato.Scrivi is
                        // never called on null unless IsRecordDaEscludere is overridden.
                        if (!Tracciato.IsRecordDaEscludere(recordAnnidato))   pTestoDaAggiornare= recordAnnidato.Scrivi(pTestoDaAggiornare);
                    }
                    // altrimenti verifica se è una lista IEnumerable di CRecord
                    else
                {
                    var listaCRecord = valore as System.Collections.IEnumerable;
                    if (listaCRecord != null)
                    {
                        // prendo ogni singolo CRecord e chiamo il metodo scrivi
                        foreach (var record in listaCRecord)
                        {
                            var recordDellaLista = record as CRecord;
                            // Items that are not CRecord or that the layout excludes are skipped
                            // without breaking the sequence.
                            if (recordDellaLista != null && !Tracciato.IsRecordDaEscludere(recordDellaLista))
                                
                                    pTestoDaAggiornare = recordDellaLista.Scrivi(pTestoDaAggiornare);
                        }
                    }
                        }
                

            }
            return pTestoDaAggiornare;
        }
        #endregion

       

        protected CCampoSelezionabile IstanziaCampoSelezionabile(Type pTipoRecord, Type pTipoCampo, string pNomeProprietà, string pDescrizione = "")
        {
            return new CCampoSelezionabile(pTipoRecord, pTipoCampo, pNomeProprietà, pDescrizione);
        }

        /// <summary>
        /// Lists every field reachable from this record: direct fields, fields of single groups,
        /// and fields of group lists, once per group type.
        /// </summary>
        public List<CCampoSelezionabile> ProcessaProprietà()
        {
            List<CCampoSelezionabile> lista = new();
            // Ottieni tutte le proprietà dell'istanza corrente
            foreach (PropertyInfo prop in this.GetType().GetProperties())
            {
                // Controlla se il tipo della proprietà è assegnabile da CCampo
                if (typeof(CCampo).IsAssignableFrom(prop.PropertyType))
                {
                    // Ottieni il valore della proprietà
                    CCampo campo = (CCampo)prop.GetValue(this);
                    // Each CCampo property must be non-null, since its Descrizione is read.
                    lista.Add( IstanziaCampoSelezionabile(this.GetType(), prop.PropertyType, prop.Name, campo.Descrizione));
                }
                else if (typeof(CGruppoCampi).IsAssignableFrom(prop.PropertyType))
                {
                    // è un gruppo campi su cui si devono processare i campi che lo compongono
                    CGruppoCampi gruppoCampiDaProcessare = (CGruppoCampi)prop.GetValue(this);
                    foreach (PropertyInfo subProp in gruppoCampiDaProcessare.GetType().GetProperties())
                    {
                        if (typeof(CCampo).IsAssignableFrom(subProp.PropertyType))
                        {
                            // per ogni campo che compone il gruppo campi, aggiungo alla lista la sua istanza
                            CCampo campo = (CCampo)subProp.GetValue(prop.GetValue(this));
                            lista.Add(IstanziaCampoSelezionabile(gruppoCampiDaProcessare.GetType(),subProp.PropertyType, subProp.Name,  campo.Descrizione));
                        }
                    }

                }
                else if (prop.PropertyType.IsGenericType &&
             prop.PropertyType.GetGenericTypeDefinition() == typeof(List<>) &&
                //Il genericarguments è un array di tipi associato ad una collection generica
                //qui chiedo se il tipo è una generica di tipo CGruppoCampi
             typeof(CGruppoCampi).IsAssignableFrom(prop.PropertyType.GetGenericArguments()[0]))
                {
                    // For lists the field list comes from a fresh instance, so an empty or null
                    // list still contributes its fields once.
                    // Ottieni il tipo T della lista, in quanto  un Type di tipo Generic
                    Type gruppoCampoType = prop.PropertyType.GetGenericArguments()[0];

                    // Istanzio il gruppo campo partendo dal tipo e chiedendo di processarne le proprietà
                    CGruppoCampi gruppoCampo = (CGruppoCampi)Activator.CreateInstance(gruppoCampoType);
                    foreach (PropertyInfo subProp in gruppoCampo.GetType().GetProperties())
                    {
                        if (typeof(CCampo).IsAssignableFrom(subProp.PropertyType))
                        {
                            //ottengo dal gruppo campi la lista dei campi che lo compongono ed aggiungo le istanze alla lista
                            CCampo campo = (CCampo)subProp.GetValue(gruppoCampo);
                            lista.Add(IstanziaCampoSelezionabile(gruppoCampoType, subProp.PropertyType, subProp.Name, campo.Descrizione));
                        }
                    }
                }
            }
            return lista;
        }
        }
}
