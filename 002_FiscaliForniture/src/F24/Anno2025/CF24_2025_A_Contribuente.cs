/*
 * Describes the "A" record of an F24 supply for the 2025 layout as a fixed-width line. Each
 * property is a field object, and the constructor binds it to a start position and a length
 * through ConfiguraCampoPosizionale. The TipoRecord field is inherited from CRecordADE_Testa; this
 * class only sets its value to "A" and lays out positions 39 onward. The fields run back to back,
 * so each start equals the previous start plus its length.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.F24.Anno2025
{
    public  class CF24_2025_A_Contribuente : CRecordADE_Testa
    {
        /// <summary>
        /// Person data (Cognome through CapResidenza) uses positions 39–215 and company data
        /// (Denominazione through CapSedeLegale) uses 216–357, so both sets are present in every
        /// record.
        /// </summary>
        public CCampoStringa Cognome { get; set; } = new();
        public CCampoStringa Nome { get; set; } = new();
        public CCampoStringa Sesso { get; set; } = new();
        /// <summary>
        /// DataNascita is a date field with 8 positions, 84 to 91.
        /// </summary>
        public CCampoData DataNascita { get; set; } = new();
        public CCampoStringa ComuneNascita { get; set; } = new();
        public CCampoStringa ProvinciaNascita { get; set; } = new();
        public CCampoStringa ComuneResidenza { get; set; } = new();
        public CCampoStringa ProvinciaResidenza { get; set; } = new();
        public CCampoStringa IndirizzoProvinciaResidenza { get; set; } = new();
        /// <summary>
        /// The CAP fields are integer fields of width 5, while the fields around them are strings.
        /// </summary>
        public CCampoIntero CapResidenza { get; set; } = new();
        public CCampoStringa Denominazione { get; set; } = new();
        public CCampoStringa ComuneSedeLegale { get; set; } = new();
        public CCampoStringa ProvinciaSedeLegale { get; set; } = new();
        public CCampoStringa IndirizzoSedeLegale { get; set; } = new();
        public CCampoIntero CapSedeLegale { get; set; } = new();
        public CCampoStringa ComuneDomicilioFiscale { get; set; } = new();
        public CCampoStringa ProvinciaDomicilioFiscale { get; set; } = new();
        public CCampoStringa IndirizzoDomicilioFiscale { get; set; } = new();
        public CCampoIntero CapDomicilioFiscale { get; set; } = new();
        public CCampoStringa FlagOrigine { get; set; } = new();
        public CCampoStringa SpazioRiservato { get; set; } = new();
        /// <summary>
        /// ProgressivoInvio and NumeroInvii are three-position integers at 522 and 525, so each can
        /// hold values up to 999.
        /// </summary>
        public CCampoIntero ProgressivoInvio { get; set; } = new();
        public CCampoIntero NumeroInvii { get; set; } = new();
        public CCampoStringa CampoUtente { get; set; } = new();
        public CCampoStringa SpazioRiservato1 { get; set; } = new();

        /// <summary>
        /// Each call passes the field, its first position and its length. Cognome starts at 39 and
        /// spans 24, so Nome starts at 63 = 39 + 24, and the same sum holds for every pair of
        /// neighbours, with no gap or overlap. Changing any length means shifting every later
        /// start.
        /// </summary>
        public CF24_2025_A_Contribuente()
        {
            // TipoRecord is declared in the base class; only its value is set here, before the
            // fields are laid out.
            TipoRecord.Valore = "A";
            ConfiguraCampoPosizionale(Cognome, 39, 24); 
            ConfiguraCampoPosizionale(Nome, 63, 20);
            ConfiguraCampoPosizionale(Sesso, 83, 1);
            ConfiguraCampoPosizionale(DataNascita, 84, 8);
            ConfiguraCampoPosizionale(ComuneNascita, 92, 40);
            ConfiguraCampoPosizionale(ProvinciaNascita, 132, 2);
            ConfiguraCampoPosizionale(ComuneResidenza, 134, 40);
            ConfiguraCampoPosizionale(ProvinciaResidenza, 174, 2);
            ConfiguraCampoPosizionale(IndirizzoProvinciaResidenza, 176, 35);
            ConfiguraCampoPosizionale(CapResidenza, 211, 5);
            ConfiguraCampoPosizionale(Denominazione,216,60);
            ConfiguraCampoPosizionale(ComuneSedeLegale,276,40);
            ConfiguraCampoPosizionale(ProvinciaSedeLegale,316,2);
            ConfiguraCampoPosizionale(IndirizzoSedeLegale,318,35);
            ConfiguraCampoPosizionale(CapSedeLegale,353,5);
            ConfiguraCampoPosizionale(ComuneDomicilioFiscale, 358, 40);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscale, 398, 2);
            ConfiguraCampoPosizionale(IndirizzoDomicilioFiscale, 400, 35);
            ConfiguraCampoPosizionale(CapDomicilioFiscale, 435, 5);
            ConfiguraCampoPosizionale(FlagOrigine, 440, 1);
            ConfiguraCampoPosizionale(SpazioRiservato, 441, 81);
            ConfiguraCampoPosizionale(ProgressivoInvio, 522, 3);
            ConfiguraCampoPosizionale(NumeroInvii, 525, 3);
            ConfiguraCampoPosizionale(CampoUtente, 528, 100);
            // The last field covers 628 to 1897 (628 + 1270 - 1), so the layout ends at position
            // 1897.
            ConfiguraCampoPosizionale(SpazioRiservato1, 628, 1270);
        }
    }
}
