/*
 * Builds CS 2026 supply data, imports it into a CCS_2026 and saves the file. It reads the file
 * back with CFornituraADE.CreaFornituraDaFile and checks fixed columns of the records as well as
 * the condominium rebuilt from them. Every test that saves works in its own temporary folder,
 * removed by Dispose. One test checks that input refused by Importa blocks saving and leaves that
 * folder empty.
 */
using Common.Validatori;
using Fiscali.Forniture;
using Fiscali.Forniture.CS.Anno2026;
using Fiscali.Forniture.CS.Anno2026.DatiInput;
using StruttureTracciati.Struttura;
using Xunit;

namespace Tests.CS2026;

/// <summary>
/// Fornitura CS 2026 dai dati di input: Importa, SalvaFile in una cartella temporanea e rilettura
/// con CFornituraADE.CreaFornituraDaFile.
/// </summary>
public class CS2026Test : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder, which Dispose
    /// deletes with its contents.
    /// </summary>
    private readonly string mCartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cs2026_" + Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose() => Directory.Delete(mCartella, true);

    /// <summary>
    /// Turns 1-based record columns into a 0-based Substring: Col(r, 16, 39) reads indices 15 to
    /// 53.
    /// </summary>
    private static string Col(string pRiga, int pInizio, int pLunghezza) => pRiga.Substring(pInizio - 1, pLunghezza);

    /// <summary>
    /// Come TestDatiInputCS_2026, ma nella cartella temporanea; verifica che la fornitura riletta
    /// si riscriva identica e restituisce le righe del file con il condominio riletto.
    /// </summary>
    private (string[] Righe, CCondominioFiscali Condominio) ScriviERileggi(CDatiInputCS_2026 pDati)
    {
        CCS_2026 lCS = new CCS_2026();
        CEsitoBase lEsito = CTracciatoEstensioni.Importa(lCS, pDati);
        Assert.False(lEsito.IsErrore, lEsito.ToString());
        lEsito = lCS.SalvaFile("CS2026_Test", mCartella);
        Assert.False(lEsito.IsErrore, lEsito.ToString());

        // The test relies on SalvaFile adding the .dcm extension to the given name.
        string lFile = Path.Combine(mCartella, "CS2026_Test.dcm");
        string lTesto = File.ReadAllText(lFile);
        CCS_2026 lLetta = Assert.IsType<CCS_2026>(CFornituraADE.CreaFornituraDaFile(lFile));
        // Round trip: writing the supply read back must give exactly the saved text.
        Assert.Equal(lTesto, lLetta.Scrivi());
        var lCondomini = (List<CCondominioFiscali>)lLetta.GetCondominiDaFornitura().Dato;
        // Dropping empty entries removes the empty piece after a final newline; Assert.Single
        // requires exactly one condominium in the file read back.
        return (lTesto.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), Assert.Single(lCondomini));
    }

    [Fact]
    public void Esempio_ScrittoConRecordABCYZ_ERiletto()
    {
        var lDati = TestDatiInputCS.CreaDatiInputCS_2026();
        lDati.DatiIntermediario.CodiceFiscale = "VRDLRA00A41G913Q";
        var (lRighe, lCondominio) = ScriviERileggi(lDati);

        // The first character of each line is its record type: one A, one B, four C, then Y and Z,
        // all 1898 characters long.
        Assert.Equal("ABCCCCYZ", string.Concat(lRighe.Select(r => r[0])));
        Assert.All(lRighe, r => Assert.Equal(1898, r.Length));
        string lA = lRighe[0], lB = lRighe[1];
        Assert.Equal("SAC2510RSSMRA80A01H501ULPNRSN72B02C751Z", Col(lA, 16, 39));
        Assert.Equal("VRDLRA00A41G913Q1INFO@INTERMEDIARIO.EXAMPLE ", Col(lA, 152, 44));
        Assert.Equal("B0" + new string(' ', 17), Col(lB, 1, 19));
        Assert.Equal("2025ALPNRSN72B02C751ZLUPIN", Col(lB, 26, 26));
        Assert.Equal("M02021972CITTIGLIO", Col(lB, 91, 18));
        Assert.Equal("91234560000", Col(lB, 245, 11));
        Assert.Equal("F023", Col(lB, 259, 4));
        // Columns 104 to 119 of the four C records; the last one is blank.
        Assert.Equal(new[] { "BNCGNN50T22D969M", "VRDLRA00A41G913Q", "NRVSGG22O03A497G", new string(' ', 16) },
            lRighe.Skip(2).Take(4).Select(r => Col(r, 104, 16)));
        Assert.Equal("FF023AA   BB   1   PM4 1000002000", Col(lRighe[5], 71, 33));
        Assert.Equal("Y000000004", Col(lRighe[6], 1, 10));

        Assert.Equal("91234560000", lCondominio.CodiceFiscale);
        Assert.Equal("F023", lCondominio.CodiceCatastale);
        Assert.False(lCondominio.IsCondominioMinimo);
        Assert.Equal("LPNRSN72B02C751Z", lCondominio.CodiceFiscaleAmministratore);
        // The name field read back is padded, so it is split on spaces before comparing surname
        // and name.
        Assert.Equal(new[] { "LUPIN", "ARSENIO" }, lCondominio.CognomeNomeAmministratore.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void Autofornitore_PersonaGiuridica_Minimo_SenzaDatiCatastali_ScrittiERiletti()
    {
        var lDati = TestDatiInputCS.CreaDatiInputCS_2026();
        lDati.DatiFornitore.Tipo = eTipoFornitore_CS_2026.SoggettoCheInviaLaPropriaDichiarazione;
        var lCond = lDati.Condomini[0];
        lCond.DatiComunicazione.Tipo = eTipoComunicazione_CS_2026.Sostitutiva;
        lCond.DatiComunicazione.ProtocolloTelematico = "25010112345678901";
        lCond.Amministratore = new CDatiInputCS_2026_Amministratore_PersonaGiuridica { Denominazione = "Studio Rossi Srl", ComuneDomicilioFiscale = "Roma", ProvinciaDomicilioFiscale = "RM" };
        lCond.DatiCondominio = new CDatiInput_CS_2026_DatiCondominioMinimo(lCond, "H501", 7);
        var lUnità = lCond.Interventi[0].UnitàImmobiliari[0];
        lUnità.DatiCatastali = new CDatiInputCS_2026_DatiCatastaliNonDisponibili(lUnità) { DataDomanda = new DateOnly(2025, 3, 4), NumeroDomanda = "RM0012345", Provincia = "RM", CodiceUnitàImmobiliare = 12 };

        var (lRighe, lCondominio) = ScriviERileggi(lDati);

        string lA = lRighe[0], lB = lRighe[1];
        Assert.Equal("01LPNRSN72B02C751Z", Col(lA, 21, 18));
        Assert.Equal(new string(' ', 17), Col(lA, 152, 17));
        // In the first test this field is "0" followed by 17 spaces; here the substitute
        // communication gives "1" followed by the protocol number.
        Assert.Equal("B125010112345678901", Col(lB, 1, 19));
        // Column 91 holds "M" for the natural-person administrator in the first test, and a blank
        // for the legal person here.
        Assert.Equal(" ", Col(lB, 91, 1));
        Assert.Equal("STUDIO ROSSI SRL", Col(lB, 142, 16));
        Assert.Equal("1", Col(lB, 244, 1));
        Assert.Equal("007H501", Col(lB, 256, 7));
        Assert.Equal("004032025RM0012345", Col(lRighe[2], 35, 18));
        Assert.Equal("RM00012 ", Col(lRighe[2], 64, 8));

        Assert.True(lCondominio.IsCondominioMinimo);
        Assert.Equal("H501", lCondominio.CodiceCatastale);
        Assert.Equal("STUDIO ROSSI SRL", lCondominio.CognomeNomeAmministratore.TrimEnd());
    }

    [Fact]
    public void ErroreDiInput_RifiutatoDaImporta_NienteScritto()
    {
        var lDati = TestDatiInputCS.CreaDatiInputCS_2026();
        // Empties the tax code of the first spending subject of the first unit, which Importa must
        // refuse.
        lDati.Condomini[0].Interventi[0].UnitàImmobiliari[0].SoggettiSpesa[0].CodiceFiscale = "";

        CCS_2026 lCS = new CCS_2026();
        CEsitoBase lEsito = CTracciatoEstensioni.Importa(lCS, lDati);

        Assert.True(lEsito.IsErrore);
        Assert.Contains("Codice Fiscale obbligatorio non valorizzato", lEsito.ToString());
        // After the refused import, SalvaFile also reports an error, and the folder must stay
        // empty.
        Assert.True(lCS.SalvaFile("CS2026_Test", mCartella).IsErrore);
        Assert.Empty(Directory.GetFileSystemEntries(mCartella));
    }
}
