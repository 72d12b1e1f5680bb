using System;
using SolteDex.Classi;

namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Interfaccia da implementare necessariamente dalle pagine finali del wizard.
/// </summary>
public interface IWizardEndPage : IWizardBasePage
{
    /// <summary>
    /// Titolo visualizzato nell'header del wizard.
    /// </summary>
    public string TestoPrincipale { get; set; }

    /// <summary>
    /// Funzione che restituisce il riepilogo del wizard utilizzato poi nelle finestre modal di notifica.
    /// </summary>
    public Func<string> GetTestoRiepilogo { get; set; }

    /// <summary>
    /// Valida il wizard e restituisce l'esito.
    /// </summary>
    public Func<CEsitoOperazione> ValidazioneFinale { get; set; }
}
