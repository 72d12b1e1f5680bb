/*
 * Validates a tax-code property that may hold either the numeric or the alphanumeric form, passing
 * it to CADE_CF.IsValido at the EsitoSeNonValido level.
 */
using Common.ADE;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;
using Microsoft.Win32;
using System.ComponentModel.DataAnnotations;

namespace Common.Entità.Attributi.TipiCampi.Fiscali
{
    public class CodiceFiscaleAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione Codice Fiscale";
            // The hard cast needs a string or null; a value of another type throws
            // InvalidCastException.
            string lTestoDaValidare = (string)this.Proprietà.GetValue(pEntità);
            // Both zero-filled placeholders, of lengths LunghezzaPIVA and LunghezzaCF, count as
            // empty. The list overload skips validation when either matches on a non-required
            // property.
            List<string> lValoriConsiderabiliNulli = new() { '0'.Ripeti(CADE_CF.LunghezzaPIVA), '0'.Ripeti(CADE_CF.LunghezzaCF) };
            if (IsValoreDaValidare(lTestoDaValidare, lValoriConsiderabiliNulli))
            {
                lRis.AggiungiEsito(CADE_CF.IsValido(lTestoDaValidare!, EsitoSeNonValido));
            }
            return lRis;
        }
    }
}
