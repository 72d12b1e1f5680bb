/*
 * Configures fields of ADE non-positional groups. Each field gets a CCampoNonPosizionaleADE
 * structure holding its row and column, space padding and a fixed length of 16. For bool fields
 * false is written as empty, which Scrivi skips, so a false flag leaves no block.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Struttura
{
    public abstract class CGruppoCampiNonPosizionaliADE : CGruppoCampiNonPosizionali
    {
        public override int GetLunghezzaStandardCampo() => 16;

        /// <summary>
        /// The default row of 0 makes the field take its row from the group's Posizione when read.
        /// </summary>
        public void ConfiguraCampoNonPosizionale(CCampo pCampo, int pColonna, int pRiga = 0)
        {
            ConfiguraCampoNonPosizionale<CCampoNonPosizionaleADE>(pCampo);
            CCampoNonPosizionaleADE oDato = (CCampoNonPosizionaleADE)pCampo.Struttura;
            pCampo.CarattereRiempimento = ' ';
            oDato.Riga = pRiga.ToString();
            oDato.Colonna = pColonna.ToString();
            pCampo.Lunghezza = GetLunghezzaStandardCampo();
        }
        public void ConfiguraCampoNonPosizionale(CCampoBool pCampo, int pColonna, int pRiga = 0)
        {
            ConfiguraCampoNonPosizionale((CCampo)pCampo, pColonna, pRiga);
            pCampo.ValoreDaScrivereSeFalso = "";
        }
    }
}
