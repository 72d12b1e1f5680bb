using System.Windows.Forms;
using Fiscali.Forniture;
using Fiscali.Forniture.CS.Anno2026;
using Fiscali.Forniture.CU.Anno2026;
using Fiscali.Forniture.Modello770.Anno2025;
using MinimalGwsVM.ViewModel.FB;
using SolteDex.Classi;
using StruttureTracciati;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace Tests.Launcher;

public class LauncherTests(Tests.Browser.CServerSostitutiFixture pServer) : IClassFixture<Tests.Browser.CServerSostitutiFixture>
{
    /// <summary>
    /// Program.Main legge impostazioni.json accanto al programma e apre la finestra principale con
    /// le quattro operazioni e i profili.
    /// </summary>
    [Fact]
    public void AvvioProgramma_FinestraPrincipaleConOperazioniEProfili()
    {
        var avvio = new Thread(() => typeof(FrmIniziale).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
        avvio.SetApartmentState(ApartmentState.STA);
        avvio.Start();
        FrmIniziale frm = null;
        for (int i = 0; i < 300 && frm == null; i++, Thread.Sleep(100))
            frm = Application.OpenForms.OfType<FrmIniziale>().FirstOrDefault();
        Assert.NotNull(frm);

        var voci = (List<string>[])frm.Invoke((Func<List<string>[]>)(() => new[] { "lstOperazioni", "lstProfili" }
            .Select(n => ((ListBox)frm.Controls.Find(n, true)[0]).Items.Cast<object>().Select(v => v is KeyValuePair<OperazioniDisponibiliEnum, string> kv ? kv.Value : v.ToString()).ToList()).ToArray()));
        frm.Invoke((Action)frm.Close);
        Assert.True(avvio.Join(10000));

        Assert.Equal(["Invio telematico 770/CU/CS", "Copy H/24 del futuro", "Importa file da MrDoc", "Modello A56"], voci[0]);
        Assert.Equal(["Studio Rossi (demo)", "Prova gratuita (demo)"], voci[1]);
    }

    #region Invio telematico 770/CU/CS (CLFiscali)

    private const string C_CF_GESTITO = "80012345678", C_CF_NUOVO = "80098765432";

    /// <summary>
    /// CLFiscali per il primo profilo di impostazioni.json: sceglie il file, risponde alla revisione
    /// (pRevisione restituisce il pulsante da premere; null se la revisione non deve comparire),
    /// restituisce l'esito e le righe della finestra degli esiti.
    /// </summary>
    private async Task<(CEsitoOperazione esito, List<string> righe)> InviaFileFiscale(string pFile, Func<List<CCondominioDaCompletareVM>, string> pRevisione, string pPassword = null)
    {
        CImpostazioni impostazioni = CImpostazioni.Carica(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CImpostazioni.C_NOME_FILE));
        impostazioni.url_base_crm = pServer.UrlBackOffice;
        CConfigurazioneProfiloCaronte profilo = impostazioni.profili[0];
        // il codice licenza è del test: il file di impostazioni spedito non ne ha
        profilo.codice_licenza = "LIC0001";
        profilo.password_licenza = pPassword ?? "rossi2026";
        FrmIniziale frm = CUiTest.Esegui(() => new FrmIniziale(impostazioni));
        Task<CEsitoOperazione> lancio = CUiTest.EseguiAsync(() => new CLFiscali().LanciaOperazioneAsync(frm, OperazioniDisponibiliEnum.invioFileTelematici_770_CU_CS, [profilo]));

        var scelta = CUiTest.AttendiControllo<UcParametriLancioFileFiscali>();
        CUiTest.Esegui(() => CUiTest.Trova<TextBox>(scelta, "txtFile").Text = pFile);
        CUiTest.Premi(scelta, "btnOk");
        if (pRevisione != null)
        {
            var revisione = CUiTest.AttendiControllo<UcRevisioneSoggetti>();
            var righe = CUiTest.Esegui(() => (List<CCondominioDaCompletareVM>)CUiTest.Trova<DataGridView>(revisione, "grdCondomini").DataSource);
            CUiTest.Premi(revisione, pRevisione(righe));
        }
        CEsitoOperazione esito = await lancio;
        var esiti = CUiTest.AttendiControllo<UcListaEsiti>();
        var righeEsiti = CUiTest.Esegui(() => CUiTest.Trova<ListBox>(esiti, "lstEsiti").Items.Cast<string>().ToList());
        CUiTest.Premi(esiti, "btnChiudi");
        return (esito, righeEsiti);
    }

