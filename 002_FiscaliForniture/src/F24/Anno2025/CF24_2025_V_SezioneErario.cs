using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Erario
    /// </summary>
    public class CF24_2025_V_SezioneErario: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Dati del versamento
        /// </summary>
        public List<CF24_2025_V_RigaErario> Dati { get; set; } = new();
        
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
        public CF24_2025_V_SezioneErario()
        {
            // The state tax totals start at 453; the rows in Dati are placed by their own class
            // before this point. Layout: 453+15=468, 468+15=483, 483+1=484, ending before 499.
            ConfiguraCampoPosizionale(TotaleDebito, 453, 15);
            // Two implied decimals with no separator, so 250.00 is written as 25000.
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 468, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // The single-position sign sits between the credit total and the balance; the balance
            // itself carries no sign.
            ConfiguraCampoPosizionale(SegnoSaldo, 483, 1);
            // A balance amount of 15 positions with two implied decimals.
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 484, 15);
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
