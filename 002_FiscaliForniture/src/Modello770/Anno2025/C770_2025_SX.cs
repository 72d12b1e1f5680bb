using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2025;

/// <summary>
/// 1. sezioni non ripetute
/// Sezione SX - Cessione/accolto credito
/// </summary>
public class C770_2025_SX : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// Identificativo della sezione. Eventuale (SX)
    /// </summary>
    /// <returns></returns>
    public override string GetIdentificativo() => "SX";

    /// <summary>
    /// Massimo numero di occorrenze delle sezioni non ripetute.
    /// </summary>
    /// <returns></returns>
    public override int GetMassimoNumeroOccorrenze() => 1;

    /// <summary>
    /// Posizione della prima occorrenza di questo campo all'interno della struttura di appartenenza.
    /// </summary>
    /// <returns></returns>
    public override int GetPosizionePrimaOccorrenza() => 1;

    /// <summary>
    /// Prima occorrenza. Compensazione credito conguaglio
    /// </summary>
    public CCampoDecimale CompensazioneCreditoConguaglio { get; set; } = new();
    /// <summary>
    /// Seconda occorrenza. Compensazione versamenti anno precedente eccesso
    /// </summary>
    public CCampoDecimale CompensazioneVersamentiAnnoPrecedenteEccesso { get; set; } = new();
    /// <summary>
    /// Compensazione credito F24
    /// </summary>
    public CCampoDecimale CompensazCreditoF24 { get; set; } = new();
    /// <summary>
    /// Complessivo credito da due esercizi precedenti
    /// </summary>
    public CCampoDecimale ComplessivoCreditoDueEserciziPrecedenti { get; set; } = new();
    /// <summary>
    /// Complessivo credito F24;
    /// </summary>
    public CCampoDecimale ComplessivoCreditoF24 { get; set; } = new();
    /// <summary>
    /// Complessivo credito esercizio precedente;
    /// </summary>
    public CCampoDecimale ComplessivoCreditoPrecedente { get; set; } = new();
    /// <summary>
    /// Complessivo credito compensazione
    /// </summary>
    public CCampoDecimale ComplessivoCreditoCompensaz { get; set; } = new();
    /// <summary>
    /// Complessivo credito in rimborso;
    /// </summary>
    public CCampoDecimale ComplessivoCreditoRimborso { get; set; } = new();
    /// <summary>
    /// Credito da ritenute
    /// </summary>
    public CCampoDecimale CreditoDaRitenute { get; set; } = new();

    /// <summary>
    /// Configura i campi della sezione.
    /// </summary>
    public override void Inizializza(int pIndice = 0)
    {
        base.Inizializza(pIndice);
        // Each field is identified by a pair of numbers: row 1 holds columns 1, 2 and 8, row 4
        // holds columns 1, 2, 4, 5 and 6, and row 33 holds column 2. Column 3 of row 4 is not
        // mapped.
        ConfiguraCampoNonPosizionale(CompensazioneCreditoConguaglio, 1, 1);
        ConfiguraCampoNonPosizionale(CompensazioneVersamentiAnnoPrecedenteEccesso, 2, 1);
        ConfiguraCampoNonPosizionale(CompensazCreditoF24, 8, 1);
        // The same first number (1, 2) appears in different rows, so only the whole pair needs to
        // be unique within the section.
        ConfiguraCampoNonPosizionale(ComplessivoCreditoDueEserciziPrecedenti, 1, 4);
        ConfiguraCampoNonPosizionale(ComplessivoCreditoF24, 2, 4);
        ConfiguraCampoNonPosizionale(ComplessivoCreditoPrecedente, 4, 4);
        ConfiguraCampoNonPosizionale(ComplessivoCreditoCompensaz, 5, 4);
        ConfiguraCampoNonPosizionale(ComplessivoCreditoRimborso , 6, 4);
        ConfiguraCampoNonPosizionale(CreditoDaRitenute, 2, 33);
    }

}
