/*
 * Defines small test record types (positional, key-based, CSV and XML) and runs xUnit tests that
 * write them out and read them back, comparing exact text. The positional and key-based records go
 * through the generic CTracciatoProva, while CSV and XML have their own tracciato classes. Further
 * tests cover implicit-decimal conversion, the order of the import steps and the JSON export of
 * selected fields from each file.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;
using StruttureTracciati.Classi;
using StruttureTracciati.Classi.RichiedentiJson;
using StruttureTracciati.Struttura;
using StruttureTracciati.Struttura.CSV;
using Xunit;

namespace Tests.Tracciati
{
    #region Tracciati di prova
    /// <summary>
    /// Generic tracciato that builds a TRecord whatever type is requested and adds each imported
    /// record to RecordTracciato. Because GetTipoRecord returns "" for every line, every line is
    /// read as the same record type.
    /// </summary>
    public class CTracciatoProva<TRecord> : CTracciatoConRecord where TRecord : CRecord, new()
    {
        public override string EstensioneFile => "txt";
        public override CRecord DoIstanziaRecord(string pTipoRecord) => new TRecord();
        public override void GestisciRecordImportato(CRecord pRecord) => RecordTracciato.Add(pRecord);
        public override string GetTipoRecord(string pRiga) => "";
        public override int GetLunghezzaRecord() => 0;
    }

    /// <summary>
    /// Repeating group whose Cod starts at position 28 and is 3 wide, with at most 2 occurrences.
    /// In the positional test the first occurrence fills 28–30 and the second follows at 31–33.
    /// </summary>
    public class CRigaPos : CGruppoCampiPosizionali
    {
        public CCampoStringa Cod { get; set; } = new();
        public CRigaPos() => ConfiguraCampoPosizionale(Cod, 28, 3);
        public override int GetMassimoNumeroOccorrenze() => 2;
    }

    public class CRecordPos : CRecord
    {
        public CCampoStringa Nome { get; set; } = new();
        /// <summary>
        /// An empty separator gives implicit decimals: 12.5 is written into the 8-character field
        /// as "00001250".
        /// </summary>
        public CCampoDecimale Importo { get; set; } = new() { SeparatoreDecimali = "" };
        public CCampoData Data { get; set; } = new();
        public CCampoStringa Tipo { get; set; } = new();
        public List<CRigaPos> Righe { get; set; } = new();
        public CRecordPos()
        {
            // Output order comes from the configured positions, not from property order, so Tipo
            // at position 1 comes before Nome even though Nome is declared first. Nome takes 2–11,
            // Importo 12–19 and Data 20–27.
            ConfiguraCampoPosizionale(Tipo, 1, 1);
            ConfiguraCampoPosizionale(Nome, 2, 10);
            ConfiguraCampoPosizionale(Importo, 12, 8);
            ConfiguraCampoPosizionale(Data, 20, 8);
        }
    }

    /// <summary>Campo identificato dalla chiave "descrizione + posizione del gruppo".</summary>
    public class CCampoChiave : CCampoNonPosizionale
    {
        /// <summary>
        /// The key joins the field description, the group offset and "=". Record-level fields have
        /// offset 0 and group occurrences have 1, 2 and so on, which gives "Num0=", "Cod1=" and
        /// "Cod2=".
        /// </summary>
        public override string Chiave => Campo.Descrizione + Campo.ContenutoIn.Offset() + "=";
        /// <summary>
        /// An empty value leaves the row unchanged, so absent fields write no key at all.
        /// </summary>
        public override string Scrivi(string pRiga, string pValore) => string.IsNullOrEmpty(pValore) ? pRiga : pRiga + Chiave + pValore + ";";
        /// <summary>
        /// Splits the row on ';' and returns the text after the first piece that starts with the
        /// key. It returns null when no piece matches.
        /// </summary>
        public override string Leggi(string pRiga) => pRiga.Split(';').FirstOrDefault(x => x.StartsWith(Chiave))?.Substring(Chiave.Length);
    }

    /// <summary>
    /// Key-based group with the identifier "G". Its occurrences are numbered from 1, with at most
    /// 3.
    /// </summary>
    public class CGruppoChiave : CGruppoCampiNonPosizionali
    {
        public CCampoStringa Cod { get; set; } = new() { Descrizione = "Cod" };
        public CGruppoChiave() => ConfiguraCampoNonPosizionale<CCampoChiave>(Cod);
        public override string GetIdentificativo() => "G";
        public override int GetLunghezzaStandardCampo() => 0;
        public override int GetPosizionePrimaOccorrenza() => 1;
        public override int GetMassimoNumeroOccorrenze() => 3;
    }

    public class CRecordChiave : CRecord
    {
        public CCampoIntero Numero { get; set; } = new() { Descrizione = "Num" };
        public List<CGruppoChiave> Gruppi { get; set; } = new();
        public CRecordChiave() => ConfiguraCampoNonPosizionale<CCampoChiave>(Numero);
    }

    /// <summary>
    /// CSV group whose Cod is in column 2 and Q in column 3. The header in the CSV test shows each
    /// of the 3 possible occurrences as its own Cod/Q pair, Cod1;Q1 through Cod3;Q3.
    /// </summary>
    public class CRigaCsv : CGruppoCampiCSV
    {
        public CCampoStringa Cod { get; set; } = new();
        public CCampoIntero Q { get; set; } = new();
        public CRigaCsv() { ConfiguraCampoCSV(Cod, 2); ConfiguraCampoCSV(Q, 3); }
        public override int GetMassimoNumeroOccorrenze() => 3;
    }

    public class CRecordCsv : CRecordCSV
    {
        public CCampoStringa Nome { get; set; } = new();
        public CCampoDecimale Importo { get; set; } = new();
        public List<CRigaCsv> Righe { get; set; } = new();
        /// <summary>
        /// Columns are zero-based: Nome is column 0 and Importo column 1, ahead of the group
        /// columns.
        /// </summary>
        public CRecordCsv() { ConfiguraCampoCSV(Nome, 0); ConfiguraCampoCSV(Importo, 1); }
    }

    public class CTracciatoCsvProva : CTracciatoCSV
    {
        public override CRecord DoIstanziaRecord(string pTipoRecord) => new CRecordCsv();

        /// <summary>
        /// Builds one record per tuple. Each Cod string becomes a group occurrence whose Q is its
        /// 1-based position in the array, so ["A","B"] gives A:1 and B:2.
        /// </summary>
        public static CTracciatoCsvProva Crea(params (string Nome, decimal Importo, string[] Cod)[] pRighe)
        {
            var t = new CTracciatoCsvProva();
            foreach (var (nome, importo, cod) in pRighe)
            {
                var r = (CRecordCsv)t.IstanziaRecord("");
                r.Nome.Valore = nome;
                r.Importo.Valore = importo;
                r.Righe.AddRange(cod.Select((c, i) => new CRigaCsv { Cod = { Valore = c }, Q = { Valore = i + 1 } }));
                t.RecordTracciato.Add(r);
            }
            return t;
        }
    }

    public enum EColore { Rosso, Verde }

    public class CFiglio { public string Nome { get; set; } }

    /// <summary>
    /// XML tracciato whose string, decimal, enum and list-of-object properties survive a
    /// Scrivi/Leggi round trip in the XML test.
    /// </summary>
    public class CTracciatoXmlProva : CTracciatoXml
    {
        public string Titolo { get; set; }
        public decimal Totale { get; set; }
        public EColore Colore { get; set; }
        public List<CFiglio> Righe { get; set; } = new();
    }

    public class CTracciatoXmlLetto : CTracciatoXml
    {
        public int? Numero { get; set; }
        public decimal Importo { get; set; }
        public EColore Colore { get; set; }
        /// <summary>
        /// Parses the text into an XElement and hands it to LeggiXml together with this instance as
        /// the target.
        /// </summary>
        public void Carica(string pXml) => LeggiXml(this, System.Xml.Linq.XElement.Parse(pXml));
    }

    public class CDatiProva : CDatiInputBase
    {
        public string Nome { get; set; }
        /// <summary>
        /// Data without a Nome fail validation. Otherwise the base validation result is returned.
        /// </summary>
        public override CEsitoBase Valida() => string.IsNullOrEmpty(Nome) ? new CEsitoBase(EsitoOperazione.Errore, "Nome mancante") : base.Valida();
    }

    /// <summary>
    /// Appends the name of each step to Passi so the tests can check which steps ran and in what
    /// order. The final check returns a Warning, not OK.
    /// </summary>
    public class CImportProva : ITracciatoImportabile<CDatiProva>
    {
        public List<string> Passi { get; } = new();
        public CEsitoBase ValidaDatiInput(CDatiProva p) { Passi.Add("valida"); return new(EsitoOperazione.OK); }
        public CEsitoBase ElaboraDatiInput(CDatiProva p) { Passi.Add("elabora"); return new(EsitoOperazione.OK); }
        public CEsitoBase ValidaDatiElaborati() { Passi.Add("verifica"); return new(EsitoOperazione.Warning, "avviso"); }
    }
    #endregion

    public class TestTracciati
    {
        /// <summary>
        /// Each call creates a new folder with a GUID name under the temp path, so tests never
        /// share files.
        /// </summary>
        private static string CartellaTemp() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void Posizionale_ScriveSalvaERilegge()
        {
            var t = new CTracciatoProva<CRecordPos>();
            var r = (CRecordPos)t.IstanziaRecord("");
            r.Tipo.Valore = "A";
            r.Nome.Valore = "Rossi Mario Luigi";            // più lungo del campo: va tagliato
            r.Importo.Valore = 12.5m;                       // decimali impliciti
            r.Data.Valore = new DateOnly(2024, 3, 5);
            r.Righe.Add(new CRigaPos { Cod = { Valore = "AAA" } });
            r.Righe.Add(new CRigaPos { Cod = { Valore = "BBB" } });
            t.RecordTracciato.Add(r);
            string cartella = CartellaTemp();

            Assert.True(t.SalvaFile("prova", cartella).IsOK);
            string testo = File.ReadAllText(Path.Combine(cartella, "prova.txt"));
            // Tipo "A", Nome cut to 10 characters, 12.5 zero-filled to "00001250", the date as
            // ddMMyyyy, then AAA and BBB, all on one line.
            Assert.Equal("ARossi Mari0000125005032024AAABBB" + Environment.NewLine, testo);

            var letto = new CTracciatoProva<CRecordPos>();
            letto.Leggi(testo);
            var l = (CRecordPos)letto.RecordTracciato.Single();
            Assert.Equal(("Rossi Mari", 12.5m, new DateOnly(2024, 3, 5)), (l.Nome.Valore, l.Importo.Valore, l.Data.Valore));
            Assert.Equal(new[] { "AAA", "BBB" }, l.Righe.Select(x => x.Cod.Valore));
        }

        [Fact]
        public void NonPosizionale_ScriveERilegge()
        {
            var t = new CTracciatoProva<CRecordChiave>();
            var r = (CRecordChiave)t.IstanziaRecord("");
            r.Numero.Valore = 42;
            r.Gruppi.Add(new CGruppoChiave { Cod = { Valore = "X" } });
            r.Gruppi.Add(new CGruppoChiave { Cod = { Valore = "Y" } });
            t.RecordTracciato.Add(r);

            string testo = t.Scrivi();
            // The record field is written first with offset 0, then each group occurrence in
            // order, and every value ends with ';'.
            Assert.Equal("Num0=42;Cod1=X;Cod2=Y;" + Environment.NewLine, testo);
            var letto = new CTracciatoProva<CRecordChiave>();
            letto.Leggi(testo);
            var l = (CRecordChiave)letto.RecordTracciato.Single();
            Assert.Equal(42, l.Numero.Valore);
            Assert.Equal(new[] { "X", "Y" }, l.Gruppi.Select(x => x.Cod.Valore));
        }

        [Fact]
        public void Csv_ScriveConIntestazioneERilegge()
        {
            var t = CTracciatoCsvProva.Crea(("Mario", 12.5m, ["A", "B"]), ("Luigi", 3m, ["C"]));
            string nl = Environment.NewLine;

            string testo = t.Scrivi();
            // A header row comes first. Decimals are written with a comma and two places, and a
            // record with fewer occurrences simply has fewer columns: Luigi's row ends after C;1.
            Assert.Equal("Nome;Importo;Cod1;Q1;Cod2;Q2;Cod3;Q3" + nl + "Mario;12,50;A;1;B;2" + nl + "Luigi;3,00;C;1" + nl, testo);
            var letto = new CTracciatoCsvProva();
            // An extra row is appended to the written text before it is read back, to check that
            // "30" with no separator is read as 30.
            letto.Leggi(testo + "Anna;30;D;4" + nl);    // un importo senza decimali resta intero
            var l = letto.RecordTracciato.Cast<CRecordCsv>().ToList();
            Assert.Equal(new[] { "Mario", "Luigi", "Anna" }, l.Select(x => x.Nome.Valore));
            Assert.Equal(new[] { 12.5m, 3m, 30m }, l.Select(x => x.Importo.Valore));
            Assert.Equal(new[] { "A:1", "B:2" }, l[0].Righe.Select(x => x.Cod.Valore + ":" + x.Q.Valore));
            Assert.Equal(new[] { "C" }, l[1].Righe.Select(x => x.Cod.Valore));
        }

        [Fact]
        public void Xml_ScriveERilegge()
        {
            var t = new CTracciatoXmlProva { Titolo = "Prova", Totale = 1.5m, Colore = EColore.Verde };
            t.Righe.AddRange([new CFiglio { Nome = "uno" }, new CFiglio { Nome = "due" }]);

            var letto = new CTracciatoXmlProva();
            letto.Leggi(t.Scrivi());
            Assert.Equal(("Prova", 1.5m, EColore.Verde), (letto.Titolo, letto.Totale, letto.Colore));
            Assert.Equal(new[] { "uno", "due" }, letto.Righe.Select(x => x.Nome));
        }

        [Fact]
        public void LeggiXml_NullabiliEDecimaliColPunto()
        {
            var t = new CTracciatoXmlLetto();
            // The decimal is written with a dot, "1.5", and must still be read as 1.5. The
            // nullable int is filled from its element.
            t.Carica("<T><Numero>3</Numero><Importo>1.5</Importo><Colore>Verde</Colore></T>");
            Assert.Equal(((int?)3, 1.5m, EColore.Verde), (t.Numero, t.Importo, t.Colore));
        }

        [Fact]
        public void CampoNumerico_DecimaliImplicitiValoreCorto()
        {
            var c = new CCampoDecimale { SeparatoreDecimali = "", ValoreTracciato = "5" };
            // With implicit decimals, "5" is read as 5 hundredths, so a value shorter than the
            // decimal places is padded on the left.
            Assert.Equal(0.05m, c.ConvertiValoreTracciatoInValore());
        }

        [Fact]
        public void Importa_SiFermaSugliErroriDiInput()
        {
            var errato = new CImportProva();
            // With no Nome the result is an error, and only the first step ran.
            var esito = errato.Importa(new CDatiProva());
            Assert.True(esito.IsErrore);
            Assert.Equal(new[] { "valida" }, errato.Passi);

            var buono = new CImportProva();
            // With valid data all three steps run in order, and the Warning from the last step
            // becomes the overall result.
            esito = buono.Importa(new CDatiProva { Nome = "Anna" });
            Assert.Equal(EsitoOperazione.Warning, esito.Risultato);
            Assert.Equal(new[] { "valida", "elabora", "verifica" }, buono.Passi);
        }

        [Fact]
        public void SelezioneCampi_EsportaJsonDiOgniFile()
        {
            string cartella = CartellaTemp();
            CTracciatoCsvProva.Crea(("Mario", 1m, ["A"]), ("Anna", 3m, ["C"])).SalvaFile("f1", cartella);
            CTracciatoCsvProva.Crea(("Luigi", 2m, ["B"])).SalvaFile("f2", cartella);

            // Reads each file with the given tracciato and returns one JSON string per file in the
            // same order, keeping only the selected Nome field of CRecordCsv.
            var json = new CEsportaSelezioneCampi().EsportaJsonFiles(new CTracciatoCsvProva(),
                [Path.Combine(cartella, "f1.csv"), Path.Combine(cartella, "f2.csv")],
                [new CCampoSelezionabile(typeof(CRecordCsv), typeof(CCampoStringa), "Nome")]);

            // Anna is the second record of f1 and must appear exactly once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(json[0], "\"Valore\": \"Anna\""));   // ogni record una volta sola
            Assert.Contains("Mario", json[0]);
            Assert.DoesNotContain("Luigi", json[0]);
            Assert.Contains("Luigi", json[1]);
            Assert.DoesNotContain("Mario", json[1]);
            // Fields that were not selected, the Importo field and the Cod of the groups, must not
            // appear in any output.
            Assert.All(json, x => Assert.DoesNotContain("\"Importo\"", x));
            Assert.All(json, x => Assert.DoesNotContain("\"Cod\"", x));
        }
    }
}
