namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Indica la direzione del wizard
/// </summary>
public enum WizardDirectionEnum
{
    /// <summary>
    /// Avanti is 0, the default value.
    /// </summary>
    Avanti,
    Indietro
}
