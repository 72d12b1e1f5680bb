/*
 * Supplies System.Text.Json with a CClasseJsonConverter<T> for each concrete type that is CBase or
 * derives from it. Each converter is built by reflection on first request and then reused from a
 * per-factory cache. When the factory belongs to a CJSonOpzioniDefault, each new converter is
 * handed that owner so it can read that owner's formatters.
 */
using PersonalizzazioneJson.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PersonalizzazioneJson.Common;

public sealed class CClasseJsonConverterFactory : JsonConverterFactory
{
	public CJSonOpzioniDefault RichiestoDa { get; set; }

	private readonly Dictionary<Type, JsonConverter> _converters = new();

	public override bool CanConvert(Type pTypeToConvert)
	{
		return pTypeToConvert.IsAbstract == false && (pTypeToConvert == typeof(CBase) || pTypeToConvert.IsSubclassOf(typeof(CBase)));
	}

	public override JsonConverter? CreateConverter(Type pTypeToConvert, JsonSerializerOptions pOpzioniJson)
	{
		JsonConverter? cJsonConverter;
		if (_converters.TryGetValue(pTypeToConvert, out cJsonConverter) == false)
		{
			try
			{
				Type vTypeConverter = typeof(CClasseJsonConverter<>).MakeGenericType(pTypeToConvert);
				cJsonConverter = (JsonConverter?)Activator.CreateInstance(vTypeConverter);

			}
			catch(ArgumentException cEx)
			{
				if (pTypeToConvert.GetConstructor(Type.EmptyTypes) == null)
				{
					throw new Exception($"Il tipo {pTypeToConvert} deve avere un costruttore senza parametri.", cEx);
				}
			}
			// The dynamic call binds T of CompletaConverter to the converter's runtime type, which
			// is known only through reflection.
			if (RichiestoDa != null)
			{
				dynamic dynamicConverter = cJsonConverter;
				CompletaConverter(dynamicConverter);
			}

			_converters[pTypeToConvert] = cJsonConverter;
		}
		return cJsonConverter;
	}

	private void CompletaConverter<T>(CClasseJsonConverter<T> pConverter) where T : CBase, new()
	{
		pConverter.RichiestoDa = RichiestoDa;
	}

}
