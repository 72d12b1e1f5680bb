/*
 * Tests for the JSON export options of CJSonOpzioni: date and boolean formatters per property or
 * per type, hidden properties, null replacement text, and instances that report themselves as not
 * serializable. They also test IXmlImportExport and IEsportaXml round trips, IsDefaultInstance and
 * string helpers. The test classes in the region give each case its shape. Most tests build fresh
 * options, but CNotaJson writes its hiding rule into the shared
 * Globale.Istanza.JSonOpzioniDefault, which a fresh CJSonOpzioni then applies.
 */
using System.Text.Json;
using System.Xml.Linq;
using System.Xml.Serialization;
using Common.Estensioni;
using PersonalizzazioneJson;
using PersonalizzazioneJson.Common;
using PersonalizzazioneJson.XmlProcessing;
using Tests.Tracciati;
using Xunit;

namespace Tests.Json
{
    #region Classi di prova
    public class CAnimale { public string Verso { get; set; } }

    public class CCane : CAnimale { public int Zampe { get; set; } }

    /// <summary>
    /// Ospite is declared as CAnimale. The test stores a CCane there and expects Zampe in the
    /// output, so the runtime type is exported.
    /// </summary>
    public class CCuccia { public CAnimale Ospite { get; set; } }

    public class CPersonaJson : CBase
    {
        public string Nome { get; set; }
        public string Segreto { get; set; }
        public bool Attivo { get; set; }
        public DateOnly Nascita { get; set; }
        public CCuccia Cuccia { get; set; }
    }

    public class CContoJson : CBase
    {
        public string Intestatario { get; set; }
        public decimal Saldo { get; set; }
    }

    public class CEventoJson : CBase
    {
        public DateOnly Inizio { get; set; }
        public DateOnly Fine { get; set; }
    }

    public class CNotaJson : CBase
    {
        public string Testo { get; set; }
        public string Riservata { get; set; }

        /// <summary>
        /// This registers the hiding on the global default options, not on the instance passed to
        /// EsportaJson.
        /// </summary>
        public override void DefinisciEsportazioneJson() => Globale.Istanza.JSonOpzioniDefault.NascondiProprietà<CNotaJson, string>("Riservata");
    }

    public class CDocumentoXml : IXmlImportExport
    {
        [XmlIgnore]
        public CXmlMetadata XmlAttributes { get; set; } = new();
        [XmlAttribute]
        public int Id { get; set; }
        public List<CFiglio> Figli { get; set; } = new();
        public List<string> Etichette { get; set; } = new();
        public EColore Colore { get; set; }
        public int? Quantità { get; set; }
        /// <summary>
        /// Nota is set from a string and cast back to one in the test, and is written as a CDATA
        /// section.
        /// </summary>
        public CDataSection Nota { get; set; }
    }
    public class CVoceJson : CBase
    {
        public string Testo { get; set; }
        /// <summary>
        /// Esclusa is a field, not a property. Serializzabile turns it into the per-instance export
        /// decision.
        /// </summary>
        public bool Esclusa;

        public override bool Serializzabile(CJSonOpzioniDefault pOpzioni) => !Esclusa;
    }

    public class CElencoJson : CBase { public List<CVoceJson> Voci { get; set; } }

    public class CScadenzaJson : CBase
    {
        public DateOnly? Scadenza { get; set; }
        public bool? Pagato { get; set; }
        /// <summary>
        /// The interface-typed list is what IsDefaultInstance is checked against below.
        /// </summary>
        public IList<string> Etichette { get; set; }
        public List<int> Numeri { get; set; }
    }
    #endregion

