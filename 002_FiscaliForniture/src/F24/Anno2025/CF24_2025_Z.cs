/*
 * Sets up the Z record that closes an F24 supply: its type code becomes "Z", two 9-digit integer
 * fields named for M and V record counts sit between two string fillers, laid end to end from 2 to
 * 1897.
 */
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;
using Fiscali.Forniture.Struttura;


namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Record Z
    /// </summary>
    public class CF24_2025_Z : CRecordADE_Coda
    {
        /// <summary>
        /// Filler
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa(); 

        /// <summary>
        /// Numero record testa
        /// </summary>
        public CCampoIntero NumeroRecordM { get; set; } = new CCampoIntero(); 

        /// <summary>
        /// Numero record V
        /// </summary>
        public CCampoIntero NumeroRecordV { get; set; } = new CCampoIntero(); 

        /// <summary>
        /// Filler
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa(); 

        #region Costruttori.
        /// <summary>
        /// Costruttore classe
        /// </summary>
        public CF24_2025_Z()
        {
            TipoRecord.Valore = "Z";
            //----------------------------
            ConfiguraCampoPosizionale(Filler, 2, 14);
            // 16 = 2 + 14, right after Filler; 9 digits hold counts up to 999,999,999.
            ConfiguraCampoPosizionale(NumeroRecordM, 16, 9);
            ConfiguraCampoPosizionale(NumeroRecordV, 25, 9);
            // 34 = 25 + 9; 1864 characters take the record to 1897, the same end as the CU A
            // record.
            ConfiguraCampoPosizionale(Filler1, 34, 1864);
        }  

        #endregion Costruttori.
    }
}
