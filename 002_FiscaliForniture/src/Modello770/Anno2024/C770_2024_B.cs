/*
 * Describes the fixed-width layout of a "B" record for the 2024 770 return, one character position
 * per column starting at 1. Each property holds a field object, and the constructor gives that
 * object a start column and a width through the inherited ConfiguraCampoPosizionale. Groups that
 * can repeat derive from CGruppoCampiPosizionali and declare their occurrence limit through
 * GetMassimoNumeroOccorrenze. The signature group carries up to five additional-signature entries
 * in its Dati list. The separate-management group configures no column of its own and holds only a
 * Dati list. The "B" record also keeps a list of C770_2024_D records that has no column in the
 * layout.
 */
using System.Collections.Generic;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2024
{
    /// <summary>
    /// One instance models one "B" record. The field objects are created by property initializers,
    /// which C# runs before the constructor body, so every property already holds an object when
    /// the constructor passes it to the base class. Replacing a property later with a new object
    /// means that object has not been configured by this constructor.
    /// </summary>
    public class C770_2024_B : Fiscali.Forniture.Struttura.CRecordADE_SostitutoImposta
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa CFSoggettoDichiarante { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
        public CCampoStringa SpazioDisposizioneUtente { get; set; } = new CCampoStringa();
        /// <summary>
        /// Filler properties cover unused stretches so that each field starts where the one before
        /// it ends. For example, Filler starts at 29 with width 25, covering 29–53, and the next
        /// field starts at 54.
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioDisposizioneUtente_IdentificazioneDichiarazione { get; set; } = new CCampoStringa();
        public CCampoStringa CFProduttoreSoftware { get; set; } = new CCampoStringa();
        public CCampoBool FlagConferma { get; set; } = new CCampoBool();
        public CCampoStringa IdentificativoInvio { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoDichiarazione { get; set; } = new CCampoIntero();
        public CCampoBool DichiarazioneCorrettiva { get; set; } = new CCampoBool();
        public CCampoBool DichiarazioneIntegrativa { get; set; } = new CCampoBool();
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoIntero EventiEccezionali { get; set; } = new CCampoIntero();
        public CCampoBool CasellaCasiParticolari { get; set; } = new CCampoBool();
        public CCampoStringa CodiceAttività { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoEmail { get; set; } = new CCampoStringa();
        public CCampoStringa TelefonoFax { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoIntero CodicePaeseEstero { get; set; } = new CCampoIntero();
        public CCampoStringa IdentificativoFiscaleEstero { get; set; } = new CCampoStringa();
        public CCampoIntero Stato { get; set; } = new CCampoIntero();
        public CCampoStringa NaturaGiuridica { get; set; } = new CCampoStringa();
        public CCampoIntero Situazione { get; set; } = new CCampoIntero();
        public CCampoStringa CFDicastero { get; set; } = new CCampoStringa();
        public CCampoStringa Filler3 { get; set; } = new CCampoStringa();
        public CCampoStringa CFRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceCaricaRappresentante { get; set; } = new CCampoStringa();
        public CCampoData DataCaricaRappresentante { get; set; } = new CCampoData();
        public CCampoStringa Filler4 { get; set; } = new CCampoStringa();
        public CCampoStringa CognomeRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa NomeRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa SessoRappresentante { get; set; } = new CCampoStringa();
        public CCampoData DataNascitaRappresentante { get; set; } = new CCampoData();
        public CCampoStringa ComuneNascitaRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascitaRappresentante { get; set; } = new CCampoStringa();
        public CCampoIntero CodiceStatoEstero { get; set; } = new CCampoIntero();
        public CCampoStringa LocalitàEstero { get; set; } = new CCampoStringa();
        public CCampoStringa LocalitàResidenza { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoEstero { get; set; } = new CCampoStringa();
        public CCampoStringa CellulareRappresentante { get; set; } = new CCampoStringa();
        public CCampoData DataAperturaFallimento { get; set; } = new CCampoData();
        public CCampoStringa CFSocietàDichiarante { get; set; } = new CCampoStringa();
        public CCampoStringa Filler5 { get; set; } = new CCampoStringa();
        public CCampoIntero TipoInvio { get; set; } = new CCampoIntero();
        public CCampoBool CasellaQuadroSF { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSG { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSH { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSI { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSK { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSL { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSM { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSO { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSP { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSQ { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroST { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSV { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSX { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSY { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroSS { get; set; } = new CCampoBool();
        public CCampoBool CasellaQuadroDI { get; set; } = new CCampoBool();
        public CCampoBool CasellaDipendente { get; set; } = new CCampoBool();
        public CCampoBool CasellaAutonomo { get; set; } = new CCampoBool();
        public CCampoBool CasellaCapitali { get; set; } = new CCampoBool();
        public CCampoBool CasellaLocazioniBrevi { get; set; } = new CCampoBool();
        public CCampoBool CasellaAltreRitenute { get; set; } = new CCampoBool();
        /// <summary>
        /// The constructor assigns no columns through this group. The 44 positions 1152–1195,
        /// between CasellaAltreRitenute and CasellaIncaricatoInGestioneSeparata, are not assigned
        /// to any field in this class.
        /// </summary>
        public C770_2024_B_GestioneSeparata GestioneSeparata { get; set; } = new C770_2024_B_GestioneSeparata();
        public CCampoBool CasellaIncaricatoInGestioneSeparata { get; set; } = new CCampoBool();
        public CCampoIntero CasiNonTrasmissione { get; set; } = new CCampoIntero();
        /// <summary>
        /// Covers position 1198 (FirmaDichiarante) and the additional signatures that follow from
        /// 1199. It is the only place in the file where entries are nested inside a group.
        /// </summary>
        public C770_2024_B_FirmaDichiarazione FirmaDellaDichiarazione { get; set; } = new C770_2024_B_FirmaDichiarazione();
        public CCampoBool CasellaAttestazione { get; set; } = new CCampoBool();
        public CCampoStringa Filler6 { get; set; } = new CCampoStringa();
        public CCampoIntero SituazioniParticolari { get; set; } = new CCampoIntero();
        public CCampoStringa Filler7 { get; set; } = new CCampoStringa();
        public CCampoBool InvioAvvisoTelematico { get; set; } = new CCampoBool();
        public CCampoBool RicezioneAvvisoTelematico { get; set; } = new CCampoBool();
        public CCampoStringa CFIncaricato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler8 { get; set; } = new CCampoStringa();
        public CCampoIntero ImpegnoTrasmissione { get; set; } = new CCampoIntero();
        public CCampoData DataImpegno { get; set; } = new CCampoData();
        public CCampoBool FirmaIncaricato { get; set; } = new CCampoBool();
        public CCampoStringa VistoConformità_CFResponsabileCAF { get; set; } = new CCampoStringa();
        public CCampoStringa VistoConformità_CFCAF { get; set; } = new CCampoStringa();
        public CCampoStringa VistoConformità_CFProfessionista { get; set; } = new CCampoStringa();
        public CCampoBool VistoConformità_Firma { get; set; } = new CCampoBool();
        public CCampoStringa Filler9 { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler10 { get; set; } = new CCampoStringa();
        /// <summary>
        /// This list has no start column or width, so it is not part of the record's own layout. It
        /// starts empty and is filled by whoever builds the return.
        /// </summary>
        public List<C770_2024_D> RecordD { get; set; } = new List<C770_2024_D>();

        /// <summary>
        /// Each call takes the field, its start column and its width, and the next start is always
        /// the previous start plus its width. For example, CFSoggettoDichiarante starts at 2 with
        /// width 16 and ProgressivoModulo starts at 18. Changing one width means shifting every
        /// start column after it by the same amount, including fillers, or the fields overlap or
        /// leave gaps.
        /// </summary>
        public C770_2024_B()
        {
            base.ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // The type marker is set right after its column is configured, so every new instance
            // already identifies itself as "B" and callers do not need to set it.
            TipoRecord.Valore = "B";
            base.ConfiguraCampoPosizionale(CFSoggettoDichiarante, 2, 16);
            // The progressive module number is an integer field eight columns wide, positions
            // 18–25.
            base.ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            base.ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);
            base.ConfiguraCampoPosizionale(Filler, 29, 25);
            base.ConfiguraCampoPosizionale(SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);
            base.ConfiguraCampoPosizionale(CFProduttoreSoftware, 74, 16);
            // Every CCampoBool in this layout is given width 1, so each box takes a single column.
            base.ConfiguraCampoPosizionale(FlagConferma, 90, 1);
            // Seventeen digits, kept as text because that width does not fit an integer field.
            base.ConfiguraCampoPosizionale(IdentificativoInvio, 91, 17);
            base.ConfiguraCampoPosizionale(ProgressivoDichiarazione, 108, 6);
            base.ConfiguraCampoPosizionale(DichiarazioneCorrettiva, 114, 1);
            base.ConfiguraCampoPosizionale(DichiarazioneIntegrativa, 115, 1);
            base.ConfiguraCampoPosizionale(Cognome, 116, 24);
            base.ConfiguraCampoPosizionale(Nome, 140, 20);
            base.ConfiguraCampoPosizionale(Denominazione, 160, 60);
            base.ConfiguraCampoPosizionale(ComuneNascita, 220, 40);
            base.ConfiguraCampoPosizionale(ProvinciaNascita, 260, 2);
            // Each CCampoData field in the layout is configured with width 8. The others are
            // DataCaricaRappresentante, DataNascitaRappresentante, DataAperturaFallimento and
            // DataImpegno.
            base.ConfiguraCampoPosizionale(DataNascita, 262, 8);
            base.ConfiguraCampoPosizionale(Sesso, 270, 1);
            base.ConfiguraCampoPosizionale(Filler1, 271, 5);
            base.ConfiguraCampoPosizionale(EventiEccezionali, 276, 2);
            base.ConfiguraCampoPosizionale(CasellaCasiParticolari, 278, 1);
            base.ConfiguraCampoPosizionale(CodiceAttività, 279, 6);
            base.ConfiguraCampoPosizionale(IndirizzoEmail, 285, 100);
            base.ConfiguraCampoPosizionale(TelefonoFax, 385, 12);
            base.ConfiguraCampoPosizionale(Filler2, 397, 79);
            base.ConfiguraCampoPosizionale(CodicePaeseEstero, 476, 3);
            base.ConfiguraCampoPosizionale(IdentificativoFiscaleEstero, 479, 24);
            base.ConfiguraCampoPosizionale(Stato, 503, 1);
            base.ConfiguraCampoPosizionale(NaturaGiuridica, 504, 2);
            base.ConfiguraCampoPosizionale(Situazione, 506, 1);
            base.ConfiguraCampoPosizionale(CFDicastero, 507, 11);
            // This is the widest filler, 279 columns covering 518–796, and CFRappresentante begins
            // at 797.
            base.ConfiguraCampoPosizionale(Filler3, 518, 279);
            base.ConfiguraCampoPosizionale(CFRappresentante, 797, 16);
            base.ConfiguraCampoPosizionale(CodiceCaricaRappresentante, 813, 2);
            base.ConfiguraCampoPosizionale(DataCaricaRappresentante, 815, 8);
            base.ConfiguraCampoPosizionale(Filler4, 823, 71);
            base.ConfiguraCampoPosizionale(CognomeRappresentante, 894, 24);
            base.ConfiguraCampoPosizionale(NomeRappresentante, 918, 20);
            base.ConfiguraCampoPosizionale(SessoRappresentante, 938, 1);
            base.ConfiguraCampoPosizionale(DataNascitaRappresentante, 939, 8);
            base.ConfiguraCampoPosizionale(ComuneNascitaRappresentante, 947, 40);
            base.ConfiguraCampoPosizionale(ProvinciaNascitaRappresentante, 987, 2);
            base.ConfiguraCampoPosizionale(CodiceStatoEstero, 989, 3);
            base.ConfiguraCampoPosizionale(LocalitàEstero, 992, 24);
            base.ConfiguraCampoPosizionale(LocalitàResidenza, 1016, 24);
            base.ConfiguraCampoPosizionale(IndirizzoEstero, 1040, 35);
            base.ConfiguraCampoPosizionale(CellulareRappresentante, 1075, 12);
            base.ConfiguraCampoPosizionale(DataAperturaFallimento, 1087, 8);
            base.ConfiguraCampoPosizionale(CFSocietàDichiarante, 1095, 11);
            base.ConfiguraCampoPosizionale(Filler5, 1106, 24);
            // TipoInvio is followed by 21 contiguous one-column boxes, from CasellaQuadroSF at
            // 1131 to CasellaAltreRitenute at 1151.
            base.ConfiguraCampoPosizionale(TipoInvio, 1130, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSF, 1131, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSG, 1132, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSH, 1133, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSI, 1134, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSK, 1135, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSL, 1136, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSM, 1137, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSO, 1138, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSP, 1139, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSQ, 1140, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroST, 1141, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSV, 1142, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSX, 1143, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSY, 1144, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroSS, 1145, 1);
            base.ConfiguraCampoPosizionale(CasellaQuadroDI, 1146, 1);
            base.ConfiguraCampoPosizionale(CasellaDipendente, 1147, 1);
            base.ConfiguraCampoPosizionale(CasellaAutonomo, 1148, 1);
            base.ConfiguraCampoPosizionale(CasellaCapitali, 1149, 1);
            base.ConfiguraCampoPosizionale(CasellaLocazioniBrevi, 1150, 1);
            base.ConfiguraCampoPosizionale(CasellaAltreRitenute, 1151, 1);
            // The start column jumps here from 1152 to 1196. The skipped 44 columns are left
            // unassigned by this constructor, and none of the positions already set depend on
            // them.
            base.ConfiguraCampoPosizionale(CasellaIncaricatoInGestioneSeparata, 1196, 1);
            base.ConfiguraCampoPosizionale(CasiNonTrasmissione, 1197, 1);
            // The jump from 1198 to 1289 matches the signature block. FirmaDichiarante takes 1198,
            // and five additional-signature entries of 18 columns each fill 1199–1288 (5 × 18 =
            // 90).
            base.ConfiguraCampoPosizionale(CasellaAttestazione, 1289, 1);
            base.ConfiguraCampoPosizionale(Filler6, 1290, 207);
            // SituazioniParticolari is an integer two columns wide at 1497–1498. It sits between
            // two large fillers, 207 and 214 wide.
            base.ConfiguraCampoPosizionale(SituazioniParticolari, 1497, 2);
            base.ConfiguraCampoPosizionale(Filler7, 1499, 214);
            base.ConfiguraCampoPosizionale(InvioAvvisoTelematico, 1713, 1);
            base.ConfiguraCampoPosizionale(RicezioneAvvisoTelematico, 1714, 1);
            base.ConfiguraCampoPosizionale(CFIncaricato, 1715, 16);
            base.ConfiguraCampoPosizionale(Filler8, 1731, 5);
            base.ConfiguraCampoPosizionale(ImpegnoTrasmissione, 1736, 1);
            base.ConfiguraCampoPosizionale(DataImpegno, 1737, 8);
            base.ConfiguraCampoPosizionale(FirmaIncaricato, 1745, 1);
            base.ConfiguraCampoPosizionale(VistoConformità_CFResponsabileCAF, 1746, 16);
            // The CAF code field is 11 wide, while the two responsible-person codes around it are
            // 16 wide.
            base.ConfiguraCampoPosizionale(VistoConformità_CFCAF, 1762, 11);
            base.ConfiguraCampoPosizionale(VistoConformità_CFProfessionista, 1773, 16);
            base.ConfiguraCampoPosizionale(VistoConformità_Firma, 1789, 1);
            base.ConfiguraCampoPosizionale(Filler9, 1790, 54);
            base.ConfiguraCampoPosizionale(SpazioRiservato, 1844, 20);
            // The last field covers 1864–1897, so the configured layout ends at column 1897.
            base.ConfiguraCampoPosizionale(Filler10, 1864, 34);
        }
    }

    /// <summary>
    /// Describes one additional-signature entry. It is 18 columns long: a 16-column code, a
    /// one-column integer subject and a one-column signature box. Every instance configures the
    /// same absolute start, 1199, and the code here adds no offset per occurrence.
    /// </summary>
    public class C770_2024_B_FirmaAggiuntiva : CGruppoCampiPosizionali
    {
        /// <summary>
        /// Five is the declared limit. Five entries of 18 columns span 1199–1288, which ends just
        /// before CasellaAttestazione at 1289.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze() { return 5; }
        public CCampoStringa CodiceFiscale { get; set; } = new CCampoStringa();
        public CCampoIntero Soggetto { get; set; } = new CCampoIntero();
        public CCampoBool Firma { get; set; } = new CCampoBool();
        public C770_2024_B_FirmaAggiuntiva()
        {
            ConfiguraCampoPosizionale(CodiceFiscale, 1199, 16);
            ConfiguraCampoPosizionale(Soggetto, 1215, 1);
            ConfiguraCampoPosizionale(Firma, 1216, 1);
        }
    }
    /// <summary>
    /// A single-occurrence group that configures only FirmaDichiarante at 1198. The additional
    /// signatures live in Dati, whose cap is declared by the entry class, not by this list.
    /// </summary>
    public class C770_2024_B_FirmaDichiarazione : CGruppoCampiPosizionali
    {
        public override int GetMassimoNumeroOccorrenze() { return 1; }
        public CCampoBool FirmaDichiarante { get; set; } = new CCampoBool();
        /// <summary>
        /// Starts empty, and nothing in this class checks the count against the entry class's limit
        /// of five.
        /// </summary>
        public List<C770_2024_B_FirmaAggiuntiva> Dati { get; set; } = new List<C770_2024_B_FirmaAggiuntiva>();
        public C770_2024_B_FirmaDichiarazione()
        {
            ConfiguraCampoPosizionale(FirmaDichiarante, 1198, 1);
        }
    }
    /// <summary>
    /// A single-occurrence group with no constructor, so it configures no positional field of its
    /// own. Its content is entirely the Dati list, which starts empty.
    /// </summary>
    public class C770_2024_B_GestioneSeparata : CGruppoCampiPosizionali
    {
        public override int GetMassimoNumeroOccorrenze() { return 1; }
        public List<C770_2024_B_GestioneSeparata_Dato> Dati { get; set; } = new List<C770_2024_B_GestioneSeparata_Dato>();
    }
}
