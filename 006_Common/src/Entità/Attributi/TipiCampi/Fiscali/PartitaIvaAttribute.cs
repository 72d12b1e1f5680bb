/*
 * Validates a VAT-number property with CADE_CF.IsValido_Numerico at the EsitoSeNonValido level. If
 * the property is not required, null, empty and the zero-filled string of length
 * CADE_CF.LunghezzaPIVA are skipped.
 */
using Common.ADE;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;
using System.ComponentModel.DataAnnotations;

namespace Common.Entità.Attributi.TipiCampi.Fiscali
{
    public class PartitaIvaAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione Codice Fiscale";

            string? lTestoDaValidare = this.Proprietà.GetValue(pEntità) as string;
            if (IsValoreDaValidare(lTestoDaValidare, '0'.Ripeti(CADE_CF.LunghezzaPIVA)))
            {
                lRis.AggiungiEsito(CADE_CF.IsValido_Numerico(lTestoDaValidare!, EsitoSeNonValido));
            }
            return lRis;
        }
    }
}
