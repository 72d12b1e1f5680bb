/*
 * Sets up the A record: its type code becomes "A" and four string fields get fixed start positions
 * and lengths, laid end to end from 39 to 1897.
 */
using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;


namespace Fiscali.Forniture.CU.Anno2026
{
    /// <summary>
    /// Record A
    /// </summary>
    public class CCU_2026_A : CRecordADE_Testa
    {

        /// <summary>
        /// Filler1
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa(); 

        /// <summary>
        /// CampoUtente
        /// </summary>
        public CCampoStringa CampoUtente { get; set; } = new CCampoStringa(); 

        /// <summary>
        /// Filler2
        /// </summary>
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa(); 

        /// <summary>
        /// SpazioRiservato
        /// </summary>
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();
        #region Costruttori.
        /// <summary>
        /// Costruttore classe
        /// </summary>
        public CCU_2026_A()
        {
            TipoRecord.Valore = "A";
            //----------------------------
            ConfiguraCampoPosizionale(Filler1, 39, 491);
            // 530 = 39 + 491, so CampoUtente follows Filler1 with no gap and ends at 629.
            ConfiguraCampoPosizionale(CampoUtente, 530, 100);
            ConfiguraCampoPosizionale(Filler2, 630, 1068);
            // 1698 = 630 + 1068; with 200 characters this last field ends at 1897.
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
        }  

        #endregion Costruttori.
    }
}
