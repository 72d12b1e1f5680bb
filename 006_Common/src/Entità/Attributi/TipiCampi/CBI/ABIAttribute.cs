/*
 * Validates an ABI bank-code property. A non-string value reads as null. If the property is not
 * required, null, empty and the zero-filled placeholder of length CCBI.LunghezzaABI are skipped.
 * Any other value is checked by CCBI.IsABIValido, which reports failures at the attribute's
 * EsitoSeNonValido level.
 */
using Common.CBI;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;
using Microsoft.Win32;
using System.ComponentModel.DataAnnotations;

namespace Common.Entità.Attributi.TipiCampi.CBI
{
    public class ABIAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione ABI";
            string? lTestoDaValidare = this.Proprietà.GetValue(pEntità) as string;
            if (IsValoreDaValidare(lTestoDaValidare, '0'.Ripeti(CCBI.LunghezzaABI)))
            {
                lRis.AggiungiEsito(CCBI.IsABIValido(lTestoDaValidare!, EsitoSeNonValido));
            }
            return lRis;
        }
    }
}
