using System.Collections.Generic;
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2025;

/// <summary>
/// 1. sezioni non ripetute
/// Sezione ST - Eccedenze di versamento a seguito di riconoscimento di crediti/rimborsi/interessi
/// </summary>
public class C770_2025_ST : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// Identificativo della sezione. Eventuale (ST)
    /// </summary>
    /// <returns></returns>
    public override string GetIdentificativo() => "ST";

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

    public override void Inizializza(int pIndice = 0)
    {
        // The base setup for this occurrence index runs before the section's own fields are
        // mapped.
        base.Inizializza(pIndice);
        // Both header values sit in row 1, columns 1 and 2. The repeated Dati entries start at
        // occurrence 2 and allow up to 12.
        ConfiguraCampoNonPosizionale(CodiceFiscaleSostitutoImposta, 1, 1);
        ConfiguraCampoNonPosizionale(EventiEccezionali, 2, 1);
    }

    /// <summary>
    /// Codice fiscale sostituto d'imposta.
    /// </summary>
    public CCampoStringa CodiceFiscaleSostitutoImposta { get; set; } = new();

    /// <summary>
    /// Eventi eccezionali.
    /// </summary>
    public CCampoIntero EventiEccezionali { get; set; } = new();

    /// <summary>
    /// Lista di dati in sezione ST
    /// </summary>
    public List<C770_2025_ST_Dato> Dati { get; set; } = new();
}
