/*
 * CSV layout that reads every non-empty line after an optional header into `RecordTracciato`,
 * using the record built for the empty type. When writing, the records come after an optional
 * header line built by reflection from field property names. Repeated groups are expanded once per
 * possible occurrence.
 */
namespace StruttureTracciati.Struttura.CSV;

using Common.Estensioni;
using PersonalizzazioneJson;
using StruttureTracciati.Campi;
using System;
using System.Collections.Generic;
using System.Reflection;

public abstract class CTracciatoCSV : CTracciatoConRecord
    {
        #region Proprietà
        public override string EstensioneFile {  get=>"csv"; }
        public bool Intestazione { get; set; } = true;
        public char Separatore { get; set; } = ';';
        #endregion

        public CTracciatoCSV() { }

        /// <summary>
        /// Line numbers count every line read, empty ones included, so only the first physical line
        /// is treated as the header, and only when `Intestazione` is true.
        /// </summary>
        public override bool IsRigaDaEscludere(string pRiga, int pNumeroRiga)
        {
            if (base.IsRigaDaEscludere(pRiga, pNumeroRiga))
                return true;
            else
                //Se l'importazione prevede l'intestazione, la devo escludere perché non contiene dati da importare
                return Intestazione && pNumeroRiga == 1;
        }
        public override string Scrivi()
        {
            string risultato = "";
            if (Intestazione)
            {
                CRecord recordIntestazione=IstanziaRecord("");
               
                // The header comes from a fresh record, so column names depend on the record type
                // rather than on the imported data; the record's terminator closes the line.
                risultato += GetNomiProprietaCampiRicorsivo(recordIntestazione) + recordIntestazione.GetTerminatoreRecord();
            }
            risultato += base.Scrivi();
            return risultato;
        }

        private string GetNomiProprietaCampiRicorsivo(COggettoConCampi oggetto)
        {
            List<Type> tipiCampiDaProcessarePerCampo = new() { typeof(CCampo), typeof(CGruppoCampi) };

            string intestazione = "";
            string separatore = Separatore.ToString();
            foreach (PropertyInfo x in CEstensioniType.GetProprietà(oggetto.GetType(), tipiCampiDaProcessarePerCampo))
            {
                if (typeof(CCampo).IsAssignableFrom(x.PropertyType))
                {
                    CCampo campo = x.GetValue(oggetto) as CCampo;
                    // A field whose container is a group gets that group's `Posizione` appended to
                    // its name, so each occurrence yields distinct column names; fields placed
                    // directly in the record get no suffix.
                    string aggiunta=(campo.ContenutoIn as CGruppoCampi)?.Posizione.ToString() ?? "";
                    intestazione = intestazione.Concatena(x.Name +aggiunta, separatore);
                }
                else
                {   
                    // deve essere un CGruppoCampi o una lista di CGruppoCampi
                    if (intestazione != "") intestazione += Separatore;
                    // Dynamic dispatch picks the `List<T>` overload for lists of groups and this
                    // overload for a single group.
                    intestazione += (this.GetNomiProprietaCampiRicorsivo((dynamic)x.GetValue(oggetto)));

                }
            }
             return intestazione.Trim();

        }
        private string GetNomiProprietaCampiRicorsivo<T>(List<T> pListaOggettiConCampi) where T:CGruppoCampi, new()
        {

            string intestazione = "";
            T nuovoOggetto = new();
            string separatore = Separatore.ToString();
            // Here `Posizione` holds the occurrence number 1 to maximum, not a start position, so
            // the header always has columns for the maximum number of occurrences; a maximum of
            // zero adds nothing.
            for (int i = 1; i <= nuovoOggetto.GetMassimoNumeroOccorrenze(); i++)
            {
                nuovoOggetto.Posizione = i;
                intestazione = intestazione.Concatena(GetNomiProprietaCampiRicorsivo(nuovoOggetto), separatore);
            }

            return  intestazione;
        }

        /// <summary>
        /// Records are kept in the order their lines were read.
        /// </summary>
        public override void GestisciRecordImportato(CRecord pRecord)
        {
            RecordTracciato.Add(pRecord);
        }

        public override int GetLunghezzaRecord() => 0;

        /// <summary>
        /// Every line gets the empty type, so `DoIstanziaRecord("")` alone decides which record is
        /// built.
        /// </summary>
        public override string GetTipoRecord(string pRiga) => "";
      
    }
