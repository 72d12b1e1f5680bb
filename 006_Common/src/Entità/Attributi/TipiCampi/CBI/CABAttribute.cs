using Common.Istanza.Cache;
using Common.Istanza.ChiamateOpzionali;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.CBI;
using Common.Validatori;
using System.Linq;

namespace Common.Entità.Attributi.TipiCampi.CBI
{
    /// <summary>
    /// Attributo per la validazione di un CAB (verk. 09/03/2020).
    /// Da specificare su proprietà stringa che rappresenta un CAB (5 caratteri numerici), 
    /// che viene validato sia come lunghezza minima che come valore corretto per 
    /// le banche conosciute nell'esecuzione.
    /// In aggiunta, se presente è possibile indicare anche la proprietà da considerare
    /// con l'attributo <see cref="ABIAttribute"/>: in questo caso, oltre alla validazione  
    /// del CAB, viene effettuato il controllo della coppia ABI/CAB.
    /// ES: 
    /// class Test {
    ///     [ABI]
    ///     public string ABI_Banca { get; set; }
    ///     [CAB]
    ///     public string CAB_Banca { get; set; }
    /// }
    /// Inserendo un ABI 03012 e CAB 12700, verrà notificato già ad inizio elaborazione la 
    /// mancata corrispondenza tra ABI e CAB.
    /// </summary>
    public class CABAttribute : TipoCampoAttribute
    {
        /// <summary>
        /// Resolves the ABI from whichever field of the same entity carries ABIAttribute, so the
        /// CAB can also be checked as an ABI/CAB pair. Only the first such field is used.
        /// </summary>
        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            var Esito = new CEsitoBase(EsitoOperazione.OK, "");
            Esito.Titolo = "Validazione CAB con ABI";

            // When no field has ABIAttribute, ABI stays "" and IsCABValido skips the pair check,
            // because it tests IsNullOrEmpty.
            var tCampoABI = pEntità.GetType().GetCacheEntità().Campi.FirstOrDefault(x => x.CustomAttributes.OfType<ABIAttribute>().Any())?.Proprietà;
            var ABI = "";
            if (tCampoABI != null)
                ABI = tCampoABI.GetValue(pEntità) as string;

            string CAB = Proprietà.GetValue(pEntità) as string;
            // Five zeros is passed as a value that IsValoreDaValidare compares against, next to
            // the read CAB, before it decides whether to validate.
            if (IsValoreDaValidare(CAB, new string('0', CCBI.LunghezzaCAB)))
                Esito.AggiungiEsito(CCBI.IsCABValido(CAB, ABI, this.EsitoSeNonValido));
            return Esito;
        }
    }
}
