using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Inps
    /// </summary>
    public class CF24_2025_V_SezioneInps: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Dati del versamento
        /// </summary>
        public List<CF24_2025_V_RigaInps> Dati { get; set; } = new();
        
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
        public CF24_2025_V_SezioneInps()
        {
            // Social security totals start at 767 and are contiguous: 767+15=782, 782+15=797,
            // 797+1=798, ending before 813, where the region rows begin.
            ConfiguraCampoPosizionale(TotaleDebito, 767, 15);
            // Two implied decimals, no separator: 80.00 is written as 8000.
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 782, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // A one-position sign precedes the unsigned balance.
            ConfiguraCampoPosizionale(SegnoSaldo, 797, 1);
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 798, 15);
            // The balance is 15 positions wide with two implied decimals.
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