    public class TestJson
    {
        [Fact]
        public void EsportaJson_FormattaNascondeEPolimorfismo()
        {
            var opzioni = new CJSonOpzioni();
            // "dd/MM/yyyy" turns 5 March 2024 into "05/03/2024". "Sì|No" gives the first text for
            // true and the second for false.
            opzioni.AggiungiFormattatoreProprietà<CPersonaJson, DateOnly>("dd/MM/yyyy", "Nascita");
            opzioni.AggiungiFormattatoreProprietà<CPersonaJson, bool>("Sì|No", "Attivo");
            opzioni.NascondiProprietà<CPersonaJson, string>("Segreto");

            string json = opzioni.EsportaJson(new CPersonaJson
            {
                Nome = "Anna", Segreto = "x", Attivo = true, Nascita = new DateOnly(2024, 3, 5),
                Cuccia = new CCuccia { Ospite = new CCane { Verso = "bau", Zampe = 4 } },
            });
            var radice = JsonDocument.Parse(json).RootElement;
            Assert.Equal("05/03/2024", radice.GetProperty("Nascita").GetString());
            Assert.Equal("Sì", radice.GetProperty("Attivo").GetString());
            // A hidden property is left out entirely rather than written as null.
            Assert.False(radice.TryGetProperty("Segreto", out _));
            Assert.Equal(4, radice.GetProperty("Cuccia").GetProperty("Ospite").GetProperty("Zampe").GetInt32());
        }

        [Fact]
        public void NascondiProprietà_DecimaleNonEsportato()
        {
            var opzioni = new CJSonOpzioni();
            opzioni.NascondiProprietà<CContoJson, decimal>("Saldo");
            var radice = JsonDocument.Parse(opzioni.EsportaJson(new CContoJson { Intestatario = "Anna", Saldo = 10.5m })).RootElement;
            Assert.False(radice.TryGetProperty("Saldo", out _));
        }

        [Fact]
        public void AggiungiFormattatoreProprietà_SenzaNomeValePerOgniProprietàDelTipo()
        {
            var opzioni = new CJSonOpzioni();
            // Without a property name the format applies to every DateOnly property of the type,
            // here both Inizio and Fine.
            opzioni.AggiungiFormattatoreProprietà<CEventoJson, DateOnly>("dd/MM/yyyy");
            var radice = JsonDocument.Parse(opzioni.EsportaJson(new CEventoJson { Inizio = new DateOnly(2024, 3, 5), Fine = new DateOnly(2024, 3, 6) })).RootElement;
            Assert.Equal(("05/03/2024", "06/03/2024"), (radice.GetProperty("Inizio").GetString(), radice.GetProperty("Fine").GetString()));
        }

        [Fact]
        public void DefinisciEsportazioneJson_ApplicataAlleOpzioniDefault()
        {
            // Nothing is registered here, so the hiding of Riservata can only come from
            // CNotaJson.DefinisciEsportazioneJson.
            var radice = JsonDocument.Parse(new CJSonOpzioni().EsportaJson(new CNotaJson { Testo = "a", Riservata = "b" })).RootElement;
            Assert.Equal("a", radice.GetProperty("Testo").GetString());
            Assert.False(radice.TryGetProperty("Riservata", out _));
        }

        [Fact]
        public void XmlImportExport_RileggeListeEnumNullableECData()
        {
            var doc = new CDocumentoXml { Id = 7, Colore = EColore.Verde, Quantità = 3, Nota = "a < b" };
            doc.Figli.AddRange([new CFiglio { Nome = "uno" }, new CFiglio { Nome = "due" }]);
            doc.Etichette.AddRange(["t1", "t2"]);
            // "a < b" must go into a CDATA section so the "<" survives as text.
            string xml = ((IXmlImportExport)doc).GeneraXml(doc, "Documento");
            Assert.Contains("<![CDATA[a < b]]>", xml);

            var letto = new CDocumentoXml();
            ((IXmlImportExport)new CDocumentoXml()).PopolaDaXml(letto, xml); // il target, non il chiamante
            Assert.Equal((7, EColore.Verde, (int?)3, "a < b"), (letto.Id, letto.Colore, letto.Quantità, (string)letto.Nota));
            Assert.Equal(new[] { "uno", "due" }, letto.Figli.Select(x => x.Nome));
            Assert.Equal(new[] { "t1", "t2" }, letto.Etichette);
        }

        [Fact]
        public void EsportaXml_GeneraXmlLeggibile()
        {
            var t = new CTracciatoXmlProva { Titolo = "Prova", Colore = EColore.Verde };
            t.Righe.Add(new CFiglio { Nome = "uno" });

            // Enums are written by name, and list items become elements named after their class,
            // here CFiglio under Righe.
            var radice = XElement.Parse(((PersonalizzazioneJson.SerializzazioneXml.IEsportaXml)t).GeneraXmlString(t, "Tracciato"));
            Assert.Equal("Verde", radice.Element("Colore").Value);
            Assert.Equal("uno", radice.Element("Righe").Element("CFiglio").Element("Nome").Value);
        }

