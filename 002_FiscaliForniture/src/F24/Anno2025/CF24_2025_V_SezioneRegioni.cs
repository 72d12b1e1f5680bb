using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Regioni
    /// </summary>
    public class CF24_2025_V_SezioneRegioni: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Dati delle regioni
        /// </summary>
        public List<CF24_2025_V_RigaRegione> Dati { get; set; } = new();
        
        /// <summary>
        /// Totale a debito
        /// </summary>
        public CCampoDecimale TotaleDebito { get; set; } = new(); 

        /// <summary>
        /// Totale a credito
        /// </summary>
        public CCampoDecimale TotaleCredito { get; set; } = new(); 

        /// <summary>
        /// Segno del saldo ('+')
        /// </summary>
        public CCampoStringa SegnoSaldo { get; set; } = new(); 

        /// <summary>
        /// Saldo a debito o credito
        /// </summary>
        public CCampoDecimale SaldoDebitoCredito { get; set; } = new(); 

        #region Costruttori.
        /// <summary>
        /// Costruttore classe
        /// </summary>
        public CF24_2025_V_SezioneRegioni()
        {
            // Region totals follow the region rows. Four rows of 44 positions from 813 end at 989,
            // which is where the totals start. Layout: 989+15=1004, 1004+15=1019, 1019+1=1020,
            // ending before 1035.
            ConfiguraCampoPosizionale(TotaleDebito, 989, 15);
            // Implied decimals with no separator: 1.99 becomes 199.
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 1004, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // The sign is stored apart from the balance amount.
            ConfiguraCampoPosizionale(SegnoSaldo, 1019, 1);
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 1020, 15);
            // Two decimals on the balance too, so the totals and balance are scaled alike.
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
