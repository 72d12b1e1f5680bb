/*
 * Trace stored as XML. Leggi and Scrivi delegate to the IXmlImportExport helpers, and the root is
 * named after the type by default. LeggiXml fills an object's public properties by reflection from
 * child elements with the same names. It converts scalar values and recurses into lists and
 * sub-objects.
 */
using PersonalizzazioneJson.SerializzazioneXml;
using PersonalizzazioneJson.XmlProcessing;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

namespace StruttureTracciati.Struttura
{
    /// <summary>
    /// Un file di tracciato di tipo XML.
    /// </summary>    
    public abstract class CTracciatoXml : CTracciato, IXmlImportExport, IEsportaXml
    {
        /// <summary>
        /// Metadata and namespaces are marked XmlIgnore, so both the XML serializer and LeggiXml
        /// skip them.
        /// </summary>
        [XmlIgnore]
        public CXmlMetadata XmlAttributes { get; set; } = new();

        [XmlIgnore]
        public CXmlNamespaces Namespaces { get; set; } = new CXmlNamespaces();

        /// <summary>
        /// Estensione del file XML
        /// </summary>
        [XmlIgnore]
        public override string EstensioneFile { get => "xml"; }
        [XmlIgnore]
        public virtual String RootName { get => GetType().Name; }
        public override void Leggi(string pTestoTracciato)
        {
            ((IXmlImportExport)this).PopolaDaXml(this, pTestoTracciato);
        }

        public override String Scrivi()
        {
            // RootName falls back to the type name if an override returns null.
            return ((IXmlImportExport)this).GeneraXml(this, RootName??GetType().Name, true, false);
        }

        public override void Stampa()
        {
        }

        protected void LeggiXml(object target, System.Xml.Linq.XElement xElement)
        {
            var type = target.GetType();
            foreach (var prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Salta le proprietà con attributo XmlIgnore
                if (prop.GetCustomAttribute(typeof(XmlIgnoreAttribute)) != null)
                    continue;

                // An element is looked up first in the parent's default namespace, then with no
                // namespace; a property with no element keeps its current value.
                var ns = xElement.GetDefaultNamespace();
                var elemento = xElement.Element(ns + prop.Name);
                if (elemento == null)
                {
                    elemento = xElement.Element(prop.Name);
                    if (elemento == null)
                        continue;
                }

                // Le proprietà nullable si leggono come il loro tipo sottostante.
                var tipo = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;

                // The string test comes before the collection test because string is itself
                // IEnumerable.
                if (prop.PropertyType == typeof(string))
                    prop.SetValue(target, (string)elemento);
                else if (tipo.IsPrimitive || tipo == typeof(decimal))
                {
                    // I numeri si leggono senza cultura, con il punto decimale con cui l'XML li
                    // scrive; un testo non numerico solleva un'eccezione invece di essere saltato.
                    var convertedValue = Convert.ChangeType((string)elemento, tipo, CultureInfo.InvariantCulture);
                    prop.SetValue(target, convertedValue);
                }
                else if (tipo.IsEnum)
                    prop.SetValue(target, Enum.Parse(tipo, (string)elemento));
                else if (tipo == typeof(DateTime))
                {
                    // Dates are parsed with the current culture, and text that does not parse
                    // leaves the property unchanged.
                    if (DateTime.TryParse((string)elemento, out var dtValue))
                        prop.SetValue(target, dtValue);
                }
                else if (tipo == typeof(DateOnly))
                {
                    if (DateOnly.TryParse((string)elemento, out var dtoValue))
                        prop.SetValue(target, dtoValue);
                }
                else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType) && prop.PropertyType != typeof(string))
                {
                    // Lista di oggetti
                    var itemType = prop.PropertyType.IsArray
                        ? prop.PropertyType.GetElementType()
                        : prop.PropertyType.GetGenericArguments().FirstOrDefault();
                    if (itemType == null)
                        continue;
                    var listType = typeof(List<>).MakeGenericType(itemType);
                    var list = (System.Collections.IList)Activator.CreateInstance(listType);

                    // Every child element becomes one item, whatever its name, through a recursive
                    // LeggiXml on a new instance, so item types need a parameterless constructor.
                    foreach (var itemEl in elemento.Elements())
                    {
                        var itemObj = Activator.CreateInstance(itemType);
                        this.LeggiXml(itemObj, itemEl);
                        list.Add(itemObj);
                    }

                    // Arrays get a copy of the list; other collection properties receive the
                    // List<T> itself, so their type must accept one.
                    if (prop.PropertyType.IsArray)
                    {
                        var array = Array.CreateInstance(itemType, list.Count);
                        list.CopyTo(array, 0);
                        prop.SetValue(target, array);
                    }
                    else
                        prop.SetValue(target, list);
                }
                else
                {
                    // Sotto-oggetto
                    var childObj = Activator.CreateInstance(prop.PropertyType);
                    // Any other type is treated as a nested object, created with its parameterless
                    // constructor and filled recursively.
                    this.LeggiXml(childObj, elemento);
                    prop.SetValue(target, childObj);
                }
            }
        }
    }
}
