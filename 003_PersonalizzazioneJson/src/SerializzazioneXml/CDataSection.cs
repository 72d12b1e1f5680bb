/*
 * Wraps an XmlCDataSection so strings convert implicitly to and from a CDATA node; null maps to
 * null both ways, and ToString gives empty text when no node is held.
 */
using System.Xml;

namespace PersonalizzazioneJson.SerializzazioneXml
{
    public class CDataSection
    {
        public XmlCDataSection CData { get; }

        public CDataSection() { }

        public CDataSection(XmlCDataSection pCdata)
        {
            CData = pCdata;
        }

        public static implicit operator CDataSection(string pStringa)
        {
            if (pStringa == null)
                return null;
            // The document serves only to create the node, which is never appended to it.
            var doc = new XmlDocument();
            return new CDataSection(doc.CreateCDataSection(pStringa));
        }

        public static implicit operator string(CDataSection pCdata) =>
            pCdata?.CData?.Value;

        public override string ToString() => CData?.Value ?? string.Empty;
    }
}
