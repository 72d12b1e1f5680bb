/*
 * Defines four row layouts, each a CGruppoCampiPosizionali that binds its fields to start columns
 * and widths and overrides GetMassimoNumeroOccorrenze with a fixed count. Every row ends in two
 * 15-column amounts, ImportoDebito and ImportoCredito, set to 2 decimals with an empty separator.
 * The start columns fall inside the 105 to 1742 span that the V record constructor leaves unbound:
 * Erario from 105, INPS from 499, INAIL from 1371 and AltriEntiPrevidenziali from 1577.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Row fields run contiguously from 105 to 162, a width of 58 columns.
    /// </summary>
    public class CF24_2025_V_RigaErario : CGruppoCampiPosizionali
    {
        public CCampoStringa CodiceTributo { get; set; } = new CCampoStringa();
        public CCampoStringa NumeroCertificazione { get; set; } = new CCampoStringa();
        public CCampoStringa RateazioneRegioneProvincia { get; set; } = new CCampoStringa();
        public CCampoIntero AnnoRiferimento { get; set; } = new CCampoIntero();
        public CCampoDecimale ImportoDebito { get; set; } = new CCampoDecimale();
        public CCampoDecimale ImportoCredito { get; set; } = new CCampoDecimale();

        /// <summary>
        /// Returns 6, the largest occurrence count among these row types; INPS reports 4, INAIL 3
        /// and AltriEntiPrevidenziali 2.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze()
        {
            return 6;
        }

        public CF24_2025_V_RigaErario()
        {
            ConfiguraCampoPosizionale(CodiceTributo, 105, 4);
            ConfiguraCampoPosizionale(NumeroCertificazione, 109, 16);
            ConfiguraCampoPosizionale(RateazioneRegioneProvincia, 125, 4);
            ConfiguraCampoPosizionale(AnnoRiferimento, 129, 4);
            ConfiguraCampoPosizionale(ImportoDebito, 133, 15);
            // With 2 decimals and an empty separator, 1234.50 becomes the digits 123450 inside the
            // 15-column field; how those digits are padded is left to CCampoDecimale.
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(ImportoCredito, 148, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }
    }

    /// <summary>
    /// Reports 4 occurrences; unlike the Erario row, it opens with an integer CodiceSede and has an
    /// alphanumeric MatricolaInps 17 columns wide.
    /// </summary>
    public class CF24_2025_V_RigaInps : CGruppoCampiPosizionali
    {
        public CCampoIntero CodiceSede { get; set; } = new CCampoIntero();
        public CCampoStringa CausaleContributo { get; set; } = new CCampoStringa();
        public CCampoStringa MatricolaInps { get; set; } = new CCampoStringa();
        public CCampoIntero PeriodoRiferimentoDa { get; set; } = new CCampoIntero();
        public CCampoIntero PeriodoRiferimentoA { get; set; } = new CCampoIntero();
        public CCampoDecimale ImportoDebito { get; set; } = new CCampoDecimale();
        public CCampoDecimale ImportoCredito { get; set; } = new CCampoDecimale();

        public override int GetMassimoNumeroOccorrenze()
        {
            return 4;
        }

        public CF24_2025_V_RigaInps()
        {
            // The INPS row spans 499 to 565, 67 columns. PeriodoRiferimentoDa and
            // PeriodoRiferimentoA are plain 6-column integers with no date handling.
            ConfiguraCampoPosizionale(CodiceSede, 499, 4);
            ConfiguraCampoPosizionale(CausaleContributo, 503, 4);
            ConfiguraCampoPosizionale(MatricolaInps, 507, 17);
            ConfiguraCampoPosizionale(PeriodoRiferimentoDa, 524, 6);
            ConfiguraCampoPosizionale(PeriodoRiferimentoA, 530, 6);
            ConfiguraCampoPosizionale(ImportoDebito, 536, 15);
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(ImportoCredito, 551, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }
    }

    public class CF24_2025_V_RigaInail : CGruppoCampiPosizionali
    {
        public CCampoIntero CodiceSede { get; set; } = new CCampoIntero();
        public CCampoIntero CodiceDitta { get; set; } = new CCampoIntero();
        public CCampoIntero CodiceControlloCodiceDitta { get; set; } = new CCampoIntero();
        public CCampoIntero NumeroRiferimento { get; set; } = new CCampoIntero();
        public CCampoStringa Causale { get; set; } = new CCampoStringa();
        public CCampoDecimale ImportoDebito { get; set; } = new CCampoDecimale();
        public CCampoDecimale ImportoCredito { get; set; } = new CCampoDecimale();

        public override int GetMassimoNumeroOccorrenze()
        {
            return 3;
        }

        public CF24_2025_V_RigaInail()
        {
            // The INAIL row spans 1371 to 1422, 52 columns. CodiceDitta and
            // CodiceControlloCodiceDitta are separate integer fields of 8 and 2 columns.
            ConfiguraCampoPosizionale(CodiceSede, 1371, 5);
            ConfiguraCampoPosizionale(CodiceDitta, 1376, 8);
            ConfiguraCampoPosizionale(CodiceControlloCodiceDitta, 1384, 2);
            ConfiguraCampoPosizionale(NumeroRiferimento, 1386, 6);
            ConfiguraCampoPosizionale(Causale, 1392, 1);
            ConfiguraCampoPosizionale(ImportoDebito, 1393, 15);
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(ImportoCredito, 1408, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }
    }

    public class CF24_2025_V_RigaAltriEntiPrevidenziali : CGruppoCampiPosizionali
    {
        /// <summary>
        /// CodiceSede is a string here but an integer in the INPS and INAIL rows, so its value goes
        /// through CCampoStringa handling rather than CCampoIntero.
        /// </summary>
        public CCampoStringa CodiceSede { get; set; } = new CCampoStringa();
        public CCampoStringa CausaleContributo { get; set; } = new CCampoStringa();
        public CCampoIntero CodicePosizione { get; set; } = new CCampoIntero();
        public CCampoIntero PeriodoRiferimentoDa { get; set; } = new CCampoIntero();
        public CCampoIntero PeriodoRiferimentoA { get; set; } = new CCampoIntero();
        public CCampoDecimale ImportoDebito { get; set; } = new CCampoDecimale();
        public CCampoDecimale ImportoCredito { get; set; } = new CCampoDecimale();

        public override int GetMassimoNumeroOccorrenze()
        {
            return 2;
        }

        public CF24_2025_V_RigaAltriEntiPrevidenziali()
        {
            // This row spans 1577 to 1636, 60 columns, with CodicePosizione as a 9-column integer.
            ConfiguraCampoPosizionale(CodiceSede, 1577, 5);
            ConfiguraCampoPosizionale(CausaleContributo, 1582, 4);
            ConfiguraCampoPosizionale(CodicePosizione, 1586, 9);
            ConfiguraCampoPosizionale(PeriodoRiferimentoDa, 1595, 6);
            ConfiguraCampoPosizionale(PeriodoRiferimentoA, 1601, 6);
            ConfiguraCampoPosizionale(ImportoDebito, 1607, 15);
            ImportoDebito.NumeroDecimali = 2;
            ImportoDebito.SeparatoreDecimali = "";
            ConfiguraCampoPosizionale(ImportoCredito, 1622, 15);
            ImportoCredito.NumeroDecimali = 2;
            ImportoCredito.SeparatoreDecimali = "";
        }
    }
}
