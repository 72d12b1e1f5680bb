using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CS.Anno2026
{
    #region C

    /// <summary>
    /// One line of expense per intervention, property unit and owner. Each record is exactly 1897
    /// columns wide.
    /// </summary>
    public class CCS_2026_C : CRecordADE
    {
        /// <summary>
        /// 1 - Tipo di record
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();

        /// <summary>
        /// 2 - Progressivo
        /// </summary>
        public CCampoStringa ProgressivoIntervento { get; set; } = new CCampoStringa();

        /// <summary>
        /// 5 - Tipologia dell’intervento
        /// </summary>
        public CCampoEnumInt<eTipoIntervento_CS_2026> TipoIntervento { get; set; } = new CCampoEnumInt<eTipoIntervento_CS_2026>();

        /// <summary>
        /// 7 - Filler
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();

        /// <summary>
        /// 8 - Indica se l’intervento per cui si va a riportare le relative spese sostenute possa beneficiare del SuperBonus
        /// 0 Intervento non soggetto a SuperBonus
        /// 1 Intervento soggetto a SuperBonus
        /// </summary>
        public CCampoEnumChar<eSuperbonus_CS_2026> SuperBonus { get; set; } = new CCampoEnumChar<eSuperbonus_CS_2026>();

        /// <summary>
        /// 9 - Progressivo Edificio
        /// </summary>
        public CCampoIntero ProgressivoEdificio { get; set; } = new CCampoIntero();

        /// <summary>
        /// 12 - Indica se si è in presenza di un intervento su cui si sostiene la spesa per fase di avanzamento lavori
        /// 0  Intervento iniziale
        /// 1  Prosecuzione dell’intervento precedentemente eseguito
        /// </summary>
        public CCampoEnumInt<eProsecuzioneIntervento_CS_2026> FlagProsecuzioneIntervento { get; set; } = new CCampoEnumInt<eProsecuzioneIntervento_CS_2026>();

        /// <summary>
        /// 13 - Spese imputabili ai condomini pagate con bonifico ordinario
        /// </summary>
        public CCampoIntero ImportoInterventoBonifico { get; set; } = new CCampoIntero();

        /// <summary>
        /// 22 - Spese imputabili ai condomini non bonificabili
        /// </summary>
        public CCampoIntero ImportoInterventoAltreModalità { get; set; } = new CCampoIntero();

        /// <summary>
        /// 31 - Flag Unità Immobiliare
        /// V vuoto: intervento riferito alla singola unità immobiliare
        /// C condominiale: intervento riferito ad un condominio minimo
        /// </summary>
        public CCampoEnumChar<eTipoUnitàImmobiliare_CS_2026> FlagUnitàImmobiliare { get; set; } = new CCampoEnumChar<eTipoUnitàImmobiliare_CS_2026>();

        /// <summary>
        /// 32 - Numero unità immobiliari - Solo per FlagUnitaImmobiliare = C
        /// </summary>
        public CCampoIntero NumeroUnitàImmobiliari { get; set; } = new CCampoIntero();

        /// <summary>
        /// 35 -  Indica se sono stati comunicati i dati catastali
        /// T Trasmessi
        /// N Non trasmessi
        /// </summary>
        public CCampoBool DisponibilitàDatiCatastali { get; set; } = new CCampoBool();

        /// <summary>
        /// 36 - Data domanda accatastamento
        /// </summary>
        public CCampoData DataDomandaAccatastamento { get; set; } = new CCampoData();

        /// <summary>
        /// 44 - Numero domanda accatastamento
        /// </summary>
        public CCampoStringa NumeroDomandaAccatastamento { get; set; } = new CCampoStringa();

        /// <summary>
        /// 64 - Codice provincia dell’agenzia delle entrate
        /// </summary>
        public CCampoStringa CodiceProvinciaAgenzia { get; set; } = new CCampoStringa();

        /// <summary>
        /// 66 - Codice Unità Immobiliare
        /// </summary>
        public CCampoIntero CodiceUnitàImmobiliare { get; set; } = new CCampoIntero();

        /// <summary>
        /// 71 - Tipo Immobile
        /// E Edificio a destinazione ordinaria
        /// D Edificio a destinazione speciale o particolare
        /// T Terreno
        /// </summary>
        public CCampoEnumChar<eTipoImmobile_CS_2026> TipoImmobile { get; set; } = new CCampoEnumChar<eTipoImmobile_CS_2026>();

        /// <summary>
        /// 72 - Comune Catastale: Codice comune italiano 
        /// 
        /// </summary>
        public CCampoStringa ComuneCatastale { get; set; } = new CCampoStringa();

        /// <summary>
        /// 76 - Foglio
        /// </summary>
        public CCampoStringa Foglio { get; set; } = new CCampoStringa();

        /// <summary>
        /// 81 - Numero Particella
        /// </summary>
        public CCampoStringa NumeroParticella { get; set; } = new CCampoStringa();

        /// <summary>
        /// 86 - Estensione Particella
        /// </summary>
        public CCampoStringa EstensioneParticella { get; set; } = new CCampoStringa();

        /// <summary>
        /// 90 - Subalterno
        /// </summary>
        public CCampoStringa Subalterno { get; set; } = new CCampoStringa();

        /// <summary>
        /// 94 - Situazioni particolari
        /// </summary>
        public CCampoIntero SituazioniParticolari { get; set; } = new CCampoIntero();

        /// <summary>
        /// 95 - Importo spesa attribuita all'unità immobiliare
        /// </summary>
        public CCampoIntero ImportoSpesaUnitàImmobiliare { get; set; } = new CCampoIntero();

        /// <summary>
        /// 104 - Codice fiscale del condomino al quale imputare la spesa
        /// </summary>
        public CCampoStringa CFSoggettoSpesa { get; set; } = new CCampoStringa();

        /// <summary>
        /// 120 - Tipo Soggetto Spesa
        /// 1 Persona fisica
        /// 2 Persona Giuridica
        /// </summary>
        public CCampoEnumChar<eTipoSoggettoSpesa_CS_2026> TipoSoggettoSpesa { get; set; } = new CCampoEnumChar<eTipoSoggettoSpesa_CS_2026>();

        /// <summary>
        /// 121 - Importo spesa attribuita al singolo soggetto
        /// </summary>
        public CCampoIntero ImportoSpesaAttribuitaSoggetto { get; set; } = new CCampoIntero();

        /// <summary>
        /// 130 - Indica se è stato eseguito il pagamento
        /// </summary>
        public CCampoEnumChar<eFlagPagamento_CS_2026> FlagPagamento { get; set; } = new CCampoEnumChar<eFlagPagamento_CS_2026>();

        /// <summary>
        /// 131 - Indica se le spese sono soggette a detrazione oppure a cessione/sconto in fattura
        /// D Detrazione
        /// C Altro
        /// </summary>
        public CCampoEnumChar<eImpostazioneCredito_CS_2026> FlagCredito { get; set; } = new CCampoEnumChar<eImpostazioneCredito_CS_2026>();

        /// <summary>
        /// 132 - Indica se l'intervento è riferito all'abitazione principale
        /// </summary>
        public CCampoEnumChar<eFlagAbitazionePrincipale_CS_2026> FlagAbitazionePrincipale { get; set; } = new CCampoEnumChar<eFlagAbitazionePrincipale_CS_2026>();

        /// <summary>
        /// 133 - Filler 1 con spazi
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();

        /// <summary>
        /// Fields are contiguous from column 1 to 132. Filler1 covers 133+1765-1=1897.
        /// </summary>
        public CCS_2026_C() : base()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "C";
            // Stored as text but padded on the left with '0' to width 3. For example, "7" is
            // written as "007".
            ConfiguraCampoPosizionale(ProgressivoIntervento, 2, 3);
            ProgressivoIntervento.CarattereRiempimento = '0';
            ProgressivoIntervento.Allineamento = Campo_Allineamento.Destra;
            ConfiguraCampoPosizionale(TipoIntervento, 5, 2);
            ConfiguraCampoPosizionale(Filler, 7, 1);
            ConfiguraCampoPosizionale(SuperBonus, 8, 1);
            ConfiguraCampoPosizionale(ProgressivoEdificio, 9, 3);
            ConfiguraCampoPosizionale(FlagProsecuzioneIntervento, 12, 1);
            // The amount fields in this record are 9 columns wide: this one, the next one (22),
            // and those at 95 and 121. Any value must fit in nine digits.
            ConfiguraCampoPosizionale(ImportoInterventoBonifico, 13, 9);
            ConfiguraCampoPosizionale(ImportoInterventoAltreModalità, 22, 9);
            // The letter set here decides whether NumeroUnitàImmobiliari at column 32 is
            // meaningful. Per the field note, it applies only for 'C'.
            ConfiguraCampoPosizionale(FlagUnitàImmobiliare, 31, 1);
            ConfiguraCampoPosizionale(NumeroUnitàImmobiliari, 32, 3);
            // A single column, written as T or N according to the field note.
            ConfiguraCampoPosizionale(DisponibilitàDatiCatastali, 35, 1);
            // The accession request fields (36 to 65) and the cadastral identifiers (66 to 94)
            // describe the same unit in two alternative ways.
            ConfiguraCampoPosizionale(DataDomandaAccatastamento, 36, 8);
            ConfiguraCampoPosizionale(NumeroDomandaAccatastamento, 44, 20);
            ConfiguraCampoPosizionale(CodiceProvinciaAgenzia, 64, 2);
            ConfiguraCampoPosizionale(CodiceUnitàImmobiliare, 66, 5);
            ConfiguraCampoPosizionale(TipoImmobile, 71, 1);
            ConfiguraCampoPosizionale(ComuneCatastale, 72, 4);
            ConfiguraCampoPosizionale(Foglio, 76, 5);
            ConfiguraCampoPosizionale(NumeroParticella, 81, 5);
            ConfiguraCampoPosizionale(EstensioneParticella, 86, 4);
            ConfiguraCampoPosizionale(Subalterno, 90, 4);
            ConfiguraCampoPosizionale(SituazioniParticolari, 94, 1);
            ConfiguraCampoPosizionale(ImportoSpesaUnitàImmobiliare, 95, 9);
            // Sixteen columns, enough for a natural person's tax code. A shorter code is padded by
            // the field's own alignment.
            ConfiguraCampoPosizionale(CFSoggettoSpesa, 104, 16);
            ConfiguraCampoPosizionale(TipoSoggettoSpesa, 120, 1);
            ConfiguraCampoPosizionale(ImportoSpesaAttribuitaSoggetto, 121, 9);
            ConfiguraCampoPosizionale(FlagPagamento, 130, 1);
            ConfiguraCampoPosizionale(FlagCredito, 131, 1);
            ConfiguraCampoPosizionale(FlagAbitazionePrincipale, 132, 1);
            ConfiguraCampoPosizionale(Filler1, 133, 1765);
        }
    }
    #endregion
}
