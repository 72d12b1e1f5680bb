/*
 * Layout of record B as 33 positional fields covering columns 1 to 1897 with no gaps, plus the
 * list of D records nested under it on import. Each field is registered in the constructor with
 * its 1-based start column and width. CCU_2023 reads CFSostitutoImposta, Denominazione and
 * CFRappresentante when it builds a CCondominioFiscali from this record.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using System.Collections.Generic;

namespace Fiscali.Forniture.CU.Anno2023
{
    public class CCU_2023_B : CRecordADE_SostitutoImposta
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        /// <summary>
        /// Columns 2–17; CCU_2023.IstanziaCondominioFiscali copies it as the CodiceFiscale.
        /// </summary>
        public CCampoStringa CFSostitutoImposta { get; set; } = new();
        public CCampoIntero ProgressivoModulo { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();
        public CCampoStringa CampoUtente { get; set; } = new();
        public CCampoStringa CFProduttore { get; set; } = new();
        public CCampoStringa Filler2 { get; set; } = new();
        public CCampoBool CertificazioniDaAnnullare { get; set; } = new();
        public CCampoBool CertificazioniDaSostituire { get; set; } = new();
        public CCampoStringa Cognome { get; set; } = new();
        public CCampoStringa Nome { get; set; } = new();
        public CCampoStringa Denominazione { get; set; } = new();
        public CCampoStringa IndirizzoEmail { get; set; } = new();
        public CCampoStringa TelefonoFax { get; set; } = new();
        public CCampoIntero EventiEccezionali { get; set; } = new();
        /// <summary>
        /// Copied as CodiceFiscaleAmministratore into the CCondominioFiscali built by CCU_2023.
        /// </summary>
        public CCampoStringa CFRappresentante { get; set; } = new();
        public CCampoIntero CodiceCaricaRappresentante { get; set; } = new();
        public CCampoStringa CognomeRappresentante { get; set; } = new();
        public CCampoStringa NomeRappresentante { get; set; } = new();
        public CCampoStringa CFSocietàDichiarante { get; set; } = new();
        public CCampoStringa Filler3 { get; set; } = new();
        public CCampoIntero NumeroComunicazioni { get; set; } = new();
        public CCampoBool CasellaQuadroCT { get; set; } = new();
        public CCampoBool Firma { get; set; } = new();
        public CCampoStringa CFIntermediario { get; set; } = new();
        public CCampoIntero ImpegnoTrasmissione { get; set; } = new();
        public CCampoData DataImpegno { get; set; } = new();
        public CCampoBool FirmaIntermediario { get; set; } = new();
        public CCampoStringa Filler4 { get; set; } = new();
        public CCampoBool CasellaCasiParticolari { get; set; } = new();
        public CCampoStringa Filler5 { get; set; } = new();
        public CCampoStringa SpazioRiservato { get; set; } = new();
        public CCampoStringa Filler6 { get; set; } = new();

        /// <summary>
        /// Filled by CCU_2023.GestisciRecordImportato, in file order, with the D records that
        /// follow this B; it is not a positional field.
        /// </summary>
        public List<CCU_2023_D> RecordD { get; set; } = new List<CCU_2023_D>();

        public CCU_2023_B()
        {
            // Arguments are start column and width, so each field begins where the last ends:
            // CFSostitutoImposta at 2 with width 16 puts ProgressivoModulo at 18.
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "B";
            ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(Filler1, 26, 34);
            ConfiguraCampoPosizionale(CampoUtente, 60, 14);
            ConfiguraCampoPosizionale(CFProduttore, 74, 16);
            ConfiguraCampoPosizionale(Filler2, 90, 1);
            // The CCampoBool fields here take one column each, at 91 and 92.
            ConfiguraCampoPosizionale(CertificazioniDaAnnullare, 91, 1);
            ConfiguraCampoPosizionale(CertificazioniDaSostituire, 92, 1);
            ConfiguraCampoPosizionale(Cognome, 93, 24);
            ConfiguraCampoPosizionale(Nome, 117, 20);
            // Source of the Denominazione in the CCondominioFiscali.
            ConfiguraCampoPosizionale(Denominazione, 137, 60);
            ConfiguraCampoPosizionale(IndirizzoEmail, 197, 100);
            ConfiguraCampoPosizionale(TelefonoFax, 297, 12);
            ConfiguraCampoPosizionale(EventiEccezionali, 309, 2);
            ConfiguraCampoPosizionale(CFRappresentante, 311, 16);
            ConfiguraCampoPosizionale(CodiceCaricaRappresentante, 327, 2);
            ConfiguraCampoPosizionale(CognomeRappresentante, 329, 24);
            ConfiguraCampoPosizionale(NomeRappresentante, 353, 20);
            ConfiguraCampoPosizionale(CFSocietàDichiarante, 373, 11);
            ConfiguraCampoPosizionale(Filler3, 384, 18);
            // NumeroComunicazioni is an 8-column integer at 402–409.
            ConfiguraCampoPosizionale(NumeroComunicazioni, 402, 8);
            ConfiguraCampoPosizionale(CasellaQuadroCT, 410, 1);
            ConfiguraCampoPosizionale(Firma, 411, 1);
            ConfiguraCampoPosizionale(CFIntermediario, 412, 16);
            ConfiguraCampoPosizionale(ImpegnoTrasmissione, 428, 1);
            // A date field eight columns wide, 429–436.
            ConfiguraCampoPosizionale(DataImpegno, 429, 8);
            ConfiguraCampoPosizionale(FirmaIntermediario, 437, 1);
            ConfiguraCampoPosizionale(Filler4, 438, 89);
            ConfiguraCampoPosizionale(CasellaCasiParticolari, 527, 1);
            // Filler5 spans 1316 columns, 528 to 1843.
            ConfiguraCampoPosizionale(Filler5, 528, 1316);
            ConfiguraCampoPosizionale(SpazioRiservato, 1844, 20);
            // The last field ends at 1864+34−1=1897, the same record length that the A, D, H and Z
            // layouts reach.
            ConfiguraCampoPosizionale(Filler6, 1864, 34);
        }
    }
}
