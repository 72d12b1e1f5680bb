/*
 * Lays out the type B record of Modello 770 as fixed-width fields. Every property starts with a
 * default instance, and the constructor binds each one to a 1-based start position and a length.
 * The starts ascend and sit back to back from position 1 to 1897. FirmaDellaDichiarazione
 * positions its own fields from 1198. The constructor binds no field of its own to 1152–1195 or
 * 1198–1288. RecordD holds the D records linked to this B record, and the constructor gives that
 * list no position.
 */
using System.Collections.Generic;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    /// <summary>
    /// Record di tipo B
    /// </summary>
    public class C770_2023_B : Forniture.Struttura.CRecordADE_SostitutoImposta
    {
        /// <summary>
        /// Declared in this class and bound in the constructor to position 1 with length 1, then
        /// given the value "B" that marks the record kind.
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();

        /* campi identificativi della dichiarazione */
        public CCampoStringa CFSoggettoDichiarante { get; set; } = new CCampoStringa();
        /// <summary>
        /// Integer spanning positions 18–25 (start 18, length 8), right after the 16-position
        /// CFSoggettoDichiarante at 2–17.
        /// </summary>
        public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
        public CCampoStringa SpazioDisposizioneUtente { get; set; } = new CCampoStringa();
        /// <summary>
        /// Blank span of 25 positions at 29–53 that keeps the layout contiguous between
        /// SpazioDisposizioneUtente (26–28) and the next field at 54; starts are fixed explicitly,
        /// so resizing it without moving later starts would make fields overlap or leave gaps.
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioDisposizioneUtente_IdentificazioneDichiarazione { get; set; } = new CCampoStringa();
        public CCampoStringa CFProduttoreSoftware { get; set; } = new CCampoStringa();
        /// <summary>
        /// Boolean flags in this record each take exactly one position; this one sits at 90.
        /// </summary>
        public CCampoBool FlagConferma { get; set; } = new CCampoBool();
        public CCampoStringa IdentificativoInvio { get; set; } = new CCampoStringa();
        /// <summary>
        /// Six-position integer at 108–113, between the 17-position IdentificativoInvio (91–107)
        /// and the two one-position boxes at 114 and 115.
        /// </summary>
        public CCampoIntero ProgressivoDichiarazione { get; set; } = new CCampoIntero();
        public CCampoBool DichiarazioneCorrettiva { get; set; } = new CCampoBool();
        public CCampoBool DichiarazioneIntegrativa { get; set; } = new CCampoBool();
        /// <summary>
        /// Cognome (116–139), Nome (140–159) and Denominazione (160–219) each have their own
        /// consecutive slot, and none of them overlaps the others.
        /// </summary>
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        /// <summary>
        /// Date field of 8 positions at 262–269; every CCampoData in this record is given length 8.
        /// </summary>
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoIntero EventiEccezionali { get; set; } = new CCampoIntero();
        public CCampoBool CasellaCasiParticolari { get; set; } = new CCampoBool();
        public CCampoStringa CodiceAttività { get; set; } = new CCampoStringa();
        public CCampoStringa IndirizzoEmail { get; set; } = new CCampoStringa();
        public CCampoStringa TelefonoFax { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        /// <summary>
        /// Integer of 3 positions at 476–478; CodiceStatoEstero further down uses the same length
        /// at 989–991.
        /// </summary>
        public CCampoIntero CodicePaeseEstero { get; set; } = new CCampoIntero();
        public CCampoStringa IdentificativoFiscaleEstero { get; set; } = new CCampoStringa();
        /// <summary>
        /// Stato (503), NaturaGiuridica (504–505) and Situazione (506) fill the short run before
        /// CFDicastero at 507–517.
        /// </summary>
        public CCampoIntero Stato { get; set; } = new CCampoIntero();
        public CCampoStringa NaturaGiuridica { get; set; } = new CCampoStringa();
        public CCampoIntero Situazione { get; set; } = new CCampoIntero();
        public CCampoStringa CFDicastero { get; set; } = new CCampoStringa();
        /// <summary>
        /// Longest blank span in the record: 279 positions at 518–796, running from just after
        /// CFDicastero to CFRappresentante at 797.
        /// </summary>
        public CCampoStringa Filler3 { get; set; } = new CCampoStringa();
        public CCampoStringa CFRappresentante { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceCaricaRappresentante { get; set; } = new CCampoStringa();
        /// <summary>
        /// Eight positions at 815–822, directly after the two-position CodiceCaricaRappresentante
        /// (813–814).
        /// </summary>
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
        /// <summary>
        /// Blank span at 1106–1129 that ends right before TipoInvio, the one-position integer at
        /// 1130.
        /// </summary>
        public CCampoStringa Filler5 { get; set; } = new CCampoStringa();

        /* specifiche per la presentazione intermediari */
        public CCampoIntero TipoInvio { get; set; } = new CCampoIntero();

        /// <summary>
        /// The 21 boxes from here through CasellaAltreRitenute take one position each, in
        /// declaration order from 1131 to 1151.
        /// </summary>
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
        /// Nested group that this class gives no position; it has no positioned field of its own,
        /// only a list of data items.
        /// </summary>
        public C770_2023_B_GestioneSeparata GestioneSeparata { get; set; } = new C770_2023_B_GestioneSeparata();

        public CCampoBool CasellaIncaricatoInGestioneSeparata { get; set; } = new CCampoBool();
        public CCampoIntero CasiNonTrasmissione { get; set; } = new CCampoIntero();
        /// <summary>
        /// Group that places FirmaDichiarante at 1198 and the first extra signature's fields at
        /// 1199–1216 (18 positions); five such blocks, the cap that group reports, would fill up to
        /// 1199 + 5 × 18 − 1 = 1288, the position just before CasellaAttestazione.
        /// </summary>
        public C770_2023_B_FirmaDichiarazione FirmaDellaDichiarazione { get; set; } = new C770_2023_B_FirmaDichiarazione();
        public CCampoBool CasellaAttestazione { get; set; } = new CCampoBool();
        public CCampoStringa Filler6 { get; set; } = new CCampoStringa();
        /// <summary>
        /// Two-position integer at 1497–1498, between Filler6 (1290–1496) and Filler7 (1499–1712).
        /// </summary>
        public CCampoIntero SituazioniParticolari { get; set; } = new CCampoIntero();
        public CCampoStringa Filler7 { get; set; } = new CCampoStringa();
        public CCampoBool InvioAvvisoTelematico { get; set; } = new CCampoBool();
        public CCampoBool RicezioneAvvisoTelematico { get; set; } = new CCampoBool();
        /// <summary>
        /// Sixteen positions at 1715–1730, after the two one-position flags at 1713 and 1714.
        /// </summary>
        public CCampoStringa CFIncaricato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler8 { get; set; } = new CCampoStringa();
        /// <summary>
        /// One-position integer at 1736, followed directly by the eight-position DataImpegno
        /// (1737–1744) and the FirmaIncaricato flag at 1745.
        /// </summary>
        public CCampoIntero ImpegnoTrasmissione { get; set; } = new CCampoIntero();
        public CCampoData DataImpegno { get; set; } = new CCampoData();
        public CCampoBool FirmaIncaricato { get; set; } = new CCampoBool();
        /// <summary>
        /// The four VistoConformità fields sit together at 1746–1789: 16, 11 and 16 positions for
        /// the three codes, then a one-position flag.
        /// </summary>
        public CCampoStringa VistoConformità_CFResponsabileCAF { get; set; } = new CCampoStringa();
        public CCampoStringa VistoConformità_CFCAF { get; set; } = new CCampoStringa();
        public CCampoStringa VistoConformità_CFProfessionista { get; set; } = new CCampoStringa();
        public CCampoBool VistoConformità_Firma { get; set; } = new CCampoBool();
        public CCampoStringa Filler9 { get; set; } = new CCampoStringa();

        /// <summary>
        /// Spazio destinato alla Società assistente per il rilascio dinformazioni relative agli adempimenti in
        /// scadenza, predisposta ad INPS, Direzione Provinciale del Lavoro, altri Enti
        /// </summary>
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();

        /// <summary>
        /// Last field of the record, 34 positions at 1864–1897, since 1864 + 34 = 1898; the record
        /// therefore ends at 1897, the same last position as SpazioRiservato in C770_2023_A.
        /// </summary>
        public CCampoStringa Filler10 { get; set; } = new CCampoStringa();

        /// <summary>
        /// D records kept with this B record; the constructor binds no position for the list, so
        /// its items are not among the positions configured here.
        /// </summary>
        public List<C770_2023_D> RecordD { get; set; } = new List<C770_2023_D>();

        /// <summary>
        /// Each ConfiguraCampoPosizionale call passes the field, its 1-based start and its length,
        /// and each start equals the previous start plus length; for example CFSoggettoDichiarante
        /// starts at 2 with length 16, so ProgressivoModulo starts at 18.
        /// </summary>
        public C770_2023_B()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // The value is assigned after the field is positioned, so the one-position field at 1
            // carries "B".
            TipoRecord.Valore = "B";

            ConfiguraCampoPosizionale(CFSoggettoDichiarante, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);
            ConfiguraCampoPosizionale(Filler, 29, 25);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);
            ConfiguraCampoPosizionale(CFProduttoreSoftware, 74, 16);
            ConfiguraCampoPosizionale(FlagConferma, 90, 1);
            ConfiguraCampoPosizionale(IdentificativoInvio, 91, 17);
            ConfiguraCampoPosizionale(ProgressivoDichiarazione, 108, 6);
            ConfiguraCampoPosizionale(DichiarazioneCorrettiva, 114, 1);
            ConfiguraCampoPosizionale(DichiarazioneIntegrativa, 115, 1);
            ConfiguraCampoPosizionale(Cognome, 116, 24);
            ConfiguraCampoPosizionale(Nome, 140, 20);
            ConfiguraCampoPosizionale(Denominazione, 160, 60);
            ConfiguraCampoPosizionale(ComuneNascita, 220, 40);
            ConfiguraCampoPosizionale(ProvinciaNascita, 260, 2);
            ConfiguraCampoPosizionale(DataNascita, 262, 8);
            ConfiguraCampoPosizionale(Sesso, 270, 1);
            ConfiguraCampoPosizionale(Filler1, 271, 5);
            ConfiguraCampoPosizionale(EventiEccezionali, 276, 2);
            ConfiguraCampoPosizionale(CasellaCasiParticolari, 278, 1);
            ConfiguraCampoPosizionale(CodiceAttività, 279, 6);
            ConfiguraCampoPosizionale(IndirizzoEmail, 285, 100);
            ConfiguraCampoPosizionale(TelefonoFax, 385, 12);
            ConfiguraCampoPosizionale(Filler2, 397, 79);
            ConfiguraCampoPosizionale(CodicePaeseEstero, 476, 3);
            ConfiguraCampoPosizionale(IdentificativoFiscaleEstero, 479, 24);
            ConfiguraCampoPosizionale(Stato, 503, 1);
            ConfiguraCampoPosizionale(NaturaGiuridica, 504, 2);
            ConfiguraCampoPosizionale(Situazione, 506, 1);
            ConfiguraCampoPosizionale(CFDicastero, 507, 11);
            ConfiguraCampoPosizionale(Filler3, 518, 279);
            ConfiguraCampoPosizionale(CFRappresentante, 797, 16);
            ConfiguraCampoPosizionale(CodiceCaricaRappresentante, 813, 2);
            ConfiguraCampoPosizionale(DataCaricaRappresentante, 815, 8);
            ConfiguraCampoPosizionale(Filler4, 823, 71);
            ConfiguraCampoPosizionale(CognomeRappresentante, 894, 24);
            ConfiguraCampoPosizionale(NomeRappresentante, 918, 20);
            ConfiguraCampoPosizionale(SessoRappresentante, 938, 1);
            ConfiguraCampoPosizionale(DataNascitaRappresentante, 939, 8);
            ConfiguraCampoPosizionale(ComuneNascitaRappresentante, 947, 40);
            ConfiguraCampoPosizionale(ProvinciaNascitaRappresentante, 987, 2);
            ConfiguraCampoPosizionale(CodiceStatoEstero, 989, 3);
            ConfiguraCampoPosizionale(LocalitàEstero, 992, 24);
            ConfiguraCampoPosizionale(LocalitàResidenza, 1016, 24);
            ConfiguraCampoPosizionale(IndirizzoEstero, 1040, 35);
            ConfiguraCampoPosizionale(CellulareRappresentante, 1075, 12);
            ConfiguraCampoPosizionale(DataAperturaFallimento, 1087, 8);
            ConfiguraCampoPosizionale(CFSocietàDichiarante, 1095, 11);
            ConfiguraCampoPosizionale(Filler5, 1106, 24);
            ConfiguraCampoPosizionale(TipoInvio, 1130, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSF, 1131, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSG, 1132, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSH, 1133, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSI, 1134, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSK, 1135, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSL, 1136, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSM, 1137, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSO, 1138, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSP, 1139, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSQ, 1140, 1);
            ConfiguraCampoPosizionale(CasellaQuadroST, 1141, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSV, 1142, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSX, 1143, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSY, 1144, 1);
            ConfiguraCampoPosizionale(CasellaQuadroSS, 1145, 1);
            ConfiguraCampoPosizionale(CasellaQuadroDI, 1146, 1);
            ConfiguraCampoPosizionale(CasellaDipendente, 1147, 1);
            ConfiguraCampoPosizionale(CasellaAutonomo, 1148, 1);
            ConfiguraCampoPosizionale(CasellaCapitali, 1149, 1);
            ConfiguraCampoPosizionale(CasellaLocazioniBrevi, 1150, 1);
            ConfiguraCampoPosizionale(CasellaAltreRitenute, 1151, 1);
            // The start jumps from 1151 to 1196 here; the 44 positions in between are not bound by
            // this constructor.
            ConfiguraCampoPosizionale(CasellaIncaricatoInGestioneSeparata, 1196, 1);
            ConfiguraCampoPosizionale(CasiNonTrasmissione, 1197, 1);
            // Starts at 1289 after CasiNonTrasmissione at 1197; the 91 positions 1198–1288 are not
            // bound here, and FirmaDellaDichiarazione places its fields inside that range.
            ConfiguraCampoPosizionale(CasellaAttestazione, 1289, 1);
            ConfiguraCampoPosizionale(Filler6, 1290, 207);
            ConfiguraCampoPosizionale(SituazioniParticolari, 1497, 2);
            ConfiguraCampoPosizionale(Filler7, 1499, 214);
            ConfiguraCampoPosizionale(InvioAvvisoTelematico, 1713, 1);
            ConfiguraCampoPosizionale(RicezioneAvvisoTelematico, 1714, 1);
            ConfiguraCampoPosizionale(CFIncaricato, 1715, 16);
            ConfiguraCampoPosizionale(Filler8, 1731, 5);
            ConfiguraCampoPosizionale(ImpegnoTrasmissione, 1736, 1);
            ConfiguraCampoPosizionale(DataImpegno, 1737, 8);
            ConfiguraCampoPosizionale(FirmaIncaricato, 1745, 1);
            ConfiguraCampoPosizionale(VistoConformità_CFResponsabileCAF, 1746, 16);
            ConfiguraCampoPosizionale(VistoConformità_CFCAF, 1762, 11);
            ConfiguraCampoPosizionale(VistoConformità_CFProfessionista, 1773, 16);
            ConfiguraCampoPosizionale(VistoConformità_Firma, 1789, 1);
            ConfiguraCampoPosizionale(Filler9, 1790, 54);
            ConfiguraCampoPosizionale(SpazioRiservato, 1844, 20);
            ConfiguraCampoPosizionale(Filler10, 1864, 34);
        }
    }
}
