/*
 * Describes the M record of an intermediary F24 file as a fixed-width layout of 1897 columns, with
 * each field bound in the constructor to a start column and a width. Up to column 1767, and again
 * from column 1869, starts and widths equal those of the taxpayer M record. Columns 1768 to 1808
 * hold the account holder type and tax code, ABI, CAB, Conto and CIN. Filler4 then covers 1809 to
 * 1868, where the taxpayer layout places EmailVersante. SaldoTotaleDebito uses Sinistra alignment
 * here instead of Destra. RecordV collects the V records that the intermediary file reads after
 * this line.
 */
using System.Collections.Generic;
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Intermediary variant of the header. Its base class is CRecordADE_SostitutoImposta rather
    /// than CRecordADE. Every position matches CF24_2025_M, and only the formatting of
    /// SaldoTotaleDebito differs. A distinct type lets the intermediary file tell its M records
    /// apart by type.
    /// </summary>
    public class CF24_2025_M_Intermediario : CRecordADE_SostitutoImposta
    {
        /// <summary>
        /// TipoRecord sits at column 1 and holds M, the letter the intermediary file's
        /// DoIstanziaRecord maps to this class.
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa CFContribuente { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
        public CCampoStringa SpazioUtente { get; set; } = new CCampoStringa();
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioUtenteIdentificativoModello { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoStringa ValutaDelega { get; set; } = new CCampoStringa();
        public CCampoIntero EsercizioCavallo { get; set; } = new CCampoIntero();
        public CCampoIntero FlagVersante { get; set; } = new CCampoIntero();
        public CCampoStringa CFVersante { get; set; } = new CCampoStringa();
        public CCampoIntero TipoVersante { get; set; } = new CCampoIntero();
        public CCampoStringa CognomeVersante { get; set; } = new CCampoStringa();
        public CCampoStringa NomeVersante { get; set; } = new CCampoStringa();
        public CCampoStringa SessoVersante { get; set; } = new CCampoStringa();
        public CCampoData DataNascitaVersante { get; set; } = new CCampoData();
        public CCampoStringa ComuneNascitaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascitaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoIntero CapResidenzaVersante { get; set; } = new CCampoIntero();
        public CCampoStringa IndirizzoResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneResidenzaContribuente { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaResidenzaContribuente { get; set; } = new CCampoStringa();
        /// <summary>
        /// An integer field. When building a CCondominioFiscali, the intermediary file renders it
        /// with D5, so a value of 123 becomes 00123.
        /// </summary>
        public CCampoIntero CapResidenzaContribuente { get; set; } = new CCampoIntero();
        public CCampoStringa IndirizzoResidenzaContribuente { get; set; } = new CCampoStringa();
        public CCampoStringa Telefono { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceIdentificativoCoobbligato { get; set; } = new CCampoStringa();
        public CCampoStringa CFCoobbligato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler3 { get; set; } = new CCampoStringa();
        public CCampoStringa CoordinateIban { get; set; } = new CCampoStringa();
        /// <summary>
        /// The six fields from TipoTitolareConto to CIN fill 1768 to 1808 in a row: 2 + 16 + 5 + 5
        /// + 12 + 1 = 41 columns. That is the same span the taxpayer record gives to its Filler4.
        /// </summary>
        public CCampoStringa TipoTitolareConto { get; set; } = new CCampoStringa();
        public CCampoStringa CFTitolareConto { get; set; } = new CCampoStringa();
        public CCampoStringa ABI { get; set; } = new CCampoStringa();
        public CCampoStringa CAB { get; set; } = new CCampoStringa();
        public CCampoStringa Conto { get; set; } = new CCampoStringa();
        public CCampoStringa CIN { get; set; } = new CCampoStringa();
        public CCampoStringa Filler4 { get; set; } = new CCampoStringa();
        public CCampoStringa Valuta { get; set; } = new CCampoStringa();

        public CCampoDecimale SaldoTotaleDebito { get; set; } = new CCampoDecimale();
        public CCampoData DataVersamento { get; set; } = new CCampoData();

        /// <summary>
        /// RecordV is not positioned as a column. It starts empty, and the intermediary file's
        /// GestisciRecordImportato appends each V record that follows this M line.
        /// </summary>
        public List<CF24_2025_V> RecordV { get; set; } = new List<CF24_2025_V>();

        /// <summary>
        /// Every start equals the previous start plus its width. For example, ABI 1786 + 5 places
        /// CAB at 1791, and Conto 1796 + 12 places CIN at 1808. A changed width requires every
        /// later start to move.
        /// </summary>
        public CF24_2025_M_Intermediario()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "M";
            ConfiguraCampoPosizionale(CFContribuente, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(SpazioUtente, 26, 3);
            ConfiguraCampoPosizionale(Filler, 29, 25);
            ConfiguraCampoPosizionale(SpazioUtenteIdentificativoModello, 54, 20);
            ConfiguraCampoPosizionale(Filler1, 74, 17);
            ConfiguraCampoPosizionale(ValutaDelega, 91, 1);
            ConfiguraCampoPosizionale(EsercizioCavallo, 92, 1);
            ConfiguraCampoPosizionale(FlagVersante, 93, 1);
            ConfiguraCampoPosizionale(CFVersante, 94, 16);
            ConfiguraCampoPosizionale(TipoVersante, 110, 1);
            ConfiguraCampoPosizionale(CognomeVersante, 111, 24);
            ConfiguraCampoPosizionale(NomeVersante, 135, 20);
            ConfiguraCampoPosizionale(SessoVersante, 155, 1);
            ConfiguraCampoPosizionale(DataNascitaVersante, 156, 8);
            ConfiguraCampoPosizionale(ComuneNascitaVersante, 164, 40);
            ConfiguraCampoPosizionale(ProvinciaNascitaVersante, 204, 2);
            ConfiguraCampoPosizionale(ComuneResidenzaVersante, 206, 40);
            ConfiguraCampoPosizionale(ProvinciaResidenzaVersante, 246, 2);
            ConfiguraCampoPosizionale(CapResidenzaVersante, 248, 5);
            ConfiguraCampoPosizionale(IndirizzoResidenzaVersante, 253, 35);
            ConfiguraCampoPosizionale(ComuneResidenzaContribuente, 288, 40);
            ConfiguraCampoPosizionale(ProvinciaResidenzaContribuente, 328, 2);
            ConfiguraCampoPosizionale(CapResidenzaContribuente, 330, 5);
            ConfiguraCampoPosizionale(IndirizzoResidenzaContribuente, 335, 35);
            ConfiguraCampoPosizionale(Telefono, 370, 12);
            ConfiguraCampoPosizionale(Filler2, 382, 56);
            ConfiguraCampoPosizionale(Cognome, 438, 24);
            ConfiguraCampoPosizionale(Nome, 462, 20);
            ConfiguraCampoPosizionale(DataNascita, 482, 8);
            ConfiguraCampoPosizionale(Sesso, 490, 1);
            ConfiguraCampoPosizionale(ComuneNascita, 491, 25);
            ConfiguraCampoPosizionale(ProvinciaNascita, 516, 2);
            ConfiguraCampoPosizionale(Denominazione, 518, 55);
            ConfiguraCampoPosizionale(CodiceIdentificativoCoobbligato, 573, 2);
            ConfiguraCampoPosizionale(CFCoobbligato, 575, 16);
            // Filler3 spans 591 to 1740, so CoordinateIban starts at 1741 and ends at 1767 (1741 +
            // 27 − 1).
            ConfiguraCampoPosizionale(Filler3, 591, 1150);
            ConfiguraCampoPosizionale(CoordinateIban, 1741, 27);
            // Starts at 1768, right after CoordinateIban, where the taxpayer record starts its
            // Filler4.
            ConfiguraCampoPosizionale(TipoTitolareConto, 1768, 2);
            ConfiguraCampoPosizionale(CFTitolareConto, 1770, 16);
            ConfiguraCampoPosizionale(ABI, 1786, 5);
            ConfiguraCampoPosizionale(CAB, 1791, 5);
            ConfiguraCampoPosizionale(Conto, 1796, 12);
            ConfiguraCampoPosizionale(CIN, 1808, 1);
            // This Filler4 is 60 columns, from 1809 to 1868, so this layout has no email field.
            // Valuta still begins at 1869.
            ConfiguraCampoPosizionale(Filler4, 1809, 60);
            ConfiguraCampoPosizionale(Valuta, 1869, 4);

            // Same start, width, default value and fill character as in CF24_2025_M_Contribuente.
            // Only the alignment set below differs.
            ConfiguraCampoPosizionale(SaldoTotaleDebito, 1873, 15);
            SaldoTotaleDebito.ValoreDaScrivereSeDefault = 0;
            SaldoTotaleDebito.CarattereRiempimento = ' ';
            // With Sinistra alignment the fill spaces follow the value within the 15 columns. With
            // the Destra alignment of the taxpayer record, they precede it.
            SaldoTotaleDebito.Allineamento = StruttureTracciati.Campi.Campo_Allineamento.Sinistra;

            // dd-MM-yyyy gives exactly 10 characters, so the field ends at column 1897, the last
            // column of the record.
            ConfiguraCampoPosizionale(DataVersamento, 1888, 10);
            DataVersamento.SetFormato("dd-MM-yyyy");
        }
    }
}
