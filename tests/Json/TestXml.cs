/*
 * Tests the two XML APIs, IXmlImportExport and IEsportaXml. Without an explicit name, both use the
 * class name as the root element. Other checks cover element renames, a namespace forced on the
 * root, empty nullable elements, attributes, Guid values and the XML declaration under different
 * encodings.
 */
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using PersonalizzazioneJson.XmlProcessing;
using Xunit;
using EsportaXml = PersonalizzazioneJson.SerializzazioneXml;

namespace Tests.Json
{
    #region Classi di prova
    public class CSchedaXml : IXmlImportExport
    {
        [XmlIgnore]
        public CXmlMetadata XmlAttributes { get; set; } = new();
        [XmlElement]
        public string Titolo { get; set; }
        [XmlElement("Codice")]
        public string Cod { get; set; }
        public DateTime? Scadenza { get; set; }
        public Guid Chiave { get; set; }
    }

    public class CSchedaEsportaXml : EsportaXml.IEsportaXml
    {
        [XmlIgnore]
        public EsportaXml.CXmlNamespaces Namespaces { get; set; } = new();
        [XmlAttribute("num")]
        public int Numero { get; set; }
        [XmlElement]
        public string Titolo { get; set; }
        public Guid Chiave { get; set; }
    }
    #endregion

    public class TestXml
    {
        [Fact]
        public void XmlImportExport_RadiceDiDefaultNomiElementoNamespaceForzatoENullable()
        {
            var s = new CSchedaXml { Titolo = "T", Cod = "C1", Chiave = Guid.NewGuid() };
            // The namespace is forced on the root element, and the root takes the class name
            // because GeneraXml gets no name.
            s.XmlAttributes.AggiungiNamespace("CSchedaXml", "urn:prova", true);
            string xml = ((IXmlImportExport)s).GeneraXml(s);
            Assert.Equal(XName.Get("CSchedaXml", "urn:prova"), XElement.Parse(xml).Name);

            var letto = new CSchedaXml();
            ((IXmlImportExport)letto).PopolaDaXml(letto, xml);
            // Cod is written and read back under the element name "Codice".
            Assert.Equal(("T", "C1", s.Chiave), (letto.Titolo, letto.Cod, letto.Chiave));

            ((IXmlImportExport)letto).PopolaDaXml(letto, "<CSchedaXml><Titolo>U</Titolo><Scadenza /></CSchedaXml>");
            Assert.Equal("U", letto.Titolo);
        }

        [Fact]
        public void EsportaXml_RadiceDiDefaultAttributoGuidECodifica()
        {
            var s = new CSchedaEsportaXml { Numero = 5, Titolo = "T", Chiave = Guid.NewGuid() };
            var esporta = (EsportaXml.IEsportaXml)s;
            var radice = XElement.Parse(esporta.GeneraXmlString(s));
            Assert.Equal(("CSchedaEsportaXml", "5", "T", s.Chiave.ToString()),
                (radice.Name.LocalName, (string)radice.Attribute("num"), (string)radice.Element("Titolo"), (string)radice.Element("Chiave")));
            // Output in both UTF-8 and UTF-16 must start with the XML declaration.
            Assert.All(new[] { Encoding.UTF8, Encoding.Unicode }, e => Assert.StartsWith("<?xml", esporta.GeneraXmlString(s, "S", pEncoding: e), StringComparison.Ordinal));
        }
    }
}
