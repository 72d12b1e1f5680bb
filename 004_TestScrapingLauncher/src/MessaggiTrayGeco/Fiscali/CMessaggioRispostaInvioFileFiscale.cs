namespace MessaggiTrayGeco.Fiscali;

/// <summary>
/// Risposta JSON del back office all'invio di un file fiscale.
/// </summary>
public class CMessaggioRispostaInvioFileFiscale
{
    public CEsitoRisposta Esito { get; set; } = new CEsitoRisposta();

    public class CEsitoRisposta
    {
        public TMaxCommon.EsitoOperazioneEnum esito { get; set; } = TMaxCommon.EsitoOperazioneEnum.Errore;
        public string descrizione { get; set; } = "";
        public bool IsOk => esito == TMaxCommon.EsitoOperazioneEnum.Ok;
    }
}
