namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Motore del wizard: nominato dalle interfacce delle pagine, nessun wizard è ancora implementato.
/// </summary>
public class CWizardEngine
{
}

/// <summary>
/// Risultato del passaggio di pagina del wizard.
/// </summary>
public class CWizardNextPageResult
{
}
