/*
 * Holds process-wide JSON state: the default options instance, the polymorphism resolver, an
 * encoder for Latin-1 characters, and the public classes of the application's own assemblies. Its
 * static constructor first gives the defaults their serializer options. It then creates one
 * instance of each concrete CBase type found and calls its DefinisciEsportazioneJson, if present,
 * so those types register their formatters before any export. CRegistrazioneOpzioniJson builds
 * equivalent options for a given owner.
 */
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using PersonalizzazioneJson.Common;

namespace PersonalizzazioneJson.Common;

public static class Globale
{
    /// <summary>
    /// Lazy defers the assembly scan to first use, which here is the static constructor reading
    /// LoadedTypes.
    /// </summary>
    private static readonly Lazy<List<Assembly>> _executingAssemblies = new Lazy<List<Assembly>>(() => GetExecutingAssemblies());

    public static List<Assembly> ExecutingAssemblies => _executingAssemblies.Value;


    private static readonly Lazy<List<Type>> _loadedTypes = new Lazy<List<Type>>(() => GetLoadedTypes());

    public static List<Type> LoadedTypes => _loadedTypes.Value;

    public static CIstanza Istanza { get; set; } = new();

    public static IJsonTypeInfoResolver ResolverPolimorfismo { get; set; } = CRegistrazionePolimorfismo.ClassesHierarchy;

    public static JavaScriptEncoder EncodersCaratteriItaliani { get; set; } = JavaScriptEncoder.Create(System.Text.Unicode.UnicodeRanges.BasicLatin, System.Text.Unicode.UnicodeRanges.Latin1Supplement);// Necessario per codificare correttamente i caratteri accentati

    static Globale()
    {
        Istanza.JSonOpzioniDefault.OpzioniEsportazione = Istanza.JSonOpzioniDefault.IstanzaJsonSerializerOptions();
        EseguiDefinisciEsportazioneJson(LoadedTypes);
    }
    
    private static List<Assembly> GetExecutingAssemblies()
    {
        var vExecutingAssemblies = new List<Assembly>();

        // Assemblies whose names start with System. or Microsoft. are dropped; of the rest, only
        // those without a public key token are kept.
        var vAssemblies = AppDomain.CurrentDomain.GetAssemblies().Where(x => x.FullName.StartsWith("System.") == false && x.FullName.StartsWith("Microsoft.") == false).ToList();
        foreach (var vAssembly in vAssemblies)
        {
            var vPublicKeyToken = vAssembly.GetName().GetPublicKeyToken();
            if (vPublicKeyToken == null || vPublicKeyToken.Length == 0) vExecutingAssemblies.Add(vAssembly);
        }

        if (vExecutingAssemblies.Count == 0) throw new JsonException("Nessun assembly non di sistema caricato nell'applicazione.");
        return vExecutingAssemblies;
    }

    private static List<Type> GetLoadedTypes()
    {
        var vLoadedTypes = new List<Type>();
        foreach (var vAssembly in ExecutingAssemblies)
        {
            // Sealed classes are skipped, so sealed CBase types are never found by this scan; open
            // generic types are skipped too, since no resolver can be built for them.
            vLoadedTypes.AddRange(vAssembly.GetTypes().Where(t => t.IsClass && t.IsPublic && !t.IsSealed && !t.IsGenericTypeDefinition).ToList());
        }

        return vLoadedTypes;
    }

    private static void EseguiDefinisciEsportazioneJson(List<Type> pLoadedTypes)
    {
        foreach (var vType in pLoadedTypes)
        {
            // Activator needs a parameterless constructor here, and abstract types cannot be
            // instantiated, so both are filtered out first.
            if (typeof(CBase).IsAssignableFrom(vType) && vType.GetConstructor(Type.EmptyTypes) != null && !vType.IsAbstract)
            {
                var vInstanza = Activator.CreateInstance(vType);
                // GetMethod looks up a public method by name; types without one are instantiated,
                // and nothing else happens.
                var vMetodo = vType.GetMethod("DefinisciEsportazioneJson");
                vMetodo?.Invoke(vInstanza, null);
            }
        }
    }
}

public class CRegistrazioneOpzioniJson : IJSonFormattazione
{
    public JsonSerializerOptions InizializzaOpzioniDefault(CJSonOpzioniDefault? pRichiestoDa = null)
    {
        return new JsonSerializerOptions
        {
            WriteIndented = true,
            Converters = { new CClasseJsonConverterFactory { RichiestoDa = pRichiestoDa } },
            Encoder = Globale.EncodersCaratteriItaliani,
            ReferenceHandler = ReferenceHandler.IgnoreCycles,
            TypeInfoResolver = Globale.ResolverPolimorfismo
        };
    }

    public Dictionary<Type, CFormatterInfo> FormattatoriJson { get; set; }
}
