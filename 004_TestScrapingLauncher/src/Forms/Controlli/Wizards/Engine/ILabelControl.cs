namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Interfaccia per i controlli che espongono un testo.
/// </summary>
public interface ILabelControl
{
    /// <summary>
    /// Lets the wizard engine set text without knowing the control type.
    /// </summary>
    public string Text { get; set; }
}
