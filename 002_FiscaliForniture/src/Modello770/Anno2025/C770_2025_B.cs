/*
 * Defines the fixed-width layout of the B record of a 2025 770 submission. Each property is a
 * typed field object (string, integer, date or flag). The constructor binds each field to a
 * 1-based start column and a width through ConfiguraCampoPosizionale. The signature section and
 * the GestioneSeparata block are nested groups derived from CGruppoCampiPosizionali. Each group
 * reports its maximum number of occurrences through GetMassimoNumeroOccorrenze and configures its
 * own fields, using column numbers that fill the gaps the B constructor leaves. The B record also
 * carries a list of C770_2025_D records, which takes no columns of its own.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;
using System.Collections.Generic;

namespace Fiscali.Forniture.Modello770.Anno2025
{

	/// <summary>
	/// Every CCampo property is created by its initializer, and C# runs initializers before any
	/// constructor body. That is why the constructor below can pass each field object to
	/// ConfiguraCampoPosizionale without creating it first. Properties are declared in the same
	/// order as their columns, so the list reads left to right across the record.
	/// </summary>
	public class C770_2025_B : CRecordADE_SostitutoImposta
	{
		/// <summary>
		/// One-column record-type marker, which the constructor fills with B.
		/// </summary>
		public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
		public CCampoStringa CFSoggettoDichiarante { get; set; } = new CCampoStringa();
		public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
		public CCampoStringa SpazioDisposizioneUtente { get; set; } = new CCampoStringa();
		/// <summary>
		/// Filler properties take column ranges that no data field uses, so that the next field
		/// starts at the right place. For example, Filler starts at 29 with width 25 and ends at
		/// 53, and the next field starts at 54.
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
		/// A group, not a positional field: the B constructor does not configure it, and its own
		/// constructor configures nothing. It is declared between CasellaAltreRitenute (column
		/// 1151) and CasellaIncaricatoInGestioneSeparata (column 1196). The 44 columns from 1152 to
		/// 1195 between them get no field in the B constructor.
		/// </summary>
		public C770_2025_B_GestioneSeparata GestioneSeparata { get; set; } = new C770_2025_B_GestioneSeparata();
		public CCampoBool CasellaIncaricatoInGestioneSeparata { get; set; } = new CCampoBool();
		public CCampoIntero CasiNonTrasmissione { get; set; } = new CCampoIntero();
		/// <summary>
		/// Holds the declarant's signature flag at column 1198 and the additional signatures that
		/// start at 1199. Its declared place, between CasiNonTrasmissione (1197) and
		/// CasellaAttestazione (1289), matches the columns its types configure.
		/// </summary>
		public C770_2025_B_FirmaDichiarazione FirmaDellaDichiarazione { get; set; } = new C770_2025_B_FirmaDichiarazione();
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
		/// Starts empty and receives no column position in the constructor. It therefore sits
		/// outside the B record's own columns, unlike every CCampo property above.
		/// </summary>
		public List<C770_2025_D> RecordD { get; set; } = new List<C770_2025_D>();
	/// <summary>
	/// Each call passes the field, its 1-based start column and its width. Each start is the
	/// previous start plus the previous width: CFSoggettoDichiarante at 2 with width 16 is followed
	/// by ProgressivoModulo at 18. The only exceptions are the jumps after 1151 and after 1197,
	/// where nested groups take the columns. Inserting or widening a field means shifting every
	/// later start by the same amount, or fields will overlap or leave holes.
	/// </summary>
	public C770_2025_B()
		{
			ConfiguraCampoPosizionale(TipoRecord, 1, 1);
			// Every new instance starts with the constant record type B in column 1, so callers do
			// not have to set it.
			TipoRecord.Valore = "B";
			ConfiguraCampoPosizionale(CFSoggettoDichiarante, 2, 16);
			// Integer field eight columns wide, covering columns 18 to 25.
			ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
			ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);
			ConfiguraCampoPosizionale(Filler, 29, 25);
			ConfiguraCampoPosizionale(SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);
			ConfiguraCampoPosizionale(CFProduttoreSoftware, 74, 16);
			ConfiguraCampoPosizionale(FlagConferma, 90, 1);
			// The 17-column width holds the send identifier as text, too wide for an integer field.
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
			// The widest filler: it starts at 518, is 279 columns wide and ends at 796, just
			// before CFRappresentante at 797.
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
			// The one-column flags from here to CasellaAltreRitenute take the consecutive columns
			// 1131 to 1151, one per flag, in the order they are declared.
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
			// Resumes at 1196 after the 44-column space next to the GestioneSeparata group. Moving
			// this start changes the size of that space.
			ConfiguraCampoPosizionale(CasellaIncaricatoInGestioneSeparata, 1196, 1);
			ConfiguraCampoPosizionale(CasiNonTrasmissione, 1197, 1);
			// Starts at 1289 because the signature group's columns come first. FirmaDichiarante
			// takes 1198, and five 18-column additional-signature blocks start at 1199 (1199 + 5 ×
			// 18 = 1289).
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
			// Last configured field: 1864 + 34 − 1 = 1897, the final column this record defines.
			ConfiguraCampoPosizionale(Filler10, 1864, 34);
		}
	}

	/// <summary>
	/// One additional signature, 18 columns in all: a 16-column tax code, a 1-column integer
	/// subject code and a 1-column signed flag.
	/// </summary>
	public class C770_2025_B_FirmaAggiuntiva : CGruppoCampiPosizionali
	{
		/// <summary>
		/// Five is the maximum number of occurrences. Five 18-column blocks starting at 1199 end at
		/// 1288, the column just before CasellaAttestazione.
		/// </summary>
		public override int GetMassimoNumeroOccorrenze() { return 5; }

		public CCampoStringa CodiceFiscale { get; set; } = new CCampoStringa();
		public CCampoIntero Soggetto { get; set; } = new CCampoIntero();
		public CCampoBool Firma { get; set; } = new CCampoBool();
		public C770_2025_B_FirmaAggiuntiva()
		{
			// The columns are B record positions, not offsets inside the group. They match the
			// first block, which sits right after FirmaDichiarante at 1198.
			ConfiguraCampoPosizionale(CodiceFiscale, 1199, 16);
			ConfiguraCampoPosizionale(Soggetto, 1215, 1);
			ConfiguraCampoPosizionale(Firma, 1216, 1);
		}
	}
	/// <summary>
	/// The signature section, with a maximum of one occurrence per record. It holds the declarant's
	/// own flag plus the list of additional signatures.
	/// </summary>
	public class C770_2025_B_FirmaDichiarazione : CGruppoCampiPosizionali
	{
		public override int GetMassimoNumeroOccorrenze() { return 1; }

		public CCampoBool FirmaDichiarante { get; set; } = new CCampoBool();
		/// <summary>
		/// Starts empty. Each entry is a FirmaAggiuntiva, whose type reports at most five
		/// occurrences.
		/// </summary>
		public List<C770_2025_B_FirmaAggiuntiva> Dati { get; set; } = new List<C770_2025_B_FirmaAggiuntiva>();
		public C770_2025_B_FirmaDichiarazione()
		{
			// Column 1198 follows directly after CasiNonTrasmissione, which takes column 1197 in
			// the B record.
			ConfiguraCampoPosizionale(FirmaDichiarante, 1198, 1);
		}
	}
	/// <summary>
	/// A group with a maximum of one occurrence that configures no field of its own. Its only
	/// content is the Dati list.
	/// </summary>
	public class C770_2025_B_GestioneSeparata : CGruppoCampiPosizionali
	{
		public override int GetMassimoNumeroOccorrenze() { return 1; }

		/// <summary>
		/// Starts empty. Its entries are C770_2025_B_GestioneSeparata_Dato objects, and this group
		/// gives them no columns.
		/// </summary>
		public List<C770_2025_B_GestioneSeparata_Dato> Dati { get; set; } = new List<C770_2025_B_GestioneSeparata_Dato>();
		public C770_2025_B_GestioneSeparata()
		{
		}
	}

}
