using PersonalizzazioneJson.XmlProcessing;
using System.Xml.Serialization;

namespace StruttureTracciati.Struttura
{
    /// <summary>
    /// Un file di tracciato di tipo XML.
    /// </summary>    
    public abstract class CTracciatoXml : CTracciato, IXmlImportExport
    {
        /// <summary>
        /// Estensione del file XML
        /// </summary>
        [XmlIgnore]
        public override string EstensioneFile { get => "xml"; }
        /// <summary>
        /// Root element name; defaults to the name of the concrete class.
        /// </summary>
        [XmlIgnore]
        public virtual String RootName { get => GetType().Name; }
        public override void Leggi(string pTestoTracciato)
        {
            ((IXmlImportExport)this).PopolaDaXml(this, pTestoTracciato);
        }

        public override String Scrivi()
        {
            // Falls back to the type name when an override returns null.
            return ((IXmlImportExport)this).GeneraXml(this, RootName??GetType().Name, true, false);
        }
    }
}
