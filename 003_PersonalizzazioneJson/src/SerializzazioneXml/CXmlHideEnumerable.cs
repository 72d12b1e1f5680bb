using System;

namespace PersonalizzazioneJson.SerializzazioneXml
{
    /// <summary>
    /// Attributo che esclude il tag contenitore di una proprietà enumerabile:
    /// gli elementi della lista vengono scritti direttamente nell'elemento genitore.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class CXmlHideEnumerable : Attribute
    {
        /// <summary>
        /// Applies only to enumerable non-string properties; each item is named by XmlElement, its
        /// type name, or "Item".
        /// </summary>
        public CXmlHideEnumerable() { }
    }
}
