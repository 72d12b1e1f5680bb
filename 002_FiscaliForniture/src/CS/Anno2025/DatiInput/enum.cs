namespace Fiscali.Forniture.CS.Anno2025.DatiInput
{
    /// <summary>
    /// Tipologia del Condominio Minimo
    /// </summary>
    public enum eCS_2025_FlagCondominioMinimo
    {
        /// <summary>
        /// Normale
        /// </summary>
        Normale = 0,
        /// <summary>
        /// Minimo, quindi collegato a un altro Condominio
        /// </summary>
        Minimo = 1
    }
    /// <summary>
    /// Soggetto Obbligato
    /// </summary>
    public enum eCS_2025_TipologiaSoggettoObbligato
    {
        /// <summary>
        /// Amministratore
        /// </summary>
        Amministratore = 12
    }

    /// <summary>
    /// Flag Credito
    /// </summary>
    public enum eCS_2025_FlagCessioneSconto
    {
        /// <summary>
        /// Non Applicabile
        /// </summary>
        NonApplicabile = 32,
        /// <summary>
        /// No
        /// </summary>
        No = 48,
        /// <summary>
        /// Cessione Soggetto diverso dal beneficiario della detrazione
        /// </summary>
        CessioneSoggettiDiversi = 49,
        /// <summary>
        /// Cessione o Sconto in Fattura a fornitori
        /// </summary>
        CessioneOppureScontoFornitori = 50,
        /// <summary>
        /// Cessione eD Sconto in Fattura a fornitori
        /// </summary>
        Cessione_E_ScontoFornitori = 51
    }

    /// <summary>
    /// Importo Superbonus
    /// </summary>
    public enum eCS_2025_Superbonus
    {
        /// <summary>
        /// Non Applicabile
        /// </summary>
        NonApplicabile = 32,
        /// <summary>
        /// No
        /// </summary>
        NO = 48,
        /// <summary>
        /// SuperBonus 70%
        /// </summary>
        SI_70 = 49,
        /// <summary>
        /// Superbonus 110%
        /// </summary>
        SI_110 = 50
    }

    /// <summary>
    /// Tipo Immobile
    /// </summary>
    public enum eCS_2025_TipoImmobile
    {
        /// <summary>
        /// Terreno
        /// </summary>
        Terreno = 'T',
        /// <summary>
        /// Fabbricato
        /// </summary>
        Fabbricato = 'F',
    }
    /// <summary>
    /// Flag Unità Immobiliare
    /// </summary>
    public enum eCS_2025_FlagUnitàImmobiliare{
        /// <summary>
        /// Unità immobiliari ad uso abitativo o loro pertinenze, ubicate all'interno dell'unità immobiliare abitativa/edificio
        /// IMPORTANTE: L'area e/o gli spazi comuni condominiali, ricadenti all'interno delle cosiddette pertinenze condominiali e tutti gli edifici plurifamiliari
        /// (ad esempio: appartamento, condominio, palazzina, villetta a schiera, etc…)
        /// </summary>
        UnitàAbitativa = 'A',
        /// <summary>
        /// Unità immobiliari non ad uso abitativo: si riferisce ad una singola ed unica unità immobiliare di qualsiasi
        /// categoria catastale(ad esempio: un laboratorio artigianale All'interno di un edificio non residenziale, oppure un locale
        /// commerciale o un ufficio all’interno di un condominio, un ufficio che compone una intera unità adibita solo a
        /// ufficio o una porzione di essa, un aula presso un istituto scolastico, etc.
        /// </summary>
        UnitàNonAbitativa = 'B',
    }

    /// <summary>
    /// Situazione Particolare Intervento
    /// </summary>
    public enum eCS_2025_SituazioneParticolare
    {
        /// <summary>
        /// No
        /// </summary>
        No = 0,
        /// <summary>
        /// Si Senza Cessione Credito
        /// </summary>
        Si_SenzaCessioneSconto = 1,
        /// <summary>
        /// Si CON Cessione Credito
        /// </summary>
        Si_ConCessioneSconto = 2
    }

    /// <summary>
    /// Tipologia Soggetto che ha beneficiato della spesa
    /// </summary>
    public enum eCS_2025_TipologiaSoggetto
    {
        /// <summary>
        /// Persona Fisica
        /// </summary>
        PersonaFisica = 0,
        /// <summary>
        /// CO_PROPRIETA_NO_ES
        /// </summary>
        CO_PROPRIETA_NO_ES = 11,
        /// <summary>
        /// NOTAIO_NO_ES
        /// </summary>
        NOTAIO_NO_ES = 22,
        /// <summary>
        /// IMPRESA_INDIVIDUALE_NO_ES
        /// </summary>
        IMPRESA_INDIVIDUALE_NO_ES = 23,
        /// <summary>
        /// LAVORATORE_AUTONOMO_NO_ES_
        /// </summary>
        LAVORATORE_AUTONOMO_NO_ES = 24

    }

    /// <summary>
    /// Flag Pagamento per il Soggetto
    /// </summary>
    public enum eCS_2025_FlagPagamento
    {
        /// <summary>
        /// Non Interamente Pagato
        /// </summary>
        NonInteramenteCorrisposto = 0,
        /// <summary>
        /// Interamente Pagato
        /// </summary>
        InteramenteCorrisposto = 1
    }

    /// <summary>
    /// Flag se Prosegue l'Intervento
    /// </summary>
    public enum eCS_2025_FlagProsecuzioneIntervento
    {
        /// <summary>
        /// Inizio Nell'Anno di riferimento
        /// </summary>
        InizioNellAnnoDiRiferimento = 1,
        /// <summary>
        /// Iniziato nel Passato
        /// </summary>
        IniziatoNelPassato = 2
    }

    /// <summary>
    /// Tipo Intervento
    /// </summary>
    public enum eCS_2025_TipoIntervento
    {
        /// <summary>
        /// IL1 Isolamento termico di superfici opache verticali con ponteggio Esterno Pari al 10% delle strutture opache verticali esterne lorde dell'edificio
        /// </summary>
        IsolamentoTermico = 1,
        /// <summary>
        /// IC2 Sostituzione degli impianti di climatizzazione invernale esistenti con impianti centralizzati a condensazione ad aria o acqua
        /// </summary>
        SostituzClimatizzazInvernale = 2,
        /// <summary>
        /// RQE3 Riqualificazione energetica dell'edificio. L'intervento di riqualificazione energetica deve interessare l'involucro dell’edificio con un’incidenza 
        /// superiore al 25 per cento della superficie disperdente lorda dell’edificio medesimo e conseguire almeno la classe energetica migliorata 
        /// di due gradini rispetto alla classe dell’edificio originale.
        /// </summary>
        RiqualificazEnergetica = 3,
        /// <summary>
        /// ST1.1. Realizzazione di interventi di riduzione del rischio sismico (compresi quelli mediante demolizione e ricostruzione o acquisto di case antisismiche)
        /// con riduzione di una classe di Rischio Sismico.
        /// </summary>
        InterventoAntisismico_RiduzioneUnaClasse = 4,
        /// <summary>
        /// ST1.2. Realizzazione di interventi di riduzione del rischio sismico (compresi quelli mediante demolizione e ricostruzione o acquisto di case antisismiche)
        /// con riduzione di due classi di Rischio Sismico.
        /// </summary>
        InterventoAntisismico_RiduzioneDueClassi = 5,
        /// <summary>
        ///  RQE5 Realizzazione di interventi di recupero o restauro della facciata esterna, in unità immobiliari rientranti nell’ambito della 
        /// zona A del D.M. n. 1444 del 1968 ovvero in zone ad esse assimilabili in base alla legislazione regionale e ai regolamenti edilizi 
        /// comunali, comprensivi dell’eventuale coibentazione delle strutture opache verticali, ivi inclusi i ponteggi e ogni opera provvisionale ad essi connessi
        /// </summary>
        EfficientamentoEnergetico_Isolamento = 6,
        /// <summary>
        /// RQE6 Installazione di impianti solari fotovoltaici su strutture, accumulatori su strutture riferite sia a nuove installazioni, sia a sostituzioni
        /// di impianti rimossi e sostituiti a causa di eventi calamitosi, sia a impianti in manutenzione
        /// </summary>
        EfficientamentoEnergetico_Miglioramento = 7,
        /// <summary>
        /// JER1 Lavori su parti comuni esterne di edifici condominiali che conseguano almeno la riduzione della classe di rischio sismico 
        /// congiunta alla riqualificazione energetica
        /// </summary>
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse = 8,
        /// <summary>
        /// JER3 Lavori su parti comuni esterne di edifici condominiali che conseguano almeno la riduzione della classe di rischio sismico 
        /// congiunta alla riqualificazione energetica
        /// </summary>
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi = 9,
        /// <summary>
        /// JRZ1 Interventi di recupero o restauro della facciata esterna degli edifici
        /// </summary>
        ArredoRistrutturaz = 10,
        /// <summary>
        /// FVE1 Sistemazione a verde di aree scoperte private di edifici esistenti unifamiliare, impianti di irrigazione e di drenaggio e la realizzazione di pozzi e coperture a verde e giardini pensili
        /// </summary>
        BonusVerde = 11,
        /// <summary>
        /// FPE1 “Recupero o restauro della facciata esterna degli edifici esistenti” – Importo $
        /// </summary>
        RecuperoPatrimonioEdilizio = 12,
        /// <summary>
        /// OAA3 Installazione di impianti dotati di tecnologie solari fotovoltaiche con accumulo
        /// </summary>
        PannelliSolari_SistemiAccumulo = 13,
        /// <summary>       
        /// JCA1  Installazione di impianti dotati di tecnologie solari fotovoltaiche connessa alla rete elettrica
        /// </summary>
        PannelliSolari_ReteElettrica = 14,
        /// <summary>
        /// ED1 Realizzazione di piste ciclabili e cicloposteggi e installazione di colonnine per la ricarica di veicoli idonei al trasporto su strada di persone 
        /// elettrici, nella misura del 60 per cento della spesa, fino ad un ammontare complessivo delle spese di 96.000 euro abitazioni e parti comuni di  edifici 
        /// condominiali
        /// </summary> 
        EfficientamentoDispositiviMultimediali = 15,
        /// <summary>
        /// Manutenzione straordinaria   
        /// </summary>
        Manutenzione = 50,
        /// <summary>
        /// Superamento barriere architetonicae   
        /// </summary>
        SuperamentoBarriereArchitettoniche = 49
    }
}
