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

}
