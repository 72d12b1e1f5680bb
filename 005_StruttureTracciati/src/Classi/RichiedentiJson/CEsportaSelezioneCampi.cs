/*
 * Exports trace files as JSON strings that keep only the selected fields. Every traced field not
 * in the selection is hidden in these JSON options once, up front. Each file is then read into one
 * trace instance and serialized.
 */
using PersonalizzazioneJson.Common;

namespace StruttureTracciati.Classi.RichiedentiJson
{
    public class CEsportaSelezioneCampi : CJSonOpzioni
    {
        public CEsportaSelezioneCampi() { }

        /// <summary>
        /// A field counts as selected only when both its record type and its name match.
        /// </summary>
        public bool VerificaCampoSelezionato(List<CCampoSelezionabile> pCampiSelezionati, Type pTypeRecord, string pNomeCampo)
        {
            foreach (var item in pCampiSelezionati)
            {
                if (pTypeRecord == item.TypeRecord && pNomeCampo == item.Nome)
                    return true;
            }
            return false;

        }

        protected void NascondiCampiNonSelezionati(List<CCampoSelezionabile> pCampiTracciato, List<CCampoSelezionabile> pCampiSelezionati)
        {
            foreach (var item in pCampiTracciato)
            {
                if (!VerificaCampoSelezionato(pCampiSelezionati, item.TypeRecord, item.Nome))
                {
                    var metodoInterface = typeof(IJSonFormattazione).GetMethod(nameof(IJSonFormattazione.NascondiProprietà));
                    // NascondiProprietà is generic, so it is closed on the record and field types
                    // known only at run time and invoked on this instance.
                    var metodoSpecializzato = metodoInterface.MakeGenericMethod(item.TypeRecord, item.TypeCampo);
                    metodoSpecializzato.Invoke(this, new object[] { item.Nome });
                }
            }
        }

        public List<string> EsportaJsonFiles(
          CTracciatoConRecord pTipoTracciato,
          List<string> pPercorsiFile,
          List<CCampoSelezionabile> pCampiSelezionati)
        {
            // An empty file list is rejected before any work.
            if (pPercorsiFile.Count == 0)
                throw new Exception("Non ci sono files da esportare");
            // A new instance of the same runtime type is built; the passed object is used only for
            // its type, which needs a parameterless constructor.
            CTracciatoConRecord struttura = (CTracciatoConRecord)Activator.CreateInstance(pTipoTracciato.GetType());
            List<CCampoSelezionabile> campiTracciato = struttura.GetCampiTracciato();
            NascondiCampiNonSelezionati(campiTracciato, pCampiSelezionati);
            var listaJson = new List<string>();
            foreach (string percorsoFile in pPercorsiFile)
            {
                string testoTracciato = File.ReadAllText(percorsoFile);
                // The same instance is emptied and refilled for each file, so each JSON string
                // reflects only the file just read.
                struttura?.RecordTracciato.Clear();
                struttura?.Leggi(testoTracciato);
                if (struttura == null)
                    throw new Exception("Errore nella lettura del tracciato");
                listaJson.Add(EsportaJson(struttura));
            }           
            
            return listaJson;
        }
    }
}
