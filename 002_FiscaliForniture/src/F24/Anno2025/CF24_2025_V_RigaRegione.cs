using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo rigo regionale
    /// </summary>
    public class CF24_2025_V_RigaRegione: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 4;

        /// <summary>
        /// Codice catastale regione
        /// </summary>
        public CCampoIntero CodiceRegione { get; set; } = new CCampoIntero();
        
        /// <summary>
        /// Codice tributo regionale
        /// </summary>
        public CCampoStringa CodiceTributo { get; set; } = new CCampoStringa();
        
        /// <summary>
        /// Rateazione
        /// </summary>
        public CCampoStringa Rateazione { get; set; } = new CCampoStringa();
        
        /// <summary>
        /// Anno di riferimento.
        /// </summary>
        public CCampoIntero AnnoRiferimento { get; set; } = new();
        
        /// <summary>
        /// Importo a debito del versamento
        /// </summary>
        public CCampoDecimale ImportoDebito { get; set; } = new(); 

        /// <summary>
        /// Importo a credito compensato 
        /// </summary>
        public CCampoDecimale ImportoCredito { get; set; } = new(); 

        #region Costruttori.
        /// <summary>
        /// Costruttore classe
        /// </summary>
        public CF24_2025_V_RigaRegione()
        {
            // Region row fields sit back to back: 813+2=815, 815+4=819, 819+4=823, 823+4=827,
            // 827+15=842, 842+15=857. Changing a width shifts every later start, so each following
            // offset must move with it.
            ConfiguraCampoPosizionale(CodiceRegione, 813, 2);
            ConfiguraCampoPosizionale(CodiceTributo, 815, 4);
            ConfiguraCampoPosizionale(Rateazione, 819, 4);
            ConfiguraCampoPosizionale(AnnoRiferimento, 823, 4);
            // The amount has two implied decimals and no separator, so 12.50 is written as the
            // digits 1250, padded to 15 positions.
            ConfiguraCampoPosizionale(ImportoDebito, 827, 15);
            // Decimal count and empty separator are set right after positioning; a separator
            // character would take one of the 15 positions and alter the layout.
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            // The credit amount starts exactly where the 15-wide debit amount ends (827+15=842).
            ConfiguraCampoPosizionale(ImportoCredito, 842, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
