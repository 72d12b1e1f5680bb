using MessaggiTrayGeco.Fiscali;
using Newtonsoft.Json;
using SolteDex.Classi;
using TestScrapingLauncher.Classi.API;

namespace AppCaronte.Session;

/// <summary>
/// Comunicazioni con il back office (CRM). Un solo indirizzo base, letto dalle impostazioni,
/// serve entrambi i nomi con cui il codice lo chiama.
/// </summary>
public static class GestoreComunicazioni
{
    public static string urlBaseCrmDalriNixLab { get; set; } = "";
    public static string urlBaseCrmTMaxLab => urlBaseCrmDalriNixLab;

    /// <summary>
    /// Invia lo zip del file fiscale con le credenziali della licenza; la risposta del back office
    /// è nel dato aggiuntivo, un errore di trasporto nell'esito.
    /// </summary>
    public static async Task<CEsitoOperazione<CMessaggioRispostaInvioFileFiscale>> InvioFileTelematico(string pCodiceLicenza, string pPasswordLicenza, TipoFileFiscaleEnum pTipoFile, string pPercorsoZip, int pAnno)
    {
        var esito = new CEsitoOperazione<CMessaggioRispostaInvioFileFiscale>(EsitoOperazioneEnum.Ok, "Invio file telematico");
        try
        {
            var richiesta = new CRichiestaWebService(CRichiestaWebService.C_SERVIZIO_INVIO_FILETELEMATICI)
                .AggiungiParametro("codice_licenza", pCodiceLicenza)
                .AggiungiParametro("password_licenza", pPasswordLicenza)
                .AggiungiParametro("tipo_file", pTipoFile.ToString())
                .AggiungiParametro("anno", pAnno.ToString())
                .AggiungiParametro("file", pPercorsoZip, TipoParametroEnum.file);
            string risposta = await richiesta.PostAsync();
            esito.datoAggiuntivo = JsonConvert.DeserializeObject<CMessaggioRispostaInvioFileFiscale>(risposta);
            if (esito.datoAggiuntivo == null)
                esito.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno, "Nessuna risposta dal back office");
        }
        catch (Exception ex)
        {
            esito.AssegnaEsitoDaEccezione(ex);
        }
        return esito;
    }
}
