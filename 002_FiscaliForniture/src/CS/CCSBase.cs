/*
 * Shared base for CS supplies, giving TipoFornituraADE.CS as type.
 */
using Common.GestioneErrori;

namespace Fiscali.Forniture.CS;

public abstract class CCSBase : CFornituraADE {
    public override TipoFornituraADE GetTipoFornitura() {
        return TipoFornituraADE.CS;
    }
}
