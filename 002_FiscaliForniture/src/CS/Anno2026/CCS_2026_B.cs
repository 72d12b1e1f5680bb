using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;
using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2026
{
    #region B

    /// <summary>
    /// One record per condominium. It carries the administrator's identity, then owns its C records
    /// and the closing Y record.
    /// </summary>
    public class CCS_2026_B : CRecordADE_SostitutoImposta
    {
        /// <summary>
        /// 1 - Tipo di record
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();

        /// <summary>
        /// 2 - Tipo Comunicazione
        /// </summary>
        public CCampoEnumInt<eTipoComunicazione_CS_2026> TipoComunicazione { get; set; } = new CCampoEnumInt<eTipoComunicazione_CS_2026>();

        /// <summary>
        /// 3 - Protocollo Telematico
        /// </summary>
        public CCampoStringa ProtocolloTelematico { get; set; } = new CCampoStringa();

        /// <summary>
        /// 20 - Filler: spazi
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();

        /// <summary>
        /// 26 - Anno riferimento
        /// </summary>
        public CCampoIntero AnnoRiferimento { get; set; } = new CCampoIntero();

        /// <summary>
        /// 30 - Tipologia del soggetto obbligato
        /// 1 Impresa/società
        /// 2 Professionista o ente
        /// </summary>
        public CCampoEnumChar<eTipoSoggettoObbligato_CS_2026> TipologiaSoggetto { get; set; } = new CCampoEnumChar<eTipoSoggettoObbligato_CS_2026>();

        /// <summary>
        /// 31 - Codice Fiscale dell’Amministratore
        /// </summary>
        public CCampoStringa CFSoggettoObbligato { get; set; } = new CCampoStringa();

        /// <summary>
        /// 47 - Cognome (solo per persone fisiche)
        /// </summary>
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();

        /// <summary>
        /// 71 - Nome (solo per persone fisiche)
        /// </summary>
        public CCampoStringa Nome { get; set; } = new CCampoStringa();

        /// <summary>
        /// 91 - Sesso (solo per persone fisiche)
        /// </summary>
        public CCampoEnumChar<eSesso> Sesso { get; set; } = new CCampoEnumChar<eSesso>();

        /// <summary>
        /// 92 - Data di nascita (solo per persone fisiche)
        /// </summary>
        public CCampoData DataNascita { get; set; } = new CCampoData();

        /// <summary>
        /// 100 - Comune di nascita (solo per persone fisiche)
        /// </summary>
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();

        /// <summary>
        /// 140 - Provincia di nascita (solo per persone fisiche)
        /// </summary>
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();

        /// <summary>
        /// 142 - Denominazione (solo per persone giuridiche)
        /// </summary>
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();

        /// <summary>
        /// 202 - Comune del domicilio fiscale  (solo per persone giuridiche)
        /// </summary>
        public CCampoStringa ComuneDomicilioFiscale { get; set; } = new CCampoStringa();

        /// <summary>
        /// 242 - Provincia del domicilio fiscale  (solo per persone giuridiche)
        /// </summary>
        public CCampoStringa ProvinciaDomicilioFiscale { get; set; } = new CCampoStringa();

        /// <summary>
        /// 244 - Flag Condominio Minimo
        /// 1 Condominio in possesso di codice fiscale
        /// 2  Condominio minimo
        /// 3  Condominio minimo riconducibile ad altro condominio già presente nel file
        /// </summary>
        public CCampoEnumInt<eTipoCondominio_CS_2026> FlagCondominioMinimo { get; set; } = new CCampoEnumInt<eTipoCondominio_CS_2026>();

        /// <summary>
        /// 245 - Codice fiscale del Condominio
        /// </summary>
        public CCampoStringa CodiceFiscaleCondominio { get; set; } = new CCampoStringa();

        /// <summary>
        /// 256 - Progressivo del Condominio minimo
        /// </summary>
        public CCampoIntero ProgressivoCondominioMinimo { get; set; } = new CCampoIntero();

        /// <summary>
        /// 259 - Codice catastale dell’immobile
        /// </summary>
        public CCampoStringa CodiceCatastaleUbicazione { get; set; } = new CCampoStringa();

        /// <summary>
        /// 263 - Filler - spazi
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();

        /// <summary>
        /// Expense records belonging to this condominium. They are kept here so they stay grouped
        /// under their own B record.
        /// </summary>
        public List<CCS_2026_C> RecordC { get; set; } = new List<CCS_2026_C>();
        /// <summary>
        /// Closing record for this B record's group, created with the record so it is never null.
        /// </summary>
        public CCS_2026_Y RecordY { get; set; } = new CCS_2026_Y();

        /// <summary>
        /// The layout has no gaps. Columns 1 to 262 are data and the filler runs 263+1635-1=1897,
        /// the shared record length.
        /// </summary>
        public CCS_2026_B() : base()
        {
            // This type declares its own TipoRecord field for column 1 and sets it to "B" right
            // after positioning it.
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "B";
            ConfiguraCampoPosizionale(TipoComunicazione, 2, 1);
            // Seventeen columns, filled only for communications that are not ordinary, per the
            // input check on the protocol.
            ConfiguraCampoPosizionale(ProtocolloTelematico, 3, 17);
            ConfiguraCampoPosizionale(Filler, 20, 6);
            ConfiguraCampoPosizionale(AnnoRiferimento, 26, 4);
            ConfiguraCampoPosizionale(TipologiaSoggetto, 30, 1);
            ConfiguraCampoPosizionale(CFSoggettoObbligato, 31, 16);
            // Columns 47 to 141 hold the natural-person data and 142 to 243 the legal-person data.
            // Per the field notes only one group is meant to be filled.
            ConfiguraCampoPosizionale(Cognome, 47, 24);
            ConfiguraCampoPosizionale(Nome, 71, 20);
            ConfiguraCampoPosizionale(Sesso, 91, 1);
            ConfiguraCampoPosizionale(DataNascita, 92, 8);
            ConfiguraCampoPosizionale(ComuneNascita, 100, 40);
            ConfiguraCampoPosizionale(ProvinciaNascita, 140, 2);
            ConfiguraCampoPosizionale(Denominazione, 142, 60);
            ConfiguraCampoPosizionale(ComuneDomicilioFiscale, 202, 40);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscale, 242, 2);
            // The value decides which of the next two fields applies: the 11-character tax code or
            // the 3-digit progressive of a minimal condominium.
            ConfiguraCampoPosizionale(FlagCondominioMinimo, 244, 1);
            ConfiguraCampoPosizionale(CodiceFiscaleCondominio, 245, 11);
            // Three columns, so the progressive can go up to 999.
            ConfiguraCampoPosizionale(ProgressivoCondominioMinimo, 256, 3);
            ConfiguraCampoPosizionale(CodiceCatastaleUbicazione, 259, 4);
            ConfiguraCampoPosizionale(Filler1, 263, 1635);
        }
    }

    #endregion
}
