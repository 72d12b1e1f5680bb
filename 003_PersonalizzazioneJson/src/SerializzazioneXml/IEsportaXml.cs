using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PersonalizzazioneJson.SerializzazioneXml
{
    /// <summary>
    /// Interfaccia ereditabile per la generazione della stringa dell xml in base alla classe.
    /// </summary>
    public interface IEsportaXml
    {
        /// <summary>
        /// Proprietario di tutti i namespae dell'xml
        /// </summary>
        CXmlNamespaces Namespaces { get; set; }

        /// <summary>
        /// Genera l'Xml
        /// </summary>
        /// <param name="pElementName">Nome dell'elemento radice, se personalizzato</param>
        public string GeneraXmlString(object pObject, string? pElementName = null, bool pIndent = true, bool pOmettiDichiarazioneXml = false, Encoding? pEncoding = null)
        {
            // Checks that pObject implements IEsportaXml, otherwise throws ArgumentException.
            XElement root = GeneraXml(pObject, pElementName);
            using MemoryStream ms = new MemoryStream();
            using XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings()
            {
                Indent = pIndent,
                Encoding = pEncoding ?? new UTF8Encoding(false),
                OmitXmlDeclaration = pOmettiDichiarazioneXml,
            });
            root.WriteTo(writer);
            writer.Flush();
            writer.Close();
            // I byte sono letti con la codifica di scrittura, senza l'eventuale BOM, così la
            // stringa si può rileggere.
            ms.Position = 0;
            return new StreamReader(ms, pEncoding ?? Encoding.UTF8).ReadToEnd();
        }

        /// <summary>
        /// Restituisce l'XElement in base all'oggetto <br></br>
        /// Le xml possono avere proprietà definite con l'attributo XmlAttribute e XmlElementAttribute per il nome
        /// </summary>
        public XElement GeneraXml(object pObject, string pElementName)
        {
            if (pObject is not IEsportaXml)
                throw new ArgumentException("Il metodo GeneraXml può essere utilizzato solo con classi che implementino l'Interfaccia IEsportaXml");

            // Senza nome personalizzato la radice prende il nome della classe.
            return GeneraXmlRicorsivo(pObject, pElementName ?? pObject.GetType().Name);
        }

        #region Private

        private XElement CreaXElement(string pElementName, object? pElementValue, XElement? pParent = null)
        {
            XElement xml;

            // A registered name wins over the parent's namespace.
            if (Namespaces.TryGetValue(pElementName, out XNamespace ns))
            {
                // Crea l'elemento con il Namespace predefinito se la chiave coincide con il nome proprietà.                
                xml = new XElement(ns + pElementName, pElementValue);
            }
            else
            {
                // Namespace del genitore, per gestire se e quale sia personalizzato.
                if (pParent != null && pParent.Name.Namespace != XNamespace.None)
                    xml = new XElement(pParent?.Name.Namespace + pElementName, pElementValue);
                else
                    xml = new XElement(XNamespace.None + pElementName, pElementValue);
            }

            return xml;
        }

        private XElement? GeneraXmlRicorsivo(object? pObject, string pElementName, XElement? pParent = null)
        {
            // Null values become empty elements here; null properties are skipped before reaching
            // this call.
            if (pObject == null)
                return CreaXElement(pElementName, pObject, pParent);

            Type type = pObject.GetType();

            // Controlla se è un tipo primitivo o 'DateTime' o string
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid))
                return CreaXElement(pElementName, pObject, pParent);

            // DateOnly is written in ISO form, independent of culture.
            if (type == typeof(DateOnly))
                return CreaXElement(pElementName, ((DateOnly)pObject).ToString("yyyy-MM-dd"), pParent);

            if (type == typeof(CDataSection))
                return CreaXElement(pElementName, new XCData(pObject.ToString()), pParent);

            // Checked after string, so strings are never treated as character lists.
            if (pObject is IEnumerable lista)
            {
                XElement xmlValue = CreaXElement(pElementName, null, pParent);

                foreach (var item in lista)
                {
                    // Il nome dell'elemento è quello del tipo, o "Item" se l'elemento è null
                    string itemName = item?.GetType().Name ?? "Item";
                    XElement? xChild = GeneraXmlRicorsivo(item, itemName, xmlValue);
                    if (xChild != null)
                        xmlValue.Add(xChild);
                }

                return xmlValue;
            }

            // Elements take the namespace of the parent when their name is not registered.
            XElement xElemento = CreaXElement(pElementName, null, pParent);

            // Itera attraverso le proprietà e i campi
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Salta le proprietà ignorate
                if (property.GetCustomAttribute<XmlIgnoreAttribute>() != null)
                    continue;

                var value = property.GetValue(pObject);

                // Salta le proprietà senza valore
                if (value == null)
                    continue;

                // Gli attributi usano il nome impostato in XmlAttribute, o in mancanza quello della proprietà.
                if (property.GetCustomAttribute<XmlAttributeAttribute>() is XmlAttributeAttribute xmlAttribute)
                {
                    xElemento.SetAttributeValue(string.IsNullOrEmpty(xmlAttribute.AttributeName) ? property.Name : xmlAttribute.AttributeName, value);
                }
                else if (property.GetCustomAttribute<XmlTextAttribute>() != null)
                {
                    // XmlText replaces the element content; later properties may still add
                    // children.
                    xElemento.SetValue(value);
                }
                else
                {
                    var xmlElement = (XmlElementAttribute?)property.GetCustomAttribute(typeof(XmlElementAttribute));
                    // XmlElement senza nome ha ElementName vuoto: vale allora il nome di ripiego.
                    string? nomeElemento = string.IsNullOrEmpty(xmlElement?.ElementName) ? null : xmlElement.ElementName;

                    if (value is IEnumerable listaEnum
                        && value is not string
                        && property.GetCustomAttribute<CXmlHideEnumerable>() is not null)
                    {
                        foreach (var item in listaEnum)
                        {
                            // Items are added straight to the parent element, without the wrapper
                            // element.
                            XElement? xmlSingle = GeneraXmlRicorsivo(item, nomeElemento ?? item?.GetType().Name ?? "Item", xElemento);
                            if (xmlSingle != null)
                                xElemento.Add(xmlSingle);
                        }
                        continue;
                    }

                    // Enumerable properties without CXmlHideEnumerable keep a wrapper named after
                    // XmlElement or the property.
                    XElement? xValue = GeneraXmlRicorsivo(value, nomeElemento ?? property.Name, xElemento);
                    if (xValue != null)
                        xElemento.Add(xValue);
                }
            }

            return xElemento;
        }
        #endregion
    }
}
