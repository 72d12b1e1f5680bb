/*
 * Validates a postal-code property. The value is read as a string, so a non-string value becomes
 * null. If the property is not required, null, empty and the zero-filled placeholder of length
 * CIstat.LunghezzaCAP are skipped. Any other value goes to CIstat.CAP_IsValido at the
 * EsitoSeNonValido level.
 */
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istat;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;
using System.ComponentModel.DataAnnotations;

namespace Common.Entità.Attributi.TipiCampi
{
    public class CAPAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione CAP";
            string? lTestoDaValidare = this.Proprietà.GetValue(pEntità) as string;
            if (IsValoreDaValidare(lTestoDaValidare, '0'.Ripeti(CIstat.LunghezzaCAP)))
            {
                lRis.AggiungiEsito(CIstat.CAP_IsValido(lTestoDaValidare!, EsitoSeNonValido));
            }
            return lRis;
        }
    }
}
