/*
 * Describes the A header record of an F24 file sent by an intermediary as a fixed-width layout.
 * Each public field object is bound in the constructor to a start column and a width, and
 * TipoRecord is given the value A. The fields configured here run back to back, with no gaps, from
 * column 39 through column 1897, and the last one is a 1269-column reserved span. The intermediary
 * F24 file creates this class when it meets record type a.
 */
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using static StruttureTracciati.Campi.CCampo;
using static StruttureTracciati.CRecord;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// The fields are created inline, so they exist before the constructor hands them to
    /// ConfiguraCampoPosizionale. Assigning a new object through a setter after construction would
    /// swap in a field that this constructor never configured.
    /// </summary>
    public class CF24_2025_A_Intermediario : CRecordADE_Testa
    {
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneResidenza { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaResidenza { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoProvinciaResidenza { get; set; } = new CCampoStringa();
        public CCampoIntero CapResidenza { get; set; } = new CCampoIntero();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneSedeLegale { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaSedeLegale { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoSedeLegale { get; set; } = new CCampoStringa();
        public CCampoIntero CapSedeLegale { get; set; } = new CCampoIntero();
        public CCampoStringa ComuneDomicilioFiscale { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaDomicilioFiscale { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoDomicilioFiscale { get; set; } = new CCampoStringa();
        public CCampoIntero CapDomicilioFiscale { get; set; } = new CCampoIntero();
        public CCampoStringa FlagOrigine { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();
        public CCampoStringa Telefono { get; set; } = new CCampoStringa();
        public CCampoStringa Email { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoInvio { get; set; } = new CCampoIntero();
        public CCampoIntero NumeroInvii { get; set; } = new CCampoIntero();
        public CCampoStringa CampoUtente { get; set; } = new CCampoStringa();
        public CCampoStringa FlagAccettazione { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioRiservato1 { get; set; } = new CCampoStringa();
        /// <summary>
        /// Every start equals the previous start plus its width. For example, Cognome 39 + 24
        /// places Nome at 63, and Nome 63 + 20 places Sesso at 83. Changing one width means moving
        /// every later start, or fields will overlap or leave gaps.
        /// </summary>
        public CF24_2025_A_Intermediario()
        {
            // TipoRecord is not declared in this class. This line only sets its value, and no call
            // here positions it, so the first column configured by this constructor is 39.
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
            ConfiguraCampoPosizionale(Denominazione, 216, 60);
            ConfiguraCampoPosizionale(ComuneSedeLegale, 276, 40);
            ConfiguraCampoPosizionale(ProvinciaSedeLegale, 316, 2);
            ConfiguraCampoPosizionale(IndirizzoSedeLegale, 318, 35);
            ConfiguraCampoPosizionale(CapSedeLegale, 353, 5);
            ConfiguraCampoPosizionale(ComuneDomicilioFiscale, 358, 40);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscale, 398, 2);
            ConfiguraCampoPosizionale(IndirizzoDomicilioFiscale, 400, 35);
            ConfiguraCampoPosizionale(CapDomicilioFiscale, 435, 5);
            ConfiguraCampoPosizionale(FlagOrigine, 440, 1);
            // SpazioRiservato fills columns 441 to 454, between the one-column FlagOrigine and
            // Telefono at 455.
            ConfiguraCampoPosizionale(SpazioRiservato, 441, 14);
            ConfiguraCampoPosizionale(Telefono, 455, 12);
            ConfiguraCampoPosizionale(Email, 467, 55);
            ConfiguraCampoPosizionale(ProgressivoInvio, 522, 3);
            ConfiguraCampoPosizionale(NumeroInvii, 525, 3);
            ConfiguraCampoPosizionale(CampoUtente, 528, 100);
            ConfiguraCampoPosizionale(FlagAccettazione, 628, 1);
            // The last field spans 629 to 1897 (629 + 1269 − 1). The A record therefore ends at
            // column 1897, the same column where DataVersamento ends in both M layouts.
            ConfiguraCampoPosizionale(SpazioRiservato1, 629, 1269);
        }
    }
}
