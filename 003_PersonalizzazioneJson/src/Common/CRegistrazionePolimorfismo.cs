using System.Text.Json.Serialization.Metadata;

namespace PersonalizzazioneJson.Common
{
	public static class CRegistrazionePolimorfismo
	{
		/// <summary>
		/// Built once, on first access; types added to Globale.LoadedTypes later are not picked up.
		/// </summary>
		private static readonly Lazy<TypeInfoCombiner> _classesHierarchy = new(() => CostruisciGerarchieTipi());
		public static TypeInfoCombiner ClassesHierarchy => _classesHierarchy.Value;

		private static TypeInfoCombiner CostruisciGerarchieTipi()
		{
			List<IJsonTypeInfoResolver> resolvers = new List<IJsonTypeInfoResolver>();
			foreach (var tipo in Globale.LoadedTypes)
			{
				// One closed resolver per loaded type, so every type can act as a polymorphic
				// base.
				var resolverTipo = typeof(HierarchicalTypeInfoResolver<>).MakeGenericType(tipo);

				var resolver = Activator.CreateInstance(resolverTipo) as IJsonTypeInfoResolver;
				resolvers.Add(resolver);
			}

			return new TypeInfoCombiner(resolvers);
		}
	}

	public class TypeInfoCombiner : IJsonTypeInfoResolver
	{
		private readonly List<IJsonTypeInfoResolver> _resolvers;

		public TypeInfoCombiner(List<IJsonTypeInfoResolver> pResolvers)
		{
			_resolvers = pResolvers;
		}

		public JsonTypeInfo? GetTypeInfo(Type pType, System.Text.Json.JsonSerializerOptions pOptions)
		{
			JsonTypeInfo? infosCombinate = null;

			foreach (var resolver in _resolvers)
			{
				var info = resolver.GetTypeInfo(pType, pOptions);
				if (info != null)
				{
					// The first non-null result becomes the base and is mutated in place; later
					// resolvers only add their derived types to it, and their other settings are
					// ignored.
					if (infosCombinate == null)
						infosCombinate = info;
					else
						// Combina i derivedTypes da entrambi i resolver
						CombineTypeInfo(infosCombinate, info);
				}
			}

			return infosCombinate;
		}

		private static void CombineTypeInfo(JsonTypeInfo pTarget, JsonTypeInfo pSource)
		{
			// Assicurati che il target abbia PolymorphismOptions
			if (pSource.PolymorphismOptions != null)
			{
				pTarget.PolymorphismOptions ??= new JsonPolymorphismOptions();

				// Aggiungi tutti i JsonDerivedType del sorgente al target, evitando duplicati
				foreach (var derivedType in pSource.PolymorphismOptions.DerivedTypes)
				{
					// Contains compares JsonDerivedType by value (type plus discriminator), so a
					// subtype reported by more than one resolver is added once.
					if (!pTarget.PolymorphismOptions.DerivedTypes.Contains(derivedType))
						pTarget.PolymorphismOptions.DerivedTypes.Add(derivedType);
				}
			}
		}
	}

	public sealed class HierarchicalTypeInfoResolver<T> : DefaultJsonTypeInfoResolver // Resovler a tipizzazione forte
	{
		public HierarchicalTypeInfoResolver()
		{
			Modifiers.Add(typeInfo =>
			{
				// Per OGNI tipo caricato, registra il polimorfismo quando è il tipo base
				if (typeInfo.Type == typeof(T) && typeInfo.Kind == JsonTypeInfoKind.Object)
				{
					// Cerca tutti i tipi che derivano da typeof(T) tra I TIPI CARICATI da questo AssemblyLoadContext
					typeInfo.PolymorphismOptions = new JsonPolymorphismOptions();

					// Se typeInfo stesso è concreto (non astratto), registralo anche lui
					if (!typeof(T).IsAbstract && !typeof(T).IsGenericType)
						typeInfo.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(typeof(T)));

					// Trova tutte le CLASSI che derivano da T (escluse le interfacce e classi astratte)
					List<Type> derivedTypes = Globale.LoadedTypes
						.Where(t => t.IsSubclassOf(typeof(T)) && !t.IsAbstract)
						.ToList();

					// Aggiungi ogni tipo derivato al polimorfismo
					foreach (var derivedType in derivedTypes)
					{
						typeInfo.PolymorphismOptions.DerivedTypes.Add(
							new JsonDerivedType(derivedType)
						);
					}
				}
			});
		}
	}

	// Interfaccia limitata alle sole informazioni che devono essere serializzate
	public interface IJSonFormattazione
	{
		Dictionary<Type, CFormatterInfo> FormattatoriJson { get; set; }

		public CFormatterInfoEntità<T> GetFormattatoreEntità<T>(bool pCreaSeMancante)
		{
			FormattatoriJson.TryGetValue(typeof(T), out CFormatterInfo? fmt);
			// Non-short-circuit &, but both operands are plain bools so the result matches &&.
			// With pCreaSeMancante false and no entry, fmt stays null and the cast returns null.
			if (fmt == null & pCreaSeMancante)
			{
				fmt = new CFormatterInfoEntità<T>();
				FormattatoriJson.Add(typeof(T), fmt);
			}

			// Throws InvalidCastException if the stored formatter for typeof(T) is a different
			// CFormatterInfo subclass.
			return (CFormatterInfoEntità<T>)fmt;
		}

		public CFormatterInfoProprietà<TProprietà> GetFormattatoreProprietà<TEntità, TProprietà>(string pNomeProprietà = "", bool pCreaSeMancante = true)
		{
			var fmt = GetFormattatoreEntità<TEntità>(pCreaSeMancante);
			return fmt?.GetFormattatoreProprietà<TProprietà>(pNomeProprietà, pCreaSeMancante);
		}

		public CFormatterInfoProprietà<TProprietà> NascondiProprietà<TEntità, TProprietà>(string pNomeProprietà = "")
		{
			CFormatterInfoProprietà<TProprietà> fmtProp = GetFormattatoreProprietà<TEntità, TProprietà>(pNomeProprietà, true);
			// Hiding always creates the entity and property formatters if missing.
			fmtProp.Visibilità = EVisibilità.Nascosta;

			return fmtProp;
		}
	}

	public enum EVisibilità { Auto, Nascosta, Visibile }
}
