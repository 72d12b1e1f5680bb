/*
 * Declares three enums for the 2025 input data: the kind of subject, the type of intervention and
 * the kind of obligated subject, each with explicitly chosen underlying values.
 */
using PersonalizzazioneJson;
using System.Text.Json;


    namespace Fiscali.Forniture.CS.Anno2025.DatiInput
    {

        /// <summary>
        /// Numbering starts at 0, so the enum's default value is Proprietario.
        /// </summary>
        public enum eCS_2025_TipologiaSoggetto
        {
                Proprietario = 0,
                TitolareDirittoGodimento,
                Altro
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        public enum eCS_2025_TipoIntervento
        {
                IsolamentoTermico = 1,
                SostituzClimatizzazInvernale,
                RiqualificazEnergetica,
                InterventoSuInvolucro_NoInfissi,
                InterventoSuInvolucro_SiInfissi,
                SostituzClimatizzazInvernale_Caldaie,
                SostituzClimatizzazInvernale_Caldaie_Termoregolaz,
                PannelliSolari,
                SchermatureSolari,
                ClimatizzazInvernale_Biomasse,
                SostituzMicrocogeneraz,
            SistemiMultimediaRemoti,
            InterventoAntisismico_Zone123,
            InterventoAntisismico_RiduzioneUnaClasse,
            InterventoAntisismico_RiduzioneDueClassi,
            EfficientamentoEnergetico,
            Manutenzione,
            /// <summary>
            /// Manutenzione falls on 17, so 18 is unused; counting resumes here at 19 and reaches
            /// 25.
            /// </summary>
            PannelliSolari_ReteElettrica = 19,
            PannelliSolari_SistemiAccumulo,
            SistemiRicarica_EV,
            EfficientamentoEnergetico_Isolamento,
            EfficientamentoEnergetico_Miglioramento,
            InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse,
            InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi,
            /// <summary>
            /// Values 26 and 27 are skipped; the members that follow take 29 through 32.
            /// </summary>
            RimozBarriereArchitettoniche = 28,
            ArredoRistrutturaz,
            BonusVerde,
            RecuperoPatrimonioEdilizio,
            SuperamentoBarriereArchitettoniche
        }

        /// <summary>
        /// Only 65 and 66 are defined, so the default value 0 matches no member.
        /// </summary>
        public enum eCS_2025_TipologiaSoggettoObbligato 
        {
            Amministratore = 65,
            CondominoIncaricato = 66
        }

}