        [Fact]
        public void EsportaJson_VoceNonSerializzabileScrittaComeNull()
        {
            var voce = new CVoceJson { Testo = "b", Esclusa = true };
            var elenco = new CElencoJson { Voci = [new CVoceJson { Testo = "a" }, voce] };
            var opzioni = new CJSonOpzioni();
            // The excluded item keeps its position in the array and is written as null. Once the
            // flag is cleared, the same options export it normally.
            Assert.Equal(JsonValueKind.Null, JsonDocument.Parse(opzioni.EsportaJson(elenco)).RootElement.GetProperty("Voci")[1].ValueKind);
            voce.Esclusa = false;
            Assert.Equal("b", JsonDocument.Parse(opzioni.EsportaJson(elenco)).RootElement.GetProperty("Voci")[1].GetProperty("Testo").GetString());
        }

        [Fact]
        public void EsportaJson_NullableInterfacceEListeDiValori()
        {
            var opzioni = new CJSonOpzioni();
            opzioni.NascondiProprietà<CScadenzaJson, List<int>>("Numeri");
            // SostituzioneNull is the text written when the nullable value is null: Scadenza and
            // Pagato are unset, so they come out as "-" and "n.d.".
            opzioni.AggiungiFormattatoreProprietà<CScadenzaJson, DateOnly>("dd/MM/yyyy", "Scadenza").SostituzioneNull = "-";
            opzioni.AggiungiFormattatoreProprietà<CScadenzaJson, bool>("Sì|No", "Pagato").SostituzioneNull = "n.d.";

            var radice = JsonDocument.Parse(opzioni.EsportaJson(new CScadenzaJson { Etichette = ["a"], Numeri = [1] })).RootElement;
            Assert.Equal(("-", "n.d.", "a"), (radice.GetProperty("Scadenza").GetString(), radice.GetProperty("Pagato").GetString(), radice.GetProperty("Etichette")[0].GetString()));
            Assert.False(radice.TryGetProperty("Numeri", out _));
        }

        [Fact]
        public void GetFormattatoreProprietà_SenzaCreareRestituisceNull()
        {
            // With the create flag false, both the options and a registration with an empty
            // formatter list return null instead of adding a formatter.
            Assert.Null(new CJSonOpzioni().GetFormattatoreProprietà<CContoJson, decimal>("Saldo", false));
            IJSonFormattazione registrazione = new CRegistrazioneOpzioniJson { FormattatoriJson = new() };
            Assert.Null(registrazione.GetFormattatoreProprietà<CContoJson, decimal>("Saldo", false));
        }

        [Fact]
        public void IsDefaultInstance_ProprietàInterfaccia()
        {
            // A fresh instance counts as default. Filling the IList<string> property is enough to
            // make it non-default.
            Assert.True(CEstensioniType.IsDefaultInstance(new CScadenzaJson()));
            Assert.False(CEstensioniType.IsDefaultInstance(new CScadenzaJson { Etichette = ["a"] }));
        }

        [Fact]
        public void Stringhe_Helper()
        {
            // Whole units are spelled out and the cents follow a slash as two digits: 1234.5 gives
            // "/50" and 5.100 gives "/10". Riempi pads on the left when the flag is true, turning
            // "42" into "00042". Tronca keeps 3 characters so the result plus ".." is 5 long.
            // Concatena joins with ", " and ignores an empty string.
            Assert.Equal("DICIASSETTE", CStringExtension.ImportoToLettere(17));
            Assert.Equal("MILLE DUECENTO TRENTAQUATTRO/50", CStringExtension.ImportoToLettere(1234.5m));
            Assert.Equal("CINQUE/10", CStringExtension.ImportoToLettere(5.100m));
            Assert.Equal("00042", "42".Riempi('0', 5, true));
            Assert.Equal("abc..", "abcdefgh".Tronca(5, ".."));
            Assert.Equal("a, b", "a".Concatena("b").Concatena(""));
            Assert.True("0123".ContieneSoloNumeri());
            Assert.False("12a".ContieneSoloNumeri());
        }
    }
}
