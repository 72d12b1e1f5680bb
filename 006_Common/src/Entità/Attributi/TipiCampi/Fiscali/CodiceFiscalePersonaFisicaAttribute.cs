/*
 * Validates a person's alphanumeric tax code through CADE_CF.IsValido_Testuale. Because the
 * placeholder is string.Empty, only null or empty values are skipped, and only when the property
 * is not required.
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
    public class CodiceFiscalePersonaFisicaAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione codice fiscale alfanumerico";
            string? lTestoDaValidare = this.Proprietà.GetValue(pEntità) as string;
            if (IsValoreDaValidare(lTestoDaValidare, string.Empty))
            {
                lRis.AggiungiEsito(CADE_CF.IsValido_Testuale(lTestoDaValidare!, EsitoSeNonValido));
            }
            return lRis;
        }
    }
}
