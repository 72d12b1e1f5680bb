/*
 * Abstract base for ADE input data that adds a reference year and a supply type to CDatiInputBase,
 * plus a static tax-code check returning graded outcomes. The check runs in this order: an empty
 * code is Errore; an 11-character code with pSeEscludiPIVA is Errore; any length other than 16 is
 * Warning; anything else is OK.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;

namespace Fiscali.Forniture
{
    public abstract class CDatiInputADE : CDatiInputBase
    {
        public abstract int AnnoRiferimento { get; }
        public TipoFornituraADE TipoFornitura { get; set; }

        /// <summary>
        /// An empty code is always Errore, even when pSeObbligatorio is false; only the message
        /// text differs.
        /// </summary>
        public static CEsitoBase ValidaCodiceFiscale(string pCodiceFiscale, bool pSeObbligatorio = true, bool pSeEscludiPIVA = false)
        {
            if (string.IsNullOrEmpty(pCodiceFiscale))
            { 
                if (pSeObbligatorio) return new CEsitoBase(EsitoOperazione.Errore, "Codice Fiscale obbligatorio non valorizzato");
                else return new CEsitoBase(EsitoOperazione.Errore, "Codice Fiscale non obbligatorio non valorizzato");
            }
            else if (pSeEscludiPIVA && pCodiceFiscale.Length == 11) return new CEsitoBase(EsitoOperazione.Errore, "Fornita Partiva IVA quando è richiesto un Codice Fiscale");
            else if (pCodiceFiscale.Length != 16) return new CEsitoBase(EsitoOperazione.Warning, "Codice Fiscale potenzialmente invalido");
            // Only the length is checked, so any 16 characters pass. With pSeEscludiPIVA false, an
            // 11-character VAT number falls to Warning above.
            return new CEsitoBase(EsitoOperazione.OK, "Codice Fiscale corretto");
        }
    }
}
