/*
 * Adds a progressive number identifying a minimal condominium to the shared condominium data.
 * Valida checks only that number.
 */
using StruttureTracciati.Classi;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Condominio Minimo

    /// <summary>
    /// Classe per gestire i dati di un Condominio Minimo
    /// </summary>
    public sealed class CDatiInput_CS_2026_DatiCondominioMinimo : CDatiInput_CS_2026_DatiCondominioBase
    {
        public int Progressivo { get; set; }

        public CDatiInput_CS_2026_DatiCondominioMinimo(CDatiInputCS_2026_Condominio pCondominio, string pCodiceCatastale, int pProgressivo)
            : base(pCondominio, pCodiceCatastale)
        {
            Progressivo = pProgressivo;
        }

        public override CEsitoBase Valida()
        {
            CEsitoBase ret = new CEsitoBase(EsitoOperazione.OK, "");

            // Zero, which is also the value of an unset int, and negative numbers each add one
            // error: Progressivo = 0 fails, while Progressivo = 1 passes.
            if (Progressivo <= 0)
                ret.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, "Progressivo dev'essere maggiore di 0"));

            return ret;
        }
    }

    #endregion
}
