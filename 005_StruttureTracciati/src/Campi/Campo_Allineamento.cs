/*
 * Fill side for ApplicaPad: Sinistra pads on the right, Destra on the left.
 */
namespace StruttureTracciati.Campi
{
    public enum Campo_Allineamento
    {
        NonDefinito,
        Sinistra,
        Destra,
    }
}
