/*
 * Numbered intervention types for the 2025 CS supply. The numbering has gaps at 18, 26 and 27, so
 * the values cannot be treated as a contiguous range or used as array indexes. Only
 * IsolamentoTermico carries a Description attribute, which code can read through
 * System.ComponentModel.
 */
using System.ComponentModel;

namespace Fiscali.Forniture.CS.Anno2025
{
    public enum eTipoIntervento_CS_2025
    {
        /// <summary>
        /// Only this member has a Description, so a lookup by attribute finds text for value 1 and
        /// nothing for any other member.
        /// </summary>
        [Description("Intervento di isolamento termico delle superfici opache verticali, orizzontali e inclinate che interessano l'involucro dell'edificio con un'incidenza superiore al 25%")]
        IsolamentoTermico = 1,
        SostituzClimatizzazInvernale = 2,
        RiqualificazEnergetica = 3,
        InterventoSuInvolucro_NoInfissi = 4,
        InterventoSuInvolucro_SiInfissi = 5,
        SostituzClimatizzazInvernale_Caldaie = 6,
        SostituzClimatizzazInvernale_Caldaie_Termoregolaz = 7,
        PannelliSolari = 8,
        SchermatureSolari = 9,
        ClimatizzazInvernale_Biomasse = 10,
        SostituzMicrocogeneraz = 11,
        SistemiMultimediaRemoti = 12,
        InterventoAntisismico_Zone123 = 13,
        InterventoAntisismico_RiduzioneUnaClasse = 14,
        InterventoAntisismico_RiduzioneDueClassi = 15,
        EfficientamentoEnergetico = 16,
        ManutenzioneERistrutturazioneEdilizia = 17,
        /// <summary>
        /// Value 18 has no member here; casting 18 to this enum yields an unnamed value that
        /// Enum.IsDefined rejects.
        /// </summary>
        PannelliSolari_ReteElettrica = 19,
        PannelliSolari_SistemiAccumulo = 20,
        SistemiRicarica_EV = 21,
        EfficientamentoEnergetico_Isolamento = 22,
        EfficientamentoEnergetico_Miglioramento = 23,
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse = 24,
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi = 25,
        /// <summary>
        /// Values 26 and 27 are skipped as well, so 25 is followed directly by 28.
        /// </summary>
        RimozBarriereArchitettoniche = 28,
        ArredoRistrutturaz = 29,
        BonusVerde = 30,
        RecuperoPatrimonioEdilizio = 31,
        SuperamentoBarriereArchitettoniche = 32,
    }
}
