/*
 * Validates a string property as an IBAN by passing its value to CCBI.IsIBANValido and nesting
 * that result inside its own OK outcome.
 */
using Common.GestioneErrori;
using Common.CBI;
using Common.Validatori;

namespace Common.Entità.Attributi.TipiCampi.CBI
{
    /// <summary>
    /// Attributo per la validazione di un IBAN
    /// </summary>
    public class IBANAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione IBAN";

            // No empty-value skip here: null or empty is cleaned to "" and fails the 27-character
            // length check.
            var IBAN = (string)Proprietà.GetValue(pEntità);
            Esito.AggiungiEsito(CCBI.IsIBANValido(IBAN, this.EsitoSeNonValido));
            return Esito;
        }
    }
}
