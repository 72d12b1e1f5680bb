/*
 * Holds the personal data of an administrator who is a natural person and checks it. Valida starts
 * from an OK result and appends one error for each missing mandatory value, so a single call
 * reports every gap at once rather than stopping at the first.
 */
using System;
using StruttureTracciati.Classi;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Amministratore

    public sealed class CDatiInputCS_2026_Amministratore_PersonaFisica : CDatiInputADE_Amministratore
    {
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public eSesso Sesso { get; set; }
        public DateOnly DataNascita { get; set; }
        public string ComuneNascita { get; set; }
        public string ProvinciaNascita { get; set; }

        public override CEsitoBase Valida()
        {
            CEsitoBase ret = new CEsitoBase(EsitoOperazione.OK, "");

            // IsNullOrEmpty counts only null and "" as missing, so a whitespace-only value such as
            // " " passes this and the other text checks.
            if (string.IsNullOrEmpty(Cognome))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "Cognome mancante: si tratta di dato obbligatorio."));

            if (string.IsNullOrEmpty(Nome))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "Nome mancante: si tratta di dato obbligatorio."));

            // DateOnly is a value type and cannot be null; an unassigned date equals
            // DateOnly.MinValue, so that value is read as no date given.
            if (DataNascita == DateOnly.MinValue)
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "DataNascita mancante: si tratta di dato obbligatorio."));

            if (string.IsNullOrEmpty(ComuneNascita))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "ComuneNascita mancante: si tratta di dato obbligatorio."));

            if (string.IsNullOrEmpty(ProvinciaNascita))
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "ProvinciaNascita mancante: si tratta di dato obbligatorio."));

            return ret;
        }
    }

    #endregion
}
