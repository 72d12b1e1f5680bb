using StruttureTracciati.Classi;

namespace Fiscali.Forniture
{
    /// <summary>
    /// Classe base per la gestione dei dati di input necessari per la grenerazione di forniture ADE.
    /// </summary>
    public abstract class CDatiInputADE_Amministratore : CDatiInputBase
    {
    }
}
