/*
 * Describes the M record of a taxpayer F24 file as a fixed-width layout of 1897 columns, and the
 * constructor maps every field to a start column and a width. The fields sit back to back from
 * column 1 to column 1897, and the Filler fields cover the spans this class gives no meaning. Each
 * instance also owns RecordV, which the taxpayer file fills with the V records read after this M
 * line, so one M line and its V lines form a group. The taxpayer file copies the contribuente
 * residence fields, CFContribuente and Denominazione into a CCondominioFiscali.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using System.Collections.Generic;
using static StruttureTracciati.Campi.CCampo;
using static StruttureTracciati.CRecord;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Derives from CRecordADE_SostitutoImposta, the parameter type of IstanziaCondominioFiscali,
    /// so an M record can be passed there directly.
    /// </summary>
    public class CF24_2025_M_Contribuente : CRecordADE_SostitutoImposta
    {
        /// <summary>
        /// Unlike the A record, this class declares TipoRecord itself and positions it at column 1.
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
        public CCampoStringa Filler4 { get; set; } = new CCampoStringa();
        public CCampoStringa EmailVersante { get; set; } = new CCampoStringa();
        public CCampoStringa Valuta { get; set; } = new CCampoStringa();
        public CCampoDecimale SaldoTotaleDebito { get; set; } = new CCampoDecimale();
        public CCampoData DataVersamento { get; set; } = new CCampoData();

        /// <summary>
        /// RecordV is not a column, because it is never passed to ConfiguraCampoPosizionale. It
        /// starts empty, and GestisciRecordImportato of the taxpayer file appends each V record
        /// that follows this M line.
        /// </summary>
        public List<CF24_2025_V> RecordV { get; set; } = new List<CF24_2025_V>();

        /// <summary>
        /// Every start equals the previous start plus its width. For example, CFContribuente 2 + 16
        /// places ProgressivoModulo at 18. A changed width requires every later start to move with
        /// it.
        /// </summary>
        public CF24_2025_M_Contribuente()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // M is the letter that the taxpayer file's DoIstanziaRecord maps back to this class,
            // after lowering it to m.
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
            // The contribuente residence block runs from 288 to 369 (40 + 2 + 5 + 35 = 82
            // columns). Its CAP is an integer field, which the taxpayer file later formats with
            // D5.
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
            // This ComuneNascita is 25 columns wide, not the 40 used by ComuneNascitaVersante at
            // 164, so the second identity block is narrower.
            ConfiguraCampoPosizionale(ComuneNascita, 491, 25);
            ConfiguraCampoPosizionale(ProvinciaNascita, 516, 2);
            ConfiguraCampoPosizionale(Denominazione, 518, 55);
            ConfiguraCampoPosizionale(CodiceIdentificativoCoobbligato, 573, 2);
            ConfiguraCampoPosizionale(CFCoobbligato, 575, 16);
            // Filler3 spans 591 to 1740 (591 + 1150 − 1), the largest unused span, and
            // CoordinateIban starts right after it at 1741.
            ConfiguraCampoPosizionale(Filler3, 591, 1150);
            ConfiguraCampoPosizionale(CoordinateIban, 1741, 27);
            // Filler4 covers 1768 to 1808, 41 columns. The intermediary M record places its
            // account holder and bank fields in these same columns.
            ConfiguraCampoPosizionale(Filler4, 1768, 41);
            ConfiguraCampoPosizionale(EmailVersante, 1809, 60);
            ConfiguraCampoPosizionale(Valuta, 1869, 4);
            // SaldoTotaleDebito occupies 1873 to 1887. The next lines set 0 as the value to write
            // when the field is left at its default, spaces as the fill character and right
            // alignment.
            ConfiguraCampoPosizionale(SaldoTotaleDebito, 1873, 15);
            SaldoTotaleDebito.ValoreDaScrivereSeDefault = 0;
            SaldoTotaleDebito.CarattereRiempimento = ' ';
            SaldoTotaleDebito.Allineamento = Campo_Allineamento.Destra;
            ConfiguraCampoPosizionale(DataVersamento, 1888, 10);
            // The format dd-MM-yyyy has 2 + 1 + 2 + 1 + 4 = 10 characters, matching the width. The
            // field ends at 1897, the last column of the record.
            DataVersamento.SetFormato("dd-MM-yyyy");
        }
    }
}
