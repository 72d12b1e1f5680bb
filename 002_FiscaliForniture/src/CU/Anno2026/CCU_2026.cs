using System.Linq;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2026
{
    /// <summary>
    /// Classe rappresentante il file CU da trasmettere all'Agenzia delle Entrate 
    /// relativo al 2025
    /// </summary>
    public class CCU_2026 : CCUBase
    { 
        #region Proprietà.
        /// <summary>
        /// Restituisce l'estensione dei file dello specifico tipo fornitura
        /// in formato stringa.
        /// </summary>
        public override string EstensioneFile 
        { 
            get => "cur";
        }
        #endregion Proprietà.

        #region Metodi.

        /// <summary>
        /// Restituisce il codice della fornitura.
        /// </summary>
        /// <returns></returns>
        public override string GetCodiceFornitura() => "CUR26";
        
        /// <summary>
        /// Restituisce  l'anno fiscale al quale si riferisce la fornitura.
        /// </summary>
        /// <returns></returns>
        public override int GetAnnoFiscale() => 2025;

        /// <summary>
        /// Crea un nuovo recordo del tipo passato come parametro.
        /// </summary>
        /// <param name="pTipoRecord">Tipo di record da istanziare.</param>
        /// <returns>Oggetto di tipo record istanziato.</returns>
        public override CRecord? DoIstanziaRecord(string pTipoRecord)
        {
            // The match ignores case, so "D" and "d" both create a D record. Unknown types return
            // null, and the caller has to handle that.
            return pTipoRecord.ToLower() switch
            {
                "a" => new CCU_2026_A(),
                "b" => new CCU_2026_B(),
                "d" => new CCU_2026_D(),
                "h" => new CCU_2026_H(),
                "z" => new CCU_2026_Z(),
                _ => null
            };
        }

        /// <summary>
        /// Da utilizzare per definire la gestione aggiuntiva di un record durante
        /// l'operazione di lettura.
        /// </summary>
        /// <param name="pRecord">Record.</param>
        public override void GestisciRecordImportato(CRecord pRecord)
        {
            // The base handling runs first so the record is already in RecordTracciato before it
            // is linked.
            base.GestisciRecordImportato(pRecord);

            // A D record is attached to the most recent record, which must be a B; a D before any
            // B, or after a non-B record, makes the cast throw.
            if(pRecord is CCU_2026_D)
            {
                CCU_2026_B rigaSostitutoImposta = (CCU_2026_B)RecordTracciato.Last();
                pRecord.ContenutoIn = rigaSostitutoImposta;
                rigaSostitutoImposta.RecordD.Add(pRecord as CCU_2026_D);
            }
            // An H record is linked under the last D of the last B. It needs a preceding D record,
            // otherwise Last() throws on the empty list.
            if(pRecord is CCU_2026_H)
            {
                CCU_2026_B rigaSostitutoImposta = (CCU_2026_B)RecordTracciato.Last();
                CCU_2026_D rigaIdentificazionePercipiente = rigaSostitutoImposta.RecordD.Last();
                pRecord.ContenutoIn = rigaIdentificazionePercipiente;
                rigaIdentificazionePercipiente.RecordH.Add(pRecord as CCU_2026_H);
            }
        }

        /// <summary>
        /// Metodo da overridere per le versioni di CUD che prevedono la dichiarazione
        /// dei redditi dei percipienti per conto dei condomini
        /// </summary>
        protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
        {
            // The cast assumes every substitute record passed in is a B record of this year.
            CCU_2026_B oRecord = (CCU_2026_B)pRecord;
            return new CCondominioFiscali
            {
                CodiceFiscale = oRecord.CFSostitutoImposta.Valore,
                Denominazione = oRecord.Denominazione.Valore,
                CodiceFiscaleAmministratore = oRecord.CFRappresentante.Valore
            };
        }

        #endregion Metodi.
    }
}
