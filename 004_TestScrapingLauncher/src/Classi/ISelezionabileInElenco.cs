namespace TestScrapingLauncher.Classi;

/// <summary>
/// Definisce gli elementi necessari per ciascun elemento selezionabile all'interno di una lista.
/// </summary>
public interface ISelezionabileInElenco
{
    /// <summary>
    /// Code that identifies the item; Descrizione is the text shown.
    /// </summary>
    public string Codice { get; }

    public string Descrizione { get; }
}
