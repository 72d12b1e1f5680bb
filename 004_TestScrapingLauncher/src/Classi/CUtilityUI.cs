/*
 * Maps a service status value to a display colour, and declares a parameter class that adds
 * nothing to CParametriLancioOperazioneBase. The two types share no state.
 */
using System.Drawing;
using SolteDex.Classi;
namespace TestScrapingLauncher.Classi
{
    public static class CUtilityUI
    {
        /// <summary>
        /// Statuses share colours: nonAttivo and sospeso both give the red (219, 98, 92); scaduto,
        /// scadutoInTolleranza and inScadenza all give LightYellow; tuttoOK gives LightGreen.
        /// </summary>
        public static Color GetColoreStatoServizio(StatoScadenzaServizioEnum pStato)
        {
            Color vColore = Color.White;
            switch (pStato)
            {
                case StatoScadenzaServizioEnum.tuttoOK:
                    vColore = Color.LightGreen;
                    break;
                case StatoScadenzaServizioEnum.nonAttivo:
                    vColore = Color.FromArgb(219, 98, 92);
                    break;
                case StatoScadenzaServizioEnum.sospeso:
                    vColore = Color.FromArgb(219, 98, 92);
                    break;
                case StatoScadenzaServizioEnum.scaduto:
                    vColore = Color.LightYellow;
                    break;
                case StatoScadenzaServizioEnum.scadutoInTolleranza:
                    vColore = Color.LightYellow;
                    break;
                case StatoScadenzaServizioEnum.inScadenza:
                    vColore = Color.LightYellow;
                    break;
                // Any enum value not listed gets White, the same as the starting value, so a new
                // status still returns a colour.
                default:
                    vColore = Color.White;
                    break;
            }
            return vColore; 
        }

    }


    /// <summary>
    /// Declares no members of its own; its empty constructor only runs the base constructor.
    /// </summary>
    public class CParametriLancio770toCsv : CParametriLancioOperazioneBase
    {
      
       
       public CParametriLancio770toCsv()
        {

        }
    }
}
