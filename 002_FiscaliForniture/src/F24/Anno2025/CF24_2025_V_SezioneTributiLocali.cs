using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Tributi locali
    /// </summary>
    public class CF24_2025_V_SezioneTributiLocali: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Identificativo operazione
        /// </summary>
        public CCampoStringa IdentificativoOperazione { get; set; } = new CCampoStringa();

        /// <summary>
        /// Dati dei tributi locali
        /// </summary>
        public List<CF24_2025_V_RigaTributoLocale> Dati { get; set; } = new();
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
        public CF24_2025_V_SezioneTributiLocali()
        {
            // The 18-position operation identifier at 1035 ends at 1053, where the first local tax
            // row starts.
            ConfiguraCampoPosizionale(IdentificativoOperazione, 1035, 18);
            // Four local rows of 68 positions from 1053 end at 1325, where the totals start.
            // Layout: 1325+15=1340, 1340+15=1355, 1355+1=1356.
            ConfiguraCampoPosizionale(TotaleDebito, 1325, 15);
            // Implied decimals with no separator: 60.00 is written as 6000.
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 1340, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // One sign position, then the unsigned balance.
            ConfiguraCampoPosizionale(SegnoSaldo, 1355, 1);
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 1356, 15);
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
