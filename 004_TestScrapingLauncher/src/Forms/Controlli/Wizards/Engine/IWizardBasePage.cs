using System.Threading.Tasks;
using SolteDex.Classi;
using TestScrapingLauncher.Forms.Controlli;
using TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

namespace TestScrapingLauncher.Forms.Controlli.Wizards.Engine;

/// <summary>
/// Interfaccia comune per le pagine di un wizard.
/// </summary>
public interface IWizardBasePage
{
    #region properties
    /// <summary>
    /// Identificativo univoco della pagina.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Titolo visualizzato nell'header del wizard.
    /// </summary>
    public string Titolo { get; set; }

    /// <summary>
    /// Form and engine are set from outside after the page is built.
    /// </summary>
    public FrmIniziale FormRef { get; set; }

    public CWizardEngine WizardEngine { get; set; }

    /// <summary>
    /// Shows the page; an empty title keeps the existing one.
    /// </summary>
    public Task<CEsitoOperazione> MostraForm(string pTitolo = "");
    #endregion

    #region methods
    /// <summary>
    /// Inizializza visivamente la pagina.
    /// </summary>
    public void ImpostaTitolo(string pTitolo);

    /// <summary>
    /// Mostra l'HELP contestuale e legge le parti opzionali delle pagine del wizard
    /// </summary>
    public void OttieniHelp();

    /// <summary>
    /// Inizializza o modifica l'HELP contestuale alla pagina corrente del wizard
    /// </summary>
    public void ImpostaHelp(string pTestoHelp);

    /// <summary>
    /// Blocca o sblocca i controlli visivi
    /// </summary>
    public void DisabilitaTuttiControlliUI(bool pAttiva, string pMessaggioOverlay = "");

    /// <summary>
    /// Permette di andare avanti
    /// </summary>
    /// <returns></returns>
    public Task<CEsitoOperazione<CWizardNextPageResult>> PossoAndareAvanti();

    /// <summary>
    /// Permette di tornare indietro
    /// </summary>
    /// <returns></returns>
    public Task<CEsitoOperazione<CWizardNextPageResult>> PossoTornareIndietro();

    /// <summary>
    /// Metodo che verrà chiamato quando la pagina è in visualizzazione
    /// </summary>
    public Task OnEnterPageAsync();

    /// <summary>
    /// Metodo che verrà chiamato quando la pagina sta per diventare inattiva
    /// </summary>
    public Task OnLeavePageAsync();

    /// <summary>
    /// Permette di aggiornare i controlli con i valori del modello.
    /// </summary>
    /// <param name="pAncheListe">Indica se eseguire il binding anche dei controlli Lista</param>
    /// <returns></returns>
    public CEsitoOperazione BindingModel2Controls(bool pAncheListe = false);

    /// <summary>
    /// Permette di scrivere nel modello i valori dei controlli
    /// </summary>
    /// <param name="pAncheListe">Indica se eseguire il binding anche dei controlli Lista</param>
    /// <returns></returns>
    public CEsitoOperazione BindingControls2Model(bool pAncheListe = false);
    #endregion
}
