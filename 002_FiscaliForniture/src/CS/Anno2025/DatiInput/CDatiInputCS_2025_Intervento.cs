using Fiscali.Forniture.CS.Anno2025.DatiInput;
using StruttureTracciati.Classi.Esito;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fiscali.Forniture.CS.Anno2025.DatiInput
{
    /// <summary>
    /// Dati di Input per compilare l'intervento.
    /// </summary>
    public class CDatiInputCS_2025_Intervento
    {
        /// <summary>
        /// Lista degli interventi per i quali Ci Vuole il SuperBonus e sono richieste le detrazioni
        /// </summary>
        public static List<eCS_2025_TipoIntervento> InterventiSuperBonusDetrazioni = new() { eCS_2025_TipoIntervento.IsolamentoTermico, eCS_2025_TipoIntervento.SostituzClimatizzazInvernale, 
            eCS_2025_TipoIntervento.PannelliSolari_ReteElettrica,eCS_2025_TipoIntervento.PannelliSolari_SistemiAccumulo};
        /// <summary>
        /// Lista degli interventi per i quali Non Ci Vuole il SuperBonus e sono richieste le detrazioni
        /// </summary>
        public static List<eCS_2025_TipoIntervento> InterventiSuperBonusNo = new() { 
            eCS_2025_TipoIntervento.RiqualificazEnergetica,
            eCS_2025_TipoIntervento.Manutenzione,
            eCS_2025_TipoIntervento.EfficientamentoEnergetico_Isolamento,
            eCS_2025_TipoIntervento.EfficientamentoEnergetico_Miglioramento,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi,
            eCS_2025_TipoIntervento.ArredoRistrutturaz,
            eCS_2025_TipoIntervento.BonusVerde,
            eCS_2025_TipoIntervento.RecuperoPatrimonioEdilizio,
            eCS_2025_TipoIntervento.SuperamentoBarriereArchitettoniche};

        /// <summary>
        /// Lista degli interventi per i quali è richiesto il Progressivo Edificio
        /// </summary>
        public static List<eCS_2025_TipoIntervento> InterventiProgressivoEdificio = new() {
            eCS_2025_TipoIntervento.IsolamentoTermico,
            eCS_2025_TipoIntervento.SostituzClimatizzazInvernale,
            eCS_2025_TipoIntervento.RiqualificazEnergetica,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiduzioneUnaClasse,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiduzioneDueClassi,
            eCS_2025_TipoIntervento.EfficientamentoEnergetico_Isolamento,
            eCS_2025_TipoIntervento.EfficientamentoEnergetico_Miglioramento,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse,
            eCS_2025_TipoIntervento.InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi,
            eCS_2025_TipoIntervento.SuperamentoBarriereArchitettoniche
            };

        /// <summary>
        /// Lista degli interventi che possono rientrare in Cessione, Sconto Fornitore o Entrambi
        /// </summary>
        public static List<eCS_2025_TipoIntervento> InterventiCredito = new()
        {
            eCS_2025_TipoIntervento.ArredoRistrutturaz,
            eCS_2025_TipoIntervento.BonusVerde,
            eCS_2025_TipoIntervento.RecuperoPatrimonioEdilizio
        };




        /// <summary>
        /// Progressivo degli Interventi
        /// </summary>
        public int Progressivo { get; set; }

        /// <summary>
        /// Tipo Intervento
        /// </summary>
        public eCS_2025_TipoIntervento Tipo { get; set; }

        /// <summary>
        /// SuperBonus
        /// </summary>
        public eCS_2025_Superbonus SuperBonus { get; set; }
        /// <summary>
        /// Progressivo dell'Edificio se richiesto
        /// </summary>
        public int ProgressivoEdificio { get; set; }
        /// <summary>
        /// Flag se Prosegue l'Intervento
        /// </summary>
        public eCS_2025_FlagProsecuzioneIntervento FlagProsecuzioneIntervento { get; set; }
        /// <summary>
        /// Importo del Bonifico
        /// </summary>
        public decimal ImportoBonifico {  get; set; }
        /// <summary>
        /// IMporto in altre modalità
        /// </summary>
        public decimal ImportoAltreModalità {  get; set; }


        /// <summary>
        /// Lista delle Unità Immobiliari
        /// </summary>
        public List<CDatiInputCS_2025_UI> UnitàImmobiliari { get; set; } = new();


        /// <summary>
        /// Valida i dati degli interventi richiesti
        /// </summary>
        /// <param name="pCondominio"></param>
        /// <returns></returns>
        public List<CEsito> Valida(CDatiInputCS_2025_Condominio pCondominio)
        {
            // The two SuperBonus lists have no type in common, so at most one of these flags is
            // true.
            bool isSBD = InterventiSuperBonusDetrazioni.Contains(Tipo);
            bool isSBN = InterventiSuperBonusNo.Contains(Tipo);
            var o = new List<CEsito>();
            // Types in the first list need SuperBonus 70% or 110%, and types in the second list
            // need NonApplicabile. Every other type, such as
            // EfficientamentoDispositiviMultimediali or the two InterventoAntisismico_Riduzione
            // types, must have some value other than NonApplicabile, so NO is accepted.
            if (isSBD)
            {
                if ((SuperBonus != eCS_2025_Superbonus.SI_70) && (SuperBonus != eCS_2025_Superbonus.SI_110))    o.Add(new("SuperBonus non coerente con l'Intervento", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            else if (isSBN)
            {
                if (SuperBonus!=eCS_2025_Superbonus.NonApplicabile) o.Add(new("SuperBonus non coerente con l'Intervento", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            else { if (SuperBonus == eCS_2025_Superbonus.NonApplicabile) o.Add(new("SuperBonus non coerente con l'Intervento", StruttureTracciati.Classi.Esito.TipoEsito.Errore)); }
            // The building progressive must be greater than 0 for the listed types and exactly 0
            // for every other type, independent of the SuperBonus branch above.
            bool isPE = InterventiProgressivoEdificio.Contains(Tipo);
            if (isPE)
            {
                if (ProgressivoEdificio <= 0) o.Add(new("Progressivo Edificio dev'essere significativo", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            else
            {
                if (ProgressivoEdificio != 0) o.Add(new("Progressivo Edificio non dev'essere valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            // The units are checked with this works entry, whose Tipo, SuperBonus and amounts
            // drive their rules. FlagProsecuzioneIntervento is not checked.
            foreach (var u in UnitàImmobiliari) o.AddRange(u.Valida(this));
            return o;
        }
    }
}
