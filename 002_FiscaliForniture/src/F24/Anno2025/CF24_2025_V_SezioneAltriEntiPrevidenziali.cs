using System.Collections.Generic;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo sezione Enti Previdenziali
    /// </summary>
    public class CF24_2025_V_SezioneAltriEntiPrevidenziali: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 1;

        /// <summary>
        /// Codice catastale ente
        /// </summary>
        public CCampoStringa CodiceEnte { get; set; } = new CCampoStringa();

        /// <summary>
        /// Dati del versamento
        /// </summary>
        public List<CF24_2025_V_RigaAltriEntiPrevidenziali> Dati { get; set; } = new();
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
        /// Saldo a debito o credito ('+') debito ('-') credito
        /// </summary>
        public CCampoDecimale SaldoDebitoCredito { get; set; } = new(); 

        #region Costruttori.
        /// <summary>
        /// Costruttore classe
        /// </summary>
        public CF24_2025_V_SezioneAltriEntiPrevidenziali()
        {
            // The body code sits at 1573 and the totals at 1697, so the rows in Dati are
            // positioned by their own class within the 1577..1696 range.
            ConfiguraCampoPosizionale(CodiceEnte, 1573, 4);
            // Totals, sign and balance are contiguous: 1697+15=1712, 1712+15=1727, 1727+1=1728,
            // ending before 1743.
            ConfiguraCampoPosizionale(TotaleDebito, 1697, 15);
            TotaleDebito.NumeroDecimali = 2;
            TotaleDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(TotaleCredito, 1712, 15);
            TotaleCredito.NumeroDecimali = 2;
            TotaleCredito.SeparatoreDecimali = "";
            // A one-position sign comes before the unsigned balance amount; the sign alone tells
            // debit from credit.
            ConfiguraCampoPosizionale(SegnoSaldo, 1727, 1);
            // Two implied decimals without a separator, so a balance of 7.05 is written as 705.
            ConfiguraCampoPosizionale(SaldoDebitoCredito, 1728, 15);
            SaldoDebitoCredito.NumeroDecimali = 2;
            SaldoDebitoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
