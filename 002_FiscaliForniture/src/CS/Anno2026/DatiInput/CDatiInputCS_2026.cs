using System.Collections.Generic;
using StruttureTracciati.Classi;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Input aggregato

    /// <summary>
    /// Root of the input: the administrator, supplier, intermediary and the list of condominiums
    /// that become B groups.
    /// </summary>
    public sealed class CDatiInputCS_2026 : CDatiInputADE
    {
        /// <summary>
        /// Anno di riferimento attualmente gestito dalla fornitura
        /// </summary>
        public override int AnnoRiferimento => 2025;

        /// <summary>
        /// Codice Fiscale dell'Amministratore
        /// </summary>
        public string CodiceFiscaleAmministratore { get; set; }

        /// <summary>
        /// Dati del fornitore
        /// </summary>
        public CDatiInputCS_2026_DatiFornitore DatiFornitore { get; set; }

        /// <summary>
        /// Dati dell'intermediario
        /// </summary>
        public CDatiInputCS_2026_DatiIntermediario DatiIntermediario { get; set; }

        /// <summary>
        /// Indirizzo Email
        /// </summary>
        public string IndirizzoEmail { get; set; }

        /// <summary>
        /// Condomini da gestire nella fornitura
        /// </summary>
        public List<CDatiInputCS_2026_Condominio> Condomini { get; set; } = new List<CDatiInputCS_2026_Condominio>();

        public CDatiInputCS_2026() : base() { }

        /// <summary>
        /// The base checks run first, then the validators of every condominium, which descend into
        /// their nested objects.
        /// </summary>
        public override CEsitoBase Valida()
        {
            CEsitoBase ret = base.Valida();
            foreach (CDatiInputCS_2026_Condominio lCondominio in Condomini)
                ret.AggiungiEsito(lCondominio.Valida());

            return ret;
        }
    }
    #endregion
}
