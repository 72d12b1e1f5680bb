using PersonalizzazioneJson.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PersonalizzazioneJson.XmlProcessing;

/// <summary>
/// Per-element-name settings for export. The namespace entry is either an XNamespace applied to the
/// element name or an xmlns attribute added to the element.
/// </summary>
public sealed class CXmlMetadata
{
    private Dictionary<string, object> Namespaces { get; set; } = [];

    private Dictionary<string, List<XAttribute>> Attributes { get; set; } = [];

    public bool TryGetNamespace(string pElement, out object pValue) => Namespaces.TryGetValue(pElement, out pValue);

    public bool TryGetAttributes(string pElement, out List<XAttribute> attrs) => Attributes.TryGetValue(pElement, out attrs);

    /// <summary>
    /// Con pForzaNamespace l'elemento prende il namespace e porta anche la dichiarazione xmlns
    /// esplicita, ripetuta anche dove sarebbe ereditata.
    /// </summary>
    public void AggiungiNamespace(string pElementName, string pNamespace, bool pForzaNamespace = false)
    {
        var namespaceObj = (XNamespace)pNamespace;
        if (!pForzaNamespace)
            Namespaces[pElementName] = namespaceObj;
        else
            Namespaces[pElementName] = new XAttribute("xmlns", pNamespace);
    }

    public void AggiungiNamespaceConPrefisso(string pElementName, string pNamespace, string pPrefisso)
    {
        Namespaces[pElementName] = new XAttribute(XNamespace.Xmlns + pPrefisso, pNamespace);
    }

    public void AggiungiAttributoXsi(string pElementName, string pValoreAttributo)
    {
        if (!Attributes.ContainsKey(pElementName))
            Attributes[pElementName] = [];
        // This adds an xmlns:xsi declaration whose value is pValoreAttributo.
        Attributes[pElementName].Add(new XAttribute(XNamespace.Xmlns + "xsi", pValoreAttributo));
    }

    public void AggiungiAttributoSchemaLocation(string pElementName, string pValoreAttributo)
    {
        if (!Attributes.ContainsKey(pElementName))
            Attributes[pElementName] = [];
        Attributes[pElementName].Add(new XAttribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "schemaLocation", pValoreAttributo));
    }

    public Dictionary<string, object> GetNamespaces() => Namespaces;

    public Dictionary<string, List<XAttribute>> GetAttributes() => Attributes;
}

public interface IXmlImportExport
{
    CXmlMetadata XmlAttributes { get; set; }

    // Metodo per Serializzazione Xml
    public string GeneraXml(object pObject,
                            string? pElementName = null,
                            bool pIndent = true,
                            bool pOmettiDichiarazioneXml = false,
                            Encoding? pEncoding = null,
                            bool pUseBOM = false)
    {
        if (pObject is not IXmlImportExport)
            throw new ArgumentException("La serializzazione Xml può essere utilizzata solo con classi che implementano l'Interfaccia IXmlImportExport");

        // When no encoding is given, UTF-8 is used, and the BOM is included only when pUseBOM is
        // true.
        var encoding = pEncoding ?? new UTF8Encoding(pUseBOM);

        // Senza nome personalizzato la radice prende il nome della classe.
        var xmlElement = GeneraXmlRicorsivo(pObject, pElementName ?? pObject.GetType().Name);

        using var stream = new MemoryStream();
        using (var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings
               {
                   Indent = pIndent,
                   OmitXmlDeclaration = pOmettiDichiarazioneXml,
                   Encoding = encoding
               }))
        {
            xmlElement.WriteTo(writer);
        }

