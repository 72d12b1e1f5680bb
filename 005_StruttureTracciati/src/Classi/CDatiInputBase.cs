/*
 * Base for import input data; `Valida` reports OK unless a subclass overrides it.
 */
namespace StruttureTracciati.Classi;

using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Struttura;

public abstract class CDatiInputBase
{
    public virtual CEsitoBase Valida()
    {
        CEsitoBase esito = new(EsitoOperazione.OK, "");
        return esito;
    }
}
