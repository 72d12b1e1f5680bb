using StruttureTracciati;
using StruttureTracciati.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Gruppo riga tributo locale
    /// </summary>
    public class CF24_2025_V_RigaTributoLocale: CGruppoCampiPosizionali
    {
        /// <summary>
        /// Restituisce il massimo numero di occorrenze.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() => 4;

        /// <summary>
        /// Codice catastale ente
        /// </summary>
        public CCampoStringa CodiceEnte { get; set; } = new CCampoStringa();

        /// <summary>
        /// Flag ravvedimento operoso
        /// </summary>
        public CCampoIntero FlagRavvedimentoOperoso { get; set; } = new CCampoIntero();

        /// <summary>
        /// Flag immobili variati
        /// </summary>
        public CCampoIntero FlagImmobiliVariati { get; set; } = new CCampoIntero();

        /// <summary>
        /// Flag acconto
        /// </summary>
        public CCampoIntero FlagAcconto { get; set; } = new CCampoIntero();

        /// <summary>
        /// Flag saldo
        /// </summary>
        public CCampoIntero FlagSaldo { get; set; } = new CCampoIntero();

        /// <summary>
        /// Numero di immobili
        /// </summary>
        public CCampoIntero NumeroImmobili { get; set; } = new CCampoIntero();

        /// <summary>
        /// Detrazione abitazione principale
        /// </summary>
        public CCampoIntero DetrazioneAbitazionePrincipale { get; set; } = new CCampoIntero();

        /// <summary>
        /// Codice tributo locale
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
        public CF24_2025_V_RigaTributoLocale()
        {
            // Local tax row fields are contiguous from 1053: 4+1+1+1+1+3+15+4+4+4+15+15 = 68
            // positions, ending before 1121. Any width change must move every later start.
            ConfiguraCampoPosizionale(CodiceEnte, 1053, 4);
            // Four one-position flags in a row at 1057..1060; each holds a single digit, so any
            // value above 9 does not fit.
            ConfiguraCampoPosizionale(FlagRavvedimentoOperoso, 1057, 1);
            ConfiguraCampoPosizionale(FlagImmobiliVariati, 1058, 1);
            ConfiguraCampoPosizionale(FlagAcconto, 1059, 1);
            ConfiguraCampoPosizionale(FlagSaldo, 1060, 1);
            // Property count has three positions, so the largest value it can hold is 999.
            ConfiguraCampoPosizionale(NumeroImmobili, 1061, 3);
            // This deduction is an integer field, unlike the amounts below, so no implied decimals
            // are set on it.
            ConfiguraCampoPosizionale(DetrazioneAbitazionePrincipale, 1064, 15);
            ConfiguraCampoPosizionale(CodiceTributo, 1079, 4);
            ConfiguraCampoPosizionale(Rateazione, 1083, 4);
            ConfiguraCampoPosizionale(AnnoRiferimento, 1087, 4);
            // Debit and credit carry two implied decimals with no separator: 100.00 becomes 10000
            // inside 15 positions.
            ConfiguraCampoPosizionale(ImportoDebito, 1091, 15);
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            // The credit amount follows the debit directly, 1091+15=1106.
            ConfiguraCampoPosizionale(ImportoCredito, 1106, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }  

        #endregion Costruttori.
    }
}
