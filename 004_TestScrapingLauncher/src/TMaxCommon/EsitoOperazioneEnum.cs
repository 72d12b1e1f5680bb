namespace TMaxCommon;

/// <summary>
/// Esito scritto dal back office nelle sue risposte, letto per nome.
/// </summary>
public enum EsitoOperazioneEnum
{
    Ok = 0,
    Warning = 10,
    Errore = 20
}
