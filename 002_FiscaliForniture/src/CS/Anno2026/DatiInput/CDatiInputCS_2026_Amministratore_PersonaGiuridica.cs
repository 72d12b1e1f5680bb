/*
 * Holds the name and fiscal domicile of an administrator that is a legal person and checks the
 * three text values. Each null or empty value adds its own error to a result that starts as OK, so
 * one call reports all missing values together.
 */
using StruttureTracciati.Classi;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region PersonaGiuridica

    public sealed class CDatiInputCS_2026_Amministratore_PersonaGiuridica : CDatiInputADE_Amministratore
    {
        public string Denominazione { get; set; }
        public string ComuneDomicilioFiscale { get; set; }
        public string ProvinciaDomicilioFiscale { get; set; }

        public override CEsitoBase Valida()
        {
            CEsitoBase ret = new CEsitoBase(EsitoOperazione.OK, "");

            // Only null and "" are rejected here, so a name made of spaces alone passes.
            if (string.IsNullOrEmpty(Denominazione))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "Denominazione mancante: si tratta di dato obbligatorio."));

            if (string.IsNullOrEmpty(ComuneDomicilioFiscale))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "ComuneDomicilioFiscale mancante: si tratta di dato obbligatorio."));

            if (string.IsNullOrEmpty(ProvinciaDomicilioFiscale))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "ProvinciaDomicilioFiscale mancante: si tratta di dato obbligatorio."));

            return ret;
        }
    }

    #endregion
}
