using System.Reflection;
using PersonalizzazioneJson;

namespace StruttureTracciati.Campi.Struttura
{
    /// <summary>
    /// Gruppo di campi con allineamento posizionale.
    /// Ogni campo indica la sua posizione all'interno della riga
    /// Il numero di colonne considerate significative dipende solo dai campi
    /// </summary>
    public abstract class CGruppoCampiPosizionali : CGruppoCampi
    {
        public override int GetPosizionePrimaOccorrenza()
        {
            return 0;
        }
        public override int GetLunghezza()
        {
            Int32 lunghezza = 0;
            foreach (PropertyInfo property in this.GetType().GetProprietà<CCampo>())
            {
                // Every CCampo property must be assigned, or computing the length throws.
                if (property.GetValue(this) is CCampo campo)
                    lunghezza += campo.Lunghezza;
                else
                    throw new Exception("Campo non inizializzato");
            }
            return lunghezza;
        }
        public override Boolean PuòEssereImportato()
        {
            return true;
        }
        public override Int32 GetProgressivoSuccessivo(Int32 pValoreAttuale)
        {
            return pValoreAttuale + GetLunghezza();
        }
    }
}
