/*
 * Group of CSV fields taking one column per CCampo property, so each next occurrence starts that
 * many columns later: with 4 fields, an occurrence at 0 is followed by one at 4.
 */
using PersonalizzazioneJson;

namespace StruttureTracciati.Campi.Struttura
{
    public abstract class CGruppoCampiCSV : CGruppoCampi
    {
        public override int GetPosizionePrimaOccorrenza()
        {
            return 0;
        }
        public override int GetLunghezza()
        {
            return this.GetType().GetProprietà<CCampo>().Count();
        }
        public override Boolean PuòEssereImportato()
        {
            return ContieneValoriSignificativi();
        }
        public override Int32 GetProgressivoSuccessivo(Int32 pValoreAttuale)
        {
            return pValoreAttuale + GetLunghezza();
        }
    }
}