        // The string is decoded from the written bytes, so the declaration reflects the writer's
        // encoding.
        return encoding.GetString(stream.ToArray());
    }

    /// <summary>
    /// Crea un element di tipo XElement a partire da un oggetto (key/value)
    /// </summary>
    /// <param name="pElementName">Nome dell'elemento</param>
    /// <param name="pElementValue">Valore dell'elemento</param>
    /// <param name="pParent">Elemento padre</param>
    /// <returns></returns>
    private XElement CreaXElement(string pElementName, object pElementValue, XElement? pParent = null)
    {
        XElement elemento;

        XName elementNS;

        // Elements with no own namespace inherit the parent's namespace, so the children of a
        // namespaced root stay in that namespace. Un xmlns forzato mette l'elemento nel suo
        // namespace, altrimenti la dichiarazione contrasterebbe con il nome senza namespace.
        if (XmlAttributes.TryGetNamespace(pElementName, out var namespaceXml) && namespaceXml is XNamespace ns)
            elementNS = ns + pElementName;
        else
        {
            var nsElemento = namespaceXml is XAttribute forzato && forzato.Name == "xmlns" ? XNamespace.Get(forzato.Value) : pParent?.Name.Namespace ?? XNamespace.None;
            elementNS = nsElemento + pElementName;
        }

        // Creazione dell'elemento
        elemento = new XElement(elementNS, pElementValue);

        //Gestione namespace dell'elemento (se presente)
        if (namespaceXml is XAttribute attrNs)
            elemento.Add(attrNs);

        if (XmlAttributes.TryGetAttributes(pElementName, out var attributi))
        {
            foreach (XAttribute attributo in attributi)
            {
                elemento.Add(attributo);
            }
        }

        return elemento;
    }

    /// <summary>
    /// Metodo per la Serializzazione in formato Xml
    /// </summary>
    /// <param name="pObject">Oggetto da serializzare</param>
    /// <param name="pElementName">Nome dell'elemento foglia contenente la root</param>
    /// <param name="pParent">Elemento che fa da contenitore</param>
    /// <returns>Elemento Xml generato</returns>
    private XElement GeneraXmlRicorsivo(object? pObject, string? pElementName, XElement? pParent = null)
    {
        if (pObject == null)
            return CreaXElement(pElementName, pObject, pParent);

        var tipoObj = pObject.GetType();

        // Tipi primitivi e stringhe
        if (tipoObj.IsPrimitive || tipoObj.IsEnum || tipoObj == typeof(string)
                                || tipoObj == typeof(decimal) || tipoObj == typeof(Guid))
        {
            return CreaXElement(pElementName, pObject, pParent);
        }

        if (tipoObj == typeof(DateOnly))
            return CreaXElement(pElementName, ((DateOnly)pObject).ToString("yyyy-MM-dd"), pParent);

        if (tipoObj == typeof(DateTime))
            return CreaXElement(pElementName, ((DateTime)pObject).ToString("yyyy-MM-ddTHH:mm:ss"), pParent);

        if (tipoObj == typeof(DateTimeOffset))
            return CreaXElement(pElementName, ((DateTimeOffset)pObject).ToString("yyyy-MM-ddTHH:mm:ssK"), pParent);

        if (tipoObj == typeof(CDataSection))
            return CreaXElement(pElementName, new XCData(pObject.ToString()), pParent);

        if (pObject is IEnumerable enumerable)
        {
            var elemGenerico = CreaXElement(pElementName, null, pParent);

            foreach (var item in enumerable)
            {
                // Il nome dell'elemento sarà il tipo dell'elemento della lista
                var itemElementName = item?.GetType().Name ?? "Item";
                var itemElement = GeneraXmlRicorsivo(item, itemElementName, elemGenerico);
                if (itemElement != null)
                    elemGenerico.Add(itemElement);
            }

            return elemGenerico;
        }
        else
        {
            var elemGenerico = CreaXElement(pElementName, null, pParent);

            // This enumerates every instance property, including non-public and inherited ones,
            // and skips null values entirely.
            foreach (var prop in tipoObj.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Salta proprietà marcate con XmlIgnore
                if (prop.GetCustomAttribute(typeof(XmlIgnoreAttribute)) != null) continue;

                var proprietaValore = prop.GetValue(pObject);
                if (proprietaValore == null)
                    continue;

                // Gestione di XmlAttribute e XmlText/CData
                if (prop.GetCustomAttribute(typeof(XmlAttributeAttribute)) is XmlAttributeAttribute attr)
                {
                    string attrName = null;
                    // A non-empty XmlElement name takes precedence over the XmlAttribute name for
                    // attributes; this is mirrored on import.
                    if (prop.GetCustomAttribute(typeof(XmlElementAttribute)) is XmlElementAttribute xmlElementAttr &&
                        !string.IsNullOrEmpty(xmlElementAttr.ElementName))
                        attrName = xmlElementAttr.ElementName;
                    else if (!string.IsNullOrEmpty(attr.AttributeName))
                        attrName = attr.AttributeName;
                    else attrName = prop.Name;

                    elemGenerico.SetAttributeValue(attrName, proprietaValore);
                    continue;
                }
                else if (prop.GetCustomAttribute(typeof(XmlTextAttribute)) != null)
                {
                    elemGenerico.SetValue(proprietaValore);
                    continue;
                }

                var elementAttr = (XmlElementAttribute)prop.GetCustomAttribute(typeof(XmlElementAttribute));
                // XmlElement senza nome ha ElementName vuoto: vale allora il nome di ripiego.
                var nomeElemento = string.IsNullOrEmpty(elementAttr?.ElementName) ? null : elementAttr.ElementName;

                if (proprietaValore is IEnumerable listaTemp && proprietaValore is not string)
                {
                    var hideEnumerableElement = (CXmlHideEnumerable)prop.GetCustomAttribute(typeof(CXmlHideEnumerable));

                    if (hideEnumerableElement != null)
                    {
                        foreach (var item in listaTemp)
                        {
                            // Here items are added directly to the parent. Collections without the
                            // marker fall through and get their own wrapper element.
                            var itemElement = GeneraXmlRicorsivo(item, 
                                                                 nomeElemento ?? item?.GetType().Name ?? "Item", 
                                                                 elemGenerico);
                            if (itemElement != null)
                                elemGenerico.Add(itemElement);
                        }

                        continue;
                    }
                }

                var elementoProperty = GeneraXmlRicorsivo(proprietaValore, nomeElemento ?? prop.Name, elemGenerico);
                if (elementoProperty != null)
                    elemGenerico.Add(elementoProperty);
            }

            return elemGenerico;
        }
    }

    /// <summary>
    /// Conta tutti i nodi che potrebbero fare match con le proprietà della classe concreta
    /// </summary>
    /// <param name="pElement">Elemento visualizzato</param>
    /// <returns>NUmero di nodi mappabili</returns>
    private int ContaNodiMappabili(XElement pElement)
    {
        //Conta gli attributi come nodi totali, ma esclude i definitori di namespace xmlns
        var attributi = pElement.Attributes().Count(a => !a.IsNamespaceDeclaration);

        //Conta i nodi figli
        var figli = pElement.Elements().Count();

        //Aggiunge considerazione se il nodo nn è vuoto e non contiene altri nodi
        if (!string.IsNullOrWhiteSpace(pElement.Value) && !pElement.HasElements)
            figli += 1;

        return attributi + figli;
    }

    #region Deserializzazione

    // Metodo Pubblico che popola l'oggetto partendo dalla stringa Xml
    public void PopolaDaXml(object pTarget, string pTestoXml, double pCoerenzaConXml = 0.75)
    {
        if (pTarget is not IXmlImportExport)
            throw new ArgumentException("La deserializzazione Xml può essere utilizzata solo con classi che implementano l'Interfaccia IXmlImportExport");

        XElement radice;

        // Parse di una stringa Xml in un oggetto XElement
        try
        {
            radice = XElement.Parse(pTestoXml);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException("Il testo fornito non è un XML valido e non può essere parsato.", ex);
        }

        var totaleNodi = 0;
        var nodiMappati = 0;

        // Popola l'oggetto
        PopolaOggettoDaXElement(pTarget, radice, ref totaleNodi, ref nodiMappati);

        // Calcolo della coerenza dei nodi mappabili rispetto a quelli effettivamente mappati
        double rapporto = totaleNodi == 0 ?
                0 : (double)nodiMappati / totaleNodi;

        if (rapporto < pCoerenzaConXml)
            throw new InvalidOperationException($"Coerenza XML insufficiente: {rapporto:P}. Richiesto: {pCoerenzaConXml:P}");
    }

    /// <summary>
    /// Popola l'oggetto partendo da un XmlElement
    /// </summary>
    /// <param name="pTarget">Oggetto di destinazione</param>
    /// <param name="pXmlElement">Elemento Xml</param>
    protected void PopolaOggettoDaXElement(object pTarget, XElement pXmlElement, ref int pNodiMappabili, ref int pNodiMappati)
    {
        // Conteggio dei nodi mappabili 
        pNodiMappabili += ContaNodiMappabili(pXmlElement);

        var tipo = pTarget.GetType();
        var ns = pXmlElement.GetDefaultNamespace();

        foreach (var prop in tipo.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            // Salta proprietà marcate con XmlIgnore
            if (prop.GetCustomAttribute(typeof(XmlIgnoreAttribute)) != null) continue;

            // Le proprietà nullable si leggono come il loro tipo sottostante.
            var targetType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;

            var xmlAttributeAttr = prop.GetCustomAttribute<XmlAttributeAttribute>();
            var xmlTextAttr = prop.GetCustomAttribute<XmlTextAttribute>();
            var xmlElementAttr = prop.GetCustomAttribute<XmlElementAttribute>();

            if (xmlAttributeAttr != null)
            {
                // nome predefinito
                string attrName = null;
                if (xmlElementAttr != null && !string.IsNullOrEmpty(xmlElementAttr.ElementName))
                    attrName = xmlElementAttr.ElementName;
                else if (!string.IsNullOrEmpty(xmlAttributeAttr.AttributeName))
                    attrName = xmlAttributeAttr.AttributeName;
                else attrName = prop.Name;

                //prova a leggere l'attributo senza namespace, e in alternativa usa il namespace di default
                var attr = pXmlElement.Attribute(attrName) ?? pXmlElement.Attribute(ns + attrName);

                if (attr != null)
                {
                    // Incremento del numero di nodi mappati
                    pNodiMappati += 1;

                    var val = ConvertiValore(attr.Value, targetType);
                    if (val != null) prop.SetValue(pTarget, val);
                }
                continue;
            }

            // Se la proprietà è marcata come Testo dell’elemento (XmlTextAttribute),
            // si usa pXmlElement.Value.
            if (xmlTextAttr != null)
            {
                pNodiMappati += 1;

                var val = ConvertiValore(pXmlElement.Value, targetType);
                if (val != null) prop.SetValue(pTarget, val);
                continue;
            }

            if (typeof(IEnumerable).IsAssignableFrom(targetType) && targetType != typeof(string))
            {
                // Tipo del singolo elemento
                Type? itemType = targetType.IsArray
                    ? targetType.GetElementType()
                    : targetType.GetGenericArguments().FirstOrDefault();    //es.: List<Filtro> => Filtro

                if (itemType == null) continue;

                // Se Elementname è stato valorizzato si usa come prefisso per tutti nodi figli
                string itemElementName = (xmlElementAttr != null && !string.IsNullOrEmpty(xmlElementAttr.ElementName))
                    ? xmlElementAttr.ElementName
                    : itemType.Name;

                // Cerca i nodi figli con il nome dell’elemento; senza CXmlHideEnumerable la lista è
                // scritta dentro l'elemento della proprietà, e gli elementi sono i suoi figli
                var wrappers = pXmlElement.Elements()
                                          .Where(e => e.Name.LocalName == prop.Name ||
                                                      e.Name.LocalName == itemElementName)
                                          .SelectMany(e => e.Name.LocalName == prop.Name && prop.GetCustomAttribute<CXmlHideEnumerable>() == null ? e.Elements() : [e])
                                          .ToList();
                if (wrappers.Count == 0)
                    continue;

                // Crea la lista
                IList list;
                var listType = typeof(List<>).MakeGenericType(itemType);
                list = (IList)Activator.CreateInstance(listType);

                foreach (var w in wrappers)
                {
                    // Primitive items are converted from the text. Otherwise a new instance is
                    // created and filled recursively from the child element.
                    var itemInstance = ConvertiValore((string)w, itemType) ?? Activator.CreateInstance(itemType);
                    if (itemInstance != null && !itemType.IsPrimitive && itemInstance.GetType() == itemType)
                        PopolaOggettoDaXElement(itemInstance, w, ref pNodiMappabili, ref pNodiMappati);
                    list.Add(itemInstance);
                    // Each list item also counts as mapped, besides the counts added by its own
                    // recursion.
                    pNodiMappati += 1;      //Incremento del numero di nodi Mappati
                }

                if (targetType.IsArray)
                {
                    var arr = Array.CreateInstance(itemType, list.Count);
                    list.CopyTo(arr, 0);
                    prop.SetValue(pTarget, arr);
                }
                else
                {
                    // An existing List<> is appended to rather than replaced, so items already in
                    // it are kept.
                    var existingList = prop.GetValue(pTarget) as IList;
                    if (existingList != null
                        && existingList.GetType().IsGenericType
                        && existingList.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        foreach (var it in list)
                            existingList.Add(it);
                    }
                    else
                    {
                        //Se l'elemento non è gestibile nella classe astratta valorizza il tipo concreto
                        prop.SetValue(pTarget, list);
                    }
                }

                continue;
            }

            // Se non è né attributo, né testo, né lista, può contenere un sotto-elemento
            // con il nome di XmlElement o della proprietà, oppure un sotto-elemento complesso 
            var nomeElemento = xmlElementAttr != null && !string.IsNullOrEmpty(xmlElementAttr.ElementName) ? xmlElementAttr.ElementName : prop.Name;
            var childElement = pXmlElement.Element(ns + nomeElemento)
                               ?? pXmlElement.Elements()
                                             .FirstOrDefault(e => e.Name.LocalName == nomeElemento);
            if (childElement == null)
                continue;

            // Elements whose value converts to a supported scalar are assigned directly; any other
            // type is treated as a nested object.
            var primitiveVal = ConvertiValore((string)childElement, targetType);
            if (primitiveVal != null)
            {
                prop.SetValue(pTarget, primitiveVal);
                pNodiMappati += 1; //Incremento del numero di nodi Mappati
            }
            else
            {
                // This requires a parameterless constructor on targetType.
                var nestedInstance = Activator.CreateInstance(targetType);
                PopolaOggettoDaXElement(nestedInstance, childElement, ref pNodiMappabili, ref pNodiMappati);
                prop.SetValue(pTarget, nestedInstance);

                pNodiMappati += 1;
            }
        }
    }

    //Converte il valore dal tipo della stringa a quello dell'elemento
    internal static object? ConvertiValore(string pValue, Type pTipo)
    {
        pTipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
        if (pTipo == typeof(CDataSection))
            return (CDataSection)pValue;
        if (pTipo.IsEnum)
            return Enum.Parse(pTipo, pValue);
        if (pTipo == typeof(string))
            return pValue;
        if (pTipo == typeof(decimal))
            return decimal.Parse(pValue, CultureInfo.InvariantCulture);
        if (pTipo == typeof(Guid))
            return Guid.Parse(pValue);
        if (pTipo.IsPrimitive)
            return Convert.ChangeType(pValue, pTipo, CultureInfo.InvariantCulture);
        if (pTipo == typeof(DateOnly))
            return DateOnly.TryParse(pValue, out var dto) ? dto : (object)null;
        if (pTipo == typeof(DateTime))
            return DateTimeOffset.TryParse(pValue, null, DateTimeStyles.RoundtripKind, out var dto) ? dto.DateTime : null;
        if (pTipo == typeof(DateTimeOffset))
            return DateTimeOffset.TryParse(pValue, out var dto) ? dto : null;

        return null;
    }
    #endregion
}
