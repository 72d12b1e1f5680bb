/*
 * Holds the input for one condominium in a communication and checks it. Valida merges the results
 * of the communication data, the administrator, the condominium data and each intervention into
 * one result. It also adds its own rule about how many interventions there may be.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;
using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public sealed class CDatiInputCS_2026_Condominio : CDatiInputBase
    {
        internal CDatiInputCS_2026 DatiInputCS { get; set; }
        public CDatiInputCS_2026_DatiComunicazione DatiComunicazione { get; set; }
        public eTipoSoggettoObbligato_CS_2026 TipoSoggettoObbligato { get; set; }

        public CDatiInputADE_Amministratore Amministratore { get; set; }
        public CDatiInput_CS_2026_DatiCondominioBase DatiCondominio { get; set; }
        public List<CDatiInputCS_2026_Intervento> Interventi { get; set; } = new List<CDatiInputCS_2026_Intervento>();
        public CDatiInputCS_2026_Condominio(CDatiInputCS_2026 pDatiInputCS)
        {
            // Back-reference to the owning input. It is set only here; adding this object to that
            // input's list is a separate step.
            DatiInputCS = pDatiInputCS;
        }

        public override CEsitoBase Valida()
        {
            CEsitoBase Esito = new CEsitoBase(EsitoOperazione.OK, "");

            // DatiComunicazione, Amministratore and DatiCondominio are validated without null
            // checks, so all three must be assigned before Valida is called.
            Esito.AggiungiEsito(DatiComunicazione.Valida());

            // The count rule depends on the type. An Annullamento must carry no interventions, and
            // any other type needs at least one. Either breach adds only a Warning, and validation
            // goes on.
            if (DatiComunicazione.Tipo == eTipoComunicazione_CS_2026.Annullamento)
            {
                if (Interventi.Count > 0)
                    Esito.AggiungiEsito(EsitoOperazione.Warning, "Se Annullamento non devono essere presenti interventi");
            }
            else
            {
                if (Interventi.Count == 0)
                    Esito.AggiungiEsito(EsitoOperazione.Warning, "Deve essere presente almeno un intervento");
            }

            Esito.AggiungiEsito(Amministratore.Valida());
            Esito.AggiungiEsito(DatiCondominio.Valida());
            foreach (CDatiInputCS_2026_Intervento lIntervento in Interventi)
                Esito.AggiungiEsito(lIntervento.Valida());

            return Esito;
        }
    }
}
