/*
 * Marker attribute; a marked list property's items are written without a wrapping element.
 */
namespace PersonalizzazioneJson.XmlProcessing;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
public class CXmlHideEnumerable : Attribute
{
}
