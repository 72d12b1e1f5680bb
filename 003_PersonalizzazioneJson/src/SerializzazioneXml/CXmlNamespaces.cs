/*
 * Maps element names to XML namespaces: AggiungiNamespace fills the map, and TryGetValue looks
 * names up exactly, case-sensitively, with the default string comparer.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PersonalizzazioneJson.SerializzazioneXml
{
    /// <summary>
    /// Classe dedicata all'assegnazione dei namespaces personalizzati
    /// </summary>
    public sealed class CXmlNamespaces
    {
        private Dictionary<string, XNamespace> Namespaces { get; set; } = new();

        public bool TryGetValue(string pElementName, out XNamespace pValue)
        {
            return Namespaces.TryGetValue(pElementName, out pValue);
        }

        public void AggiungiNamespace(string pElementName, string pNamespace)
        {
            // Writing through the indexer replaces any earlier namespace for the same name rather
            // than throwing.
            Namespaces[pElementName] = pNamespace;
        }

        public Dictionary<string, XNamespace> GetNamespaces() => Namespaces;
    }
}
