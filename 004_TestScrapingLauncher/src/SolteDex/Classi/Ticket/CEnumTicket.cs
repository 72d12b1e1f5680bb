/*
 * Ticket groups and priorities, each member with a display text in a Description attribute. Groups
 * step by ten from 10, and priorities run from 1 to 3.
 */
using System.ComponentModel;

namespace SolteDex.Classi.Ticket
{
    public enum GruppiTicketEnum
    {
        [Description("Amministrazione")]
        Amministrazione = 10,

        [Description("Assistenza CAF")]
        AssistenzaCaf = 20,

        [Description("Assistenza clienti")]
        AssistenzaClienti = 30,

        [Description("Assistenza tecnica")]
        AssistenzaTecnica = 40,

        [Description("Attivazione servizi")]
        AttivazioneServizi = 50,

        [Description("Commerciale")]
        Commerciale = 60,

        [Description("Reclamo")]
        Reclamo = 70,

        [Description("Segreteria")]
        Segreteria = 80,

        [Description("Sviluppo software DALRINIX LAB")]
        SviluppoSoftware = 90,

        [Description("Vendita")]
        Vendita = 100
    }

    /// <summary>
    /// The numbers rise with urgency, so Base &lt; Media &lt; Alta, and numeric comparisons follow
    /// the priority order.
    /// </summary>
    public enum PrioritaTicketEnum
    {
        [Description("Base")]
        Base = 1,

        [Description("Media")]
        Media = 2,

        [Description("Alta")]
        Alta = 3
    }
}
