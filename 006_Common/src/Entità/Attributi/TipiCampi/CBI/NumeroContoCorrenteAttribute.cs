/*
 * Validates a string property as a current account number by passing it to CCBI.IsNumeroValido,
 * but only when IsValoreDaValidare accepts the value.
 */
using Common.Istanza.Cache;
using Common.Istanza.ChiamateOpzionali;
using Common.GestioneErrori;
using Common.CBI;
using Common.Validatori;

namespace Common.Entità.Attributi.TipiCampi.CBI
{
    /// <summary>
    /// Attributo per la validazione di un Numero Conto Corrente
    /// </summary>
    public class NumeroContoCorrenteAttribute : TipoCampoAttribute
    {
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione Numero conto corrente";

            string NumeroCC = Proprietà.GetValue(pEntità) as string;
            // The second argument is a string of twelve '0' characters,
            // LunghezzaNumeroContoCorrente long, for IsValoreDaValidare to weigh.
            if (IsValoreDaValidare(NumeroCC, new string('0', CCBI.LunghezzaNumeroContoCorrente)))
                Esito.AggiungiEsito(CCBI.IsNumeroValido(NumeroCC, this.EsitoSeNonValido));
            return Esito;
        }
    }
}
