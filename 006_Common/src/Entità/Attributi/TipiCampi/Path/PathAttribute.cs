/*
 * Validates path-valued properties against the file system. When DevePuntareAdUnElementoEsistente
 * is set, which is the default, a non-empty string is checked with
 * Globale.App.FileSystem.FileOrDirectoryExist and the result is merged into the outcome.
 */
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;

namespace Common.Entità.Attributi.TipiCampi.Path
{
    public abstract class PathAttribute : TipoCampoAttribute
    {
        public bool DeveEssereInCartellaCondivisa { get; set; } = false;
        public bool DevePuntareAdUnElementoEsistente { get; set; } = true;

        public override CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Validazione percorso";
            string? lTestoDaValidare = this.Proprietà.GetValue(pEntità) as string;
            // Null or empty paths pass unchecked whether or not the property is required, because
            // IsValoreDaValidare is not used here.
            if (!string.IsNullOrEmpty(lTestoDaValidare))
            {
                if (this.DevePuntareAdUnElementoEsistente)
                {
                    CEsitoBase<bool> lEsisto = Globale.App.FileSystem.FileOrDirectoryExist(lTestoDaValidare!, this.EsitoSeNonValido);
                    // A missing path comes back without error but with Dato false. Its description
                    // is then replaced with a user-facing message, and the result level stays as
                    // the call set it.
                    if (lEsisto.IsErrore == false && lEsisto.Dato == false) lEsisto.Descrizione = "Il percorso deve puntare ad un elemento presente su disco";
                    lRis.AggiungiEsito(lEsisto);
                }
            }
            return lRis;
        }

    }
}
