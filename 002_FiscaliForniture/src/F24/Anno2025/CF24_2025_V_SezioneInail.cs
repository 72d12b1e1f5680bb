using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Inail
    /// </summary>
    public class CF24_2025_V_SezioneInail: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Dati della riga
        /// </summary>
        public List<CF24_2025_V_RigaInail> Dati { get; set; } = new();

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
        public CF24_2025_V_SezioneInail()
        {
            // Workplace insurance totals start at 1527 and run contiguously: 1527+15=1542,
            // 1542+15=1557, 1557+1=1558, ending before 1573, where the other pension bodies
            // section begins.
            ConfiguraCampoPosizionale(TotaleDebito, 1527, 15);
            // Implied decimals with no separator: 3.40 becomes 340.
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 1542, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // The sign is stored separately from the balance, which is written unsigned.
            ConfiguraCampoPosizionale(SegnoSaldo, 1557, 1);
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 1558, 15);
            // The balance uses the same two implied decimals as the totals.
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
