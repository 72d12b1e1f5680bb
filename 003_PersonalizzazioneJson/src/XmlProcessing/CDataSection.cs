/*
 * Wraps an XmlCDataSection so strings convert implicitly in both directions, with null mapping to
 * null either way.
 */
using System.Xml;

namespace PersonalizzazioneJson.XmlProcessing;

public class CDataSection
{
    public XmlCDataSection CData { get; }

    public CDataSection()
    {
    }

    public CDataSection(XmlCDataSection pCdata)
    {
        CData = pCdata;
    }

    public static implicit operator CDataSection(string pStringa)
    {
        // Each conversion builds a throwaway XmlDocument just to create the CDATA node.
        return pStringa == null ? null : new CDataSection(new XmlDocument().CreateCDataSection(pStringa));
    }

    public static implicit operator string(CDataSection pCdata) => pCdata?.CData?.Value;

    /// <summary>
    /// Unlike the implicit string conversion, this gives an empty string when no CDATA is held.
    /// </summary>
    public override string ToString() => CData?.Value ?? string.Empty;
}