    /// <summary>
    /// Scrive in una cartella temporanea una fornitura con il record A, un record B per ogni
    /// condominio (codice fiscale nel campo pCampoCF) e il record Z.
    /// </summary>
    private static string ScriviFornitura(CFornituraADE pFornitura, string pCampoCF, params string[] pCodiciFiscali)
    {
        // i campi enum hanno il primo valore, i record annidati (come Y) sono creati
        CRecord Crea(string pTipo)
        {
            CRecord record = pFornitura.IstanziaRecord(pTipo);
            foreach (var proprieta in record.GetType().GetProperties().Where(p => p.Name != "ContenutoIn"))
            {
                object campo = proprieta.GetValue(record);
                var valore = campo?.GetType().GetProperty("Valore");
                if (valore != null && valore.PropertyType.IsEnum)
                    valore.SetValue(campo, Enum.GetValues(valore.PropertyType).GetValue(0));
                else if (typeof(CRecord).IsAssignableFrom(proprieta.PropertyType))
                    proprieta.SetValue(record, Crea(proprieta.PropertyType.Name.Substring(proprieta.PropertyType.Name.Length - 1)));
            }
            return record;
        }
        void Aggiungi(string pTipo, params (string campo, string valore)[] pValori)
        {
            CRecord record = Crea(pTipo);
            foreach (var (nome, testo) in pValori)
            {
                object campo = record.GetType().GetProperty(nome).GetValue(record);
                campo.GetType().GetProperty("Valore").SetValue(campo, testo);
            }
            pFornitura.RecordTracciato.Add(record);
        }
        Aggiungi("A", ("CodiceFornitura", pFornitura.GetCodiceFornitura()));
        foreach (string cf in pCodiciFiscali)
            Aggiungi("B", (pCampoCF, cf), ("Denominazione", "CONDOMINIO " + cf));
        Aggiungi("Z");
        string cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "launcher_" + Guid.NewGuid().ToString("N"))).FullName;
        var salvataggio = pFornitura.SalvaFile("fornitura", cartella);
        Assert.False(salvataggio.IsErrore, salvataggio.Descrizione);
        return Path.Combine(cartella, "fornitura." + pFornitura.EstensioneFile);
    }

    public static TheoryData<string> Forniture => ["CU", "770", "CS"];

    /// <summary>
    /// Una fornitura con due condomini, uno gestito dal profilo: la revisione li mostra entrambi,
    /// OK invia lo zip, il back office conserva la fornitura e risponde OK, gli esiti lo mostrano.
    /// </summary>
    [Theory]
    [MemberData(nameof(Forniture))]
    public async Task InvioFornitura_RevisioneInvioEsiti(string pTipo)
    {
        CFornituraADE fornitura = pTipo switch { "CU" => new CCU_2026(), "770" => new C770_2025(), _ => new CCS_2026() };
        string campoCF = pTipo switch { "CU" => "CFSostitutoImposta", "770" => "CFSoggettoDichiarante", _ => "CodiceFiscaleCondominio" };
        List<CCondominioDaCompletareVM> revisione = null;

        var (esito, righe) = await InviaFileFiscale(ScriviFornitura(fornitura, campoCF, C_CF_GESTITO, C_CF_NUOVO), r => { revisione = r; return "btnOk"; });

        Assert.Equal([C_CF_GESTITO, C_CF_NUOVO], revisione.Select(r => r.CodiceFiscale));
        Assert.Equal("CONDOMINIO VIA ROMA 1", revisione[0].Nome_C);
        Assert.Equal([false, true], revisione.Select(r => r.Nuovo));
        Assert.Equal(EsitoOperazioneEnum.Ok, esito.esito);
        string codice = fornitura.GetCodiceFornitura();
        Assert.Contains(righe, r => r.Contains($"Ok: Fornitura {codice} dell'anno {fornitura.GetAnnoFiscale()} ricevuta"));
        Assert.Single(Directory.GetFiles(Path.Combine(pServer.CartellaRicevuti, "LIC0001"), $"{codice}_*"));
    }

    /// <summary>
    /// Errori innocui: nessun file, un tipo di fornitura non gestito, la password della licenza
    /// sbagliata (rifiutata dal back office), la revisione annullata (nessun invio).
    /// </summary>
    [Fact]
    public async Task InvioFornitura_ErroriInnocui()
    {
        var (esito, righe) = await InviaFileFiscale("", null);
        Assert.True(esito.IsErrore);
        Assert.Contains(righe, r => r.Contains("Nessun file telematico selezionato"));

        string rpf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rpf");
        File.WriteAllText(rpf, "A".PadRight(15) + "RPF25".PadRight(1882) + "A\r\n");
        (esito, righe) = await InviaFileFiscale(rpf, null);
        Assert.Contains(righe, r => r.Contains("Errore: Questo tipo di file non è gestito"));

        (esito, righe) = await InviaFileFiscale(ScriviFornitura(new CCU_2026(), "CFSostitutoImposta"), null);
        Assert.Contains(righe, r => r.Contains("Errore: Non trovati condomini nella fornitura."));

        string cu = ScriviFornitura(new CCU_2026(), "CFSostitutoImposta", C_CF_NUOVO);
        (esito, righe) = await InviaFileFiscale(cu, r => "btnOk", "sbagliata");
        Assert.True(esito.IsErrore);
        Assert.Contains(righe, r => r.Contains("Errore: Codice licenza o password non validi"));

        (esito, righe) = await InviaFileFiscale(cu, r => "btnAnnulla");
        Assert.Contains(righe, r => r.Contains("Errore: Dati incompleti. L'invio del file fiscale non sarà effettuato."));
        Assert.DoesNotContain(righe, r => r.Contains("Invio file fiscale"));
    }

    #endregion

    #region Richieste al back office (CRichiestaWebService)

    /// <summary>
    /// Un errore HTTP del back office (404 sotto un indirizzo base sbagliato) arriva nell'esito
    /// dell'invio con il suo stato; un JSON con lettere accentate arriva al server intatto (UTF-8).
    /// </summary>
    [Fact]
    public async Task RichiestaWebService_ErroreHttpNellEsitoEJsonUtf8()
    {
        string file = Path.GetTempFileName();
        AppCaronte.Session.GestoreComunicazioni.urlBaseCrmDalriNixLab = pServer.UrlBackOffice + "/inesistente";
        var esitoInvio = await AppCaronte.Session.GestoreComunicazioni.InvioFileTelematico("LIC0001", "rossi2026", TipoFileFiscaleEnum.CU, file, 2025);
        Assert.True(esitoInvio.IsErrore);
        Assert.Contains("404", esitoInvio.descrizione);

        var porta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        porta.Start();
        string url = $"http://127.0.0.1:{((System.Net.IPEndPoint)porta.LocalEndpoint).Port}";
        porta.Stop();
        using var ascolto = new System.Net.HttpListener();
        ascolto.Prefixes.Add(url + "/");
        ascolto.Start();
        Task<string> ricevuto = Task.Run(() =>
        {
            var contesto = ascolto.GetContext();
            string corpo = new StreamReader(contesto.Request.InputStream, System.Text.Encoding.UTF8).ReadToEnd();
            contesto.Response.Close();
            return corpo;
        });
        AppCaronte.Session.GestoreComunicazioni.urlBaseCrmDalriNixLab = url;
        string json = "{\"oggetto\":\"Società Perù, l'àncora è qui\"}";
        await new TestScrapingLauncher.Classi.API.CRichiestaWebService(TestScrapingLauncher.Classi.API.CRichiestaWebService.C_SERVIZIO_CREA_TICKET).PostJSONAsync(json);
        Assert.Equal(json, await ricevuto);
    }

    #endregion
}
