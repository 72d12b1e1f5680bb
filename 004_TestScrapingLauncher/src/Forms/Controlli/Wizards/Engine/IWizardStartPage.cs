namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Interfaccia da implementare necessariamente dalle pagine iniziali del wizard.
/// </summary>
public interface IWizardStartPage : IWizardBasePage
{
    /// <summary>
    /// Titolo visualizzato nell'header del wizard.
    /// </summary>
    public string TestoPrincipale { get; set; }
}
