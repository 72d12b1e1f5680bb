/*
 * Defines the AA5 "B" record as a fixed-width line built from string, integer and date field
 * objects. The constructor first fixes TipoRecord to "B" and then places every property by start
 * column and width through ConfiguraCampoPosizionale, which is inherited from CRecord through
 * CRecordAA5. The fields run from the identifying and registry data, through the representative,
 * three one-character flags and thirty participant codes, to the resulting subject, the signer,
 * the intermediary and a trailing filler. The trailing filler ends at column 3500, the same last
 * column as the Z record, and CRecordAA5 then adds "F" ahead of the base terminator.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Comunicazioni.AA5
{
    /// <summary>
    /// Each property is created by its own initializer before the constructor body runs, so the
    /// constructor always configures existing instances. An object assigned to a property later is
    /// not configured by this class.
    /// </summary>
    public class CAA5_2025_B : CRecordAA5
    {
        /// <summary>
        /// A one-character field at column 1 whose value the constructor fixes to "B", separating
        /// this record from the "Z" record.
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        /// <summary>
        /// Eleven characters at columns 2–12, directly after the record type.
        /// </summary>
        public CCampoStringa CFIdentificativo { get; set; } = new CCampoStringa();
        public CCampoStringa TipoDichiarazione { get; set; } = new CCampoStringa();
        /// <summary>
        /// Date field 8 wide at columns 14–21. The same width is used for DataNascita,
        /// DataPresentazione and DataImpegno.
        /// </summary>
        public CCampoData DataDichiarazione { get; set; } = new CCampoData();
        /// <summary>
        /// Eleven characters at columns 22–32. The representative, signer, intermediary and
        /// software producer codes are 16 wide instead.
        /// </summary>
        public CCampoStringa CodiceFiscale { get; set; } = new CCampoStringa();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        /// <summary>
        /// Integer field 2 wide at columns 183–184. NaturaGiuridicaSoggettoRisultante uses the same
        /// width.
        /// </summary>
        public CCampoIntero NaturaGiuridica { get; set; } = new CCampoIntero();
        public CCampoStringa Sigla { get; set; } = new CCampoStringa();
        /// <summary>
        /// Integer field 4 wide at columns 200–203.
        /// </summary>
        public CCampoIntero TermineApprovazioneBilancioRendiconto { get; set; } = new CCampoIntero();
        public CCampoStringa CodiceAttività { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoSedeLegale { get; set; } = new CCampoStringa();
        /// <summary>
        /// Integer field 5 wide at columns 245–249, followed by the 4-wide Filler.
        /// </summary>
        public CCampoIntero CapSedeLegale { get; set; } = new CCampoIntero();
        /// <summary>
        /// Occupies columns 250–253 between the postcode and the municipality. The constructor sets
        /// no value for it.
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneSedeLegale { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaSedeLegale { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoDomicilioFiscale { get; set; } = new CCampoStringa();
        public CCampoIntero CapDomicilioFiscale { get; set; } = new CCampoIntero();
        /// <summary>
        /// Same 4-wide gap as Filler, here at columns 326–329 after CapDomicilioFiscale.
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneStatoEsteroDomicilioFiscale { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaDomicilioFiscale { get; set; } = new CCampoStringa();
        /// <summary>
        /// Sixteen characters at columns 362–377, followed by the 2-character
        /// CodiceCaricaRappresentante.
        /// </summary>
        public CCampoStringa CodiceFiscaleRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceCaricaRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        /// <summary>
        /// Single character at column 460. The eSesso enum holds character codes of the matching
        /// letters.
        /// </summary>
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        /// <summary>
        /// ComunicazioneFusione, ComunicazioneConcentrazione and ComunicazioneTrasformazione are
        /// one-digit integers at columns 501, 502 and 503.
        /// </summary>
        public CCampoIntero ComunicazioneFusione { get; set; } = new CCampoIntero();
        public CCampoIntero ComunicazioneConcentrazione { get; set; } = new CCampoIntero();
        public CCampoIntero ComunicazioneTrasformazione { get; set; } = new CCampoIntero();
        /// <summary>
        /// The thirty participant codes are laid out back to back, each 11 wide. Participant n
        /// starts at 504 + 11 × (n − 1); for example, n = 30 gives 823 and the block ends at 833.
        /// </summary>
        public CCampoStringa CFPartecipante1 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante2 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante3 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante4 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante5 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante6 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante7 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante8 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante9 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante10 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante11 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante12 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante13 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante14 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante15 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante16 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante17 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante18 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante19 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante20 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante21 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante22 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante23 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante24 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante25 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante26 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante27 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante28 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante29 { get; set; } = new CCampoStringa();
        public CCampoStringa CFPartecipante30 { get; set; } = new CCampoStringa();
        /// <summary>
        /// Starts at 834, right after the last participant slot, and opens the block describing the
        /// resulting subject.
        /// </summary>
        public CCampoStringa CFSoggettoRisultante { get; set; } = new CCampoStringa();
        public CCampoStringa DenominazioneSoggettoRisultante { get; set; } = new CCampoStringa();
        public CCampoIntero NaturaGiuridicaSoggettoRisultante { get; set; } = new CCampoIntero();
        public CCampoStringa IndirizzoDomicilioFiscaleSoggettoRisultante { get; set; } = new CCampoStringa();
        public CCampoIntero CapDomicilioFiscaleSoggettoRisultante { get; set; } = new CCampoIntero();
        public CCampoStringa ComuneDomicilioFiscaleSoggettoRisultante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaDomicilioFiscaleSoggettoRisultante { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceFiscaleRappresentanteSoggettoRisultante { get; set; } = new CCampoStringa();
        /// <summary>
        /// Three-digit integer field at columns 1089–1091.
        /// </summary>
        public CCampoIntero NumeroPagineDichiarazione { get; set; } = new CCampoIntero();
        public CCampoData DataPresentazione { get; set; } = new CCampoData();
        public CCampoStringa CodiceFiscaleSottoscrivente { get; set; } = new CCampoStringa();
        public CCampoStringa CFIntermediario { get; set; } = new CCampoStringa();
        public CCampoIntero NumeroIscrizioneAlboCAF { get; set; } = new CCampoIntero();
        /// <summary>
        /// One-digit integer at column 1137, followed by the 8-wide DataImpegno at 1138.
        /// </summary>
        public CCampoIntero ImpegnoTrasmissione { get; set; } = new CCampoIntero();
        public CCampoData DataImpegno { get; set; } = new CCampoData();
        public CCampoStringa CFProduttoreSoftware { get; set; } = new CCampoStringa();
        /// <summary>
        /// Pads the record from column 1162 to its last column.
        /// </summary>
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();

        /// <summary>
        /// Every call passes the field object, its 1-based start column and its width. Calls are
        /// written in column order, and each of the record's properties is configured exactly once.
        /// </summary>
        public CAA5_2025_B()
        {
            // Sets the fixed record type on the field object before it is placed at column 1.
            TipoRecord.Valore = "B";
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // The second field starts at 2 because TipoRecord takes a width of 1 at column 1.
            ConfiguraCampoPosizionale(CFIdentificativo, 2, 11);
            ConfiguraCampoPosizionale(TipoDichiarazione, 13, 1);
            ConfiguraCampoPosizionale(DataDichiarazione, 14, 8);
            ConfiguraCampoPosizionale(CodiceFiscale, 22, 11);
            ConfiguraCampoPosizionale(Denominazione, 33, 150);
            ConfiguraCampoPosizionale(NaturaGiuridica, 183, 2);
            ConfiguraCampoPosizionale(Sigla, 185, 15);
            ConfiguraCampoPosizionale(TermineApprovazioneBilancioRendiconto, 200, 4);
            ConfiguraCampoPosizionale(CodiceAttività, 204, 6);
            ConfiguraCampoPosizionale(IndirizzoSedeLegale, 210, 35);
            ConfiguraCampoPosizionale(CapSedeLegale, 245, 5);
            ConfiguraCampoPosizionale(Filler, 250, 4);
            ConfiguraCampoPosizionale(ComuneSedeLegale, 254, 30);
            ConfiguraCampoPosizionale(ProvinciaSedeLegale, 284, 2);
            ConfiguraCampoPosizionale(IndirizzoDomicilioFiscale, 286, 35);
            ConfiguraCampoPosizionale(CapDomicilioFiscale, 321, 5);
            ConfiguraCampoPosizionale(Filler1, 326, 4);
            ConfiguraCampoPosizionale(ComuneStatoEsteroDomicilioFiscale, 330, 30);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscale, 360, 2);
            ConfiguraCampoPosizionale(CodiceFiscaleRappresentante, 362, 16);
            ConfiguraCampoPosizionale(CodiceCaricaRappresentante, 378, 2);
            ConfiguraCampoPosizionale(Cognome, 380, 40);
            ConfiguraCampoPosizionale(Nome, 420, 40);
            ConfiguraCampoPosizionale(Sesso, 460, 1);
            ConfiguraCampoPosizionale(DataNascita, 461, 8);
            ConfiguraCampoPosizionale(ComuneNascita, 469, 30);
            ConfiguraCampoPosizionale(ProvinciaNascita, 499, 2);
            // The three flags take consecutive single columns, so the participant block can start
            // at 504.
            ConfiguraCampoPosizionale(ComunicazioneFusione, 501, 1);
            ConfiguraCampoPosizionale(ComunicazioneConcentrazione, 502, 1);
            ConfiguraCampoPosizionale(ComunicazioneTrasformazione, 503, 1);
            // Starts follow an arithmetic progression with step 11. Changing one width here means
            // shifting every later start by the same amount.
            ConfiguraCampoPosizionale(CFPartecipante1, 504, 11);
            ConfiguraCampoPosizionale(CFPartecipante2, 515, 11);
            ConfiguraCampoPosizionale(CFPartecipante3, 526, 11);
            ConfiguraCampoPosizionale(CFPartecipante4, 537, 11);
            ConfiguraCampoPosizionale(CFPartecipante5, 548, 11);
            ConfiguraCampoPosizionale(CFPartecipante6, 559, 11);
            ConfiguraCampoPosizionale(CFPartecipante7, 570, 11);
            ConfiguraCampoPosizionale(CFPartecipante8, 581, 11);
            ConfiguraCampoPosizionale(CFPartecipante9, 592, 11);
            ConfiguraCampoPosizionale(CFPartecipante10, 603, 11);
            ConfiguraCampoPosizionale(CFPartecipante11, 614, 11);
            ConfiguraCampoPosizionale(CFPartecipante12, 625, 11);
            ConfiguraCampoPosizionale(CFPartecipante13, 636, 11);
            ConfiguraCampoPosizionale(CFPartecipante14, 647, 11);
            ConfiguraCampoPosizionale(CFPartecipante15, 658, 11);
            ConfiguraCampoPosizionale(CFPartecipante16, 669, 11);
            ConfiguraCampoPosizionale(CFPartecipante17, 680, 11);
            ConfiguraCampoPosizionale(CFPartecipante18, 691, 11);
            ConfiguraCampoPosizionale(CFPartecipante19, 702, 11);
            ConfiguraCampoPosizionale(CFPartecipante20, 713, 11);
            ConfiguraCampoPosizionale(CFPartecipante21, 724, 11);
            ConfiguraCampoPosizionale(CFPartecipante22, 735, 11);
            ConfiguraCampoPosizionale(CFPartecipante23, 746, 11);
            ConfiguraCampoPosizionale(CFPartecipante24, 757, 11);
            ConfiguraCampoPosizionale(CFPartecipante25, 768, 11);
            ConfiguraCampoPosizionale(CFPartecipante26, 779, 11);
            ConfiguraCampoPosizionale(CFPartecipante27, 790, 11);
            ConfiguraCampoPosizionale(CFPartecipante28, 801, 11);
            ConfiguraCampoPosizionale(CFPartecipante29, 812, 11);
            ConfiguraCampoPosizionale(CFPartecipante30, 823, 11);
            // 823 + 11 = 834, the first column after CFPartecipante30.
            ConfiguraCampoPosizionale(CFSoggettoRisultante, 834, 11);
            ConfiguraCampoPosizionale(DenominazioneSoggettoRisultante, 845, 150);
            ConfiguraCampoPosizionale(NaturaGiuridicaSoggettoRisultante, 995, 2);
            ConfiguraCampoPosizionale(IndirizzoDomicilioFiscaleSoggettoRisultante, 997, 35);
            ConfiguraCampoPosizionale(CapDomicilioFiscaleSoggettoRisultante, 1032, 5);
            ConfiguraCampoPosizionale(ComuneDomicilioFiscaleSoggettoRisultante, 1041, 30);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscaleSoggettoRisultante, 1071, 2);
            ConfiguraCampoPosizionale(CodiceFiscaleRappresentanteSoggettoRisultante, 1073, 16);
            // 1073 + 16 = 1089, so the page count directly follows the representative code of the
            // resulting subject.
            ConfiguraCampoPosizionale(NumeroPagineDichiarazione, 1089, 3);
            ConfiguraCampoPosizionale(DataPresentazione, 1092, 8);
            ConfiguraCampoPosizionale(CodiceFiscaleSottoscrivente, 1100, 16);
            ConfiguraCampoPosizionale(CFIntermediario, 1116, 16);
            ConfiguraCampoPosizionale(NumeroIscrizioneAlboCAF, 1132, 5);
            // A one-column integer field, 1137 + 1 = 1138, which is where DataImpegno begins.
            ConfiguraCampoPosizionale(ImpegnoTrasmissione, 1137, 1);
            ConfiguraCampoPosizionale(DataImpegno, 1138, 8);
            ConfiguraCampoPosizionale(CFProduttoreSoftware, 1146, 16);
            // 1162 + 2339 − 1 = 3500, so this filler ends the record at column 3500, the same
            // column as the Z filler (2 + 3499 − 1).
            ConfiguraCampoPosizionale(Filler2, 1162, 2339);
        }
    }
}
