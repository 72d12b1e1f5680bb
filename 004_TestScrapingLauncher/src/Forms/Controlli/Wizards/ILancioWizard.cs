using System.Threading.Tasks;
using SolteDex.Classi;

namespace TestScrapingLauncher.Forms.Controlli.Wizards;

/// <summary>
/// Interfaccia per l'avvio di un wizard.
/// </summary>
public interface ILancioWizard
{
    /// <summary>
    /// pDove is an untyped target for where the wizard is placed.
    /// </summary>
    Task<CEsitoOperazione> AvviaWizard(FrmIniziale pFormRef, object pDove);
}
