namespace SolteDex.Classi;

/// <summary>
/// Parametri comuni a ogni lancio di operazione; ogni operazione li imposta in IstanziaParametriDefault.
/// </summary>
public class CParametriLancioOperazioneBase
{
    public bool AbilitaProfiliMultipli { get; set; }
    public bool AbilitaSceltaCondomini { get; set; }
    public bool AbilitaCondominiMultipli { get; set; }
    public bool RichiedeCredenzialiAde { get; set; }
    public bool MostraBrowser { get; set; }
    public CModalitaLancioOperazioneEnum ModalitaLancioOperazione { get; set; }
}
