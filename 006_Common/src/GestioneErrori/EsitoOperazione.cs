/*
 * Grades an operation's outcome, each value with a display name. Values rise from ND and OK
 * through partial success and the two warnings to Annullato and finally Errore.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.GestioneErrori
{
    public enum EsitoOperazione
    {
        [Display(Name = "N/D")]
        ND = 0,

        [Display(Name = "Ok")]
        OK = 10,

        [Display(Name = "Ok parziale")]
        OK_Parziale = 20,

        [Display(Name = "Warning")]
        Warning = 30,

        [Display(Name = "Warning (coloro)")]
        WarningRed = 40,

        [Display(Name = "Annullato")]
        Annullato = 45,

        [Display(Name = "Errore")]
        Errore = 50
    }
}
