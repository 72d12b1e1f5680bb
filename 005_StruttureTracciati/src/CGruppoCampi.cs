/*
 * Base for a repeating block of fields inside a record. Each occurrence keeps its own start
 * `Posizione`, and `Offset` passes it to its fields. The read and write loops in
 * `COggettoConCampi` take the first position from `GetPosizionePrimaOccorrenza` and move to the
 * next with `GetProgressivoSuccessivo`. Reading stops at `GetMassimoNumeroOccorrenze` or at the
 * first occurrence that `PuòEssereImportato` rejects.
 */
namespace StruttureTracciati
{
    using PersonalizzazioneJson;
    using StruttureTracciati.Campi;
    using StruttureTracciati.Struttura;

    /// <summary>
    /// Classe base per i gruppi di campi che hanno struttura ripetitiva.
    /// </summary>
    public abstract class CGruppoCampi : COggettoConCampi
    {
        #region Abstract
        public abstract int GetPosizionePrimaOccorrenza();

        public abstract int GetMassimoNumeroOccorrenze();

        public abstract bool PuòEssereImportato();

        /// <summary>
        /// Takes the current occurrence's position and returns where the next one starts; both
        /// loops feed each result into the following occurrence.
        /// </summary>
        public abstract int GetProgressivoSuccessivo(int pValoreAttuale);
        #endregion

        #region Proprietà

        public int Posizione { get; set; }
        #endregion

        public override int Offset() => this.Posizione;

        /// <summary>
        /// A group placed directly in a record returns that record, while a nested group asks its
        /// own container through the base walk.
        /// </summary>
        public override CRecord GetRecordCheMiContiene()
        {
            if (this.ContenutoIn is CRecord)
              return (CRecord)this.ContenutoIn;
                else
                return base.GetRecordCheMiContiene();
        }

        public CGruppoCampi() => this.Inizializza(0);
        public CGruppoCampi(int pPosizione) => this.Inizializza(pPosizione);

        public virtual void Inizializza(int pPosizione = 0)
        {
           this.Posizione = pPosizione;      
        }

        public virtual bool ContieneValoriSignificativi()
        {
            CCampo campo;
            //uso reflection per cercare proprietà di qualsiasi tipo che siano CCampo
            foreach (var property in CEstensioniType.GetProprietà<CCampo>(this.GetType()))
            {
                campo = property.GetValue(this) as CCampo;
                // Stops at the first field whose current value is significant; a group with no
                // field properties returns false.
                if (campo.IsValoreSignificativo(campo.ValoreTracciato))
                    return true;
            }
            return false;
        }
    }

}
