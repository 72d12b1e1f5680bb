/*
 * Keeps the registry of entity formatters keyed by entity type, and builds serializer options that
 * route CBase types through the converter factory back to this registry. It also resolves which
 * property formatter applies to a given property. The lookup walks the entity's base types and,
 * within each, the property's base types, preferring a formatter registered under the property's
 * name over a nameless type-wide one. CJSonOpzioni starts from the global defaults' formatters and
 * gets serializer options of its own.
 */
using System.Collections;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using PersonalizzazioneJson.Common;

namespace PersonalizzazioneJson.Common;

public class CJSonOpzioniDefault : IJSonFormattazione
{
	public Dictionary<Type, CFormatterInfo> FormattatoriJson { get; set; } = new();

	public JsonSerializerOptions OpzioniEsportazione { get; set; }

	public JsonSerializerOptions IstanzaJsonSerializerOptions()
	{
		// The factory receives this instance as RichiestoDa, so converters built from these
		// options read this object's formatters.
		return new JsonSerializerOptions
		{
			WriteIndented = true,
			Converters = { new CClasseJsonConverterFactory { RichiestoDa = this } },
			Encoder = Globale.EncodersCaratteriItaliani,
			ReferenceHandler = ReferenceHandler.IgnoreCycles,
			TypeInfoResolver = Globale.ResolverPolimorfismo
		};
	}

	/// <summary>
	/// Produces a sample instance whose runtime type drives the dynamic dispatch in
	/// IstanziaFormattatoreProprietà. Value types and classes are created with their parameterless
	/// constructor, string gives an empty string, and abstract types give null.
	/// </summary>
	private static object? GetDefaultValue(Type pTipo)
	{
		if (pTipo.IsAbstract) return null;  // Le proprietà abstract non devono essere fake

		if (pTipo.IsValueType) return Activator.CreateInstance(pTipo);

		if (pTipo == typeof(string)) return string.Empty;

		if (pTipo.IsSubclassOf(typeof(CBase))) return Activator.CreateInstance(pTipo);

		if (pTipo.IsGenericEnumerable())
		{
			Type? vTipoElemento = pTipo.GetGenericArguments()[0];
			if (vTipoElemento.IsSubclassOf(typeof(CBase)))
				return Activator.CreateInstance(pTipo);
		}

		// IsSubclassOf(object) holds for every class except object itself, but not for interfaces,
		// so interfaces end with null.
		if (pTipo.IsSubclassOf(typeof(object))) return Activator.CreateInstance(pTipo);

		return null;
	}

	public string EsportaJson(object pOggettoDaSerializzare, JsonSerializerOptions? pOpzioniEsportazione = null)
	{
		var opzioniEsportazione = pOpzioniEsportazione ?? OpzioniEsportazione;
		return JsonSerializer.Serialize(pOggettoDaSerializzare, opzioniEsportazione);
	}

	public CFormatterInfoProprietà IstanziaFormattatoreProprietà<T>()
	{
		var vType = typeof(T);
		// Cases are tried in order, so an abstract type gets the plain generic formatter before
		// any other check. For lists and CBase types, casting the sample instance to dynamic lets
		// its runtime type fill T of the helper method; e.g. a List<X>, with X deriving from
		// CBase, yields CFormatterInfoProprietàLista<List<X>>.
		return vType switch
		{
			_ when vType.IsAbstract => new CFormatterInfoProprietà<T>(),
			_ when vType == typeof(DateOnly) => new CFormatterInfoProprietàDateOnly(),
			_ when vType == typeof(string) => new CFormatterInfoProprietàStringa(),
            _ when vType == typeof(int) => new CFormatterInfoProprietà<int>(),
            _ when vType == typeof(bool) => new CFormatterInfoProprietàBool(),
			_ when vType.IsGenericEnumerable() && typeof(IEnumerable<CBase>).IsAssignableFrom(vType) => IstanziaFormattatoreProprietàLista((dynamic)GetDefaultValue(vType)),
			_ when vType == typeof(CBase) || vType.IsSubclassOf(typeof(CBase)) => IstanziaFormattatoreProprietàCBase((dynamic)GetDefaultValue(vType)),
			_ when vType.IsClass => IstanziaFormattatoreProprietàClasse((dynamic)GetDefaultValue(vType)),
			_ => new CFormatterInfoProprietà<T>()
		};
	}

	public CFormatterInfoProprietà IstanziaFormattatoreProprietàClasse<T>(T Value) where T : class
	{
		return new CFormatterInfoProprietà<T>();
	}

	public CFormatterInfoProprietà IstanziaFormattatoreProprietàCBase<T>(T Value) where T : CBase
	{
		return new CFormatterInfoProprietàCBase<T>();
	}

	public CFormatterInfoProprietà IstanziaFormattatoreProprietàLista<T>(T Value) where T : IEnumerable<CBase>
	{
		return new CFormatterInfoProprietàLista<T>();
	}
    
	public CFormatterInfoEntità<T> GetFormattatoreEntità<T>(bool pCreaSeMancante) //Restituisce e, se richiesto, crea il formatter per il tipo specificato
	{
		// Returns null when nothing is registered for T and pCreaSeMancante is false; when it is
		// true, the new empty formatter is stored under typeof(T).
		FormattatoriJson.TryGetValue(typeof(T), out var foundFormatter);
		if (foundFormatter == null & pCreaSeMancante)
		{
			foundFormatter = new CFormatterInfoEntità<T>();
			FormattatoriJson.Add(typeof(T), foundFormatter);
		}
		return (CFormatterInfoEntità<T>)foundFormatter;
	}
    
	public CFormatterInfoProprietà GetFormattatoreProprietà<TEntità>(PropertyInfo pProprietà, bool pCreaSeMancante = true, bool pCercaAnchePerType = true) //Restituisce e, se richiesto, crea il formattatore per la proprietà specificata
	{
		CFormatterInfoProprietà? cFoundFormatter = null;

		Type? vTipoCorrente = typeof(TEntità);
		while ((cFoundFormatter == null) & (vTipoCorrente != typeof(object)))
		{
			// Reflection is needed because the entity type is known only at run time; with
			// pCreaSeMancante true, this also registers an empty formatter for every base type
			// visited.
			dynamic vFormatterEntità = GetType().GetMethod("GetFormattatoreEntità")!.MakeGenericMethod([vTipoCorrente]).Invoke(this, [pCreaSeMancante]);
			if (vFormatterEntità != null)
			{
				Type vTipoProprietàCorrente = pProprietà.PropertyType;
				// A formatter named for the property wins; otherwise the nameless one registered for
				// the property type, or for one of its bases, applies.
				// Un'interfaccia non ha tipo base: la risalita si ferma al null.
				while ((cFoundFormatter == null) & (vTipoProprietàCorrente != null) & (vTipoProprietàCorrente != typeof(object)))
				{
					var vFormattatori = ((CFormatterInfo)vFormatterEntità).GetListaFormatters();
					// Example: for a property Nome of type string on an entity E, E's list is
					// searched for a formatter named Nome, then for a nameless
					// CFormatterInfoProprietà<string>. If neither is found, the same search is
					// repeated on the list of E's base type, and so on up to object.
					cFoundFormatter = vFormattatori.FirstOrDefault(x => x.NomeProprietà == pProprietà.Name)
						?? vFormattatori.FirstOrDefault(x => x.NomeProprietà == "" && typeof(CFormatterInfoProprietà<>).MakeGenericType(vTipoProprietàCorrente).IsInstanceOfType(x));
					vTipoProprietàCorrente = vTipoProprietàCorrente.BaseType;
				}
			}
			vTipoCorrente = vTipoCorrente.BaseType;
		}
		return cFoundFormatter;
	}

	public CFormatterInfoProprietà<TProprietà> GetFormattatoreProprietà<TEntità, TProprietà>(string pNomeProprietà = "", bool pCreaSeMancante = true)
	{
		var vFormatter = GetFormattatoreEntità<TEntità>(pCreaSeMancante);
		return vFormatter?.GetFormattatoreProprietà<TProprietà>(pNomeProprietà, pCreaSeMancante);
	}

	/// <summary>
	/// With the default empty name, the format applies to every property of type TProprietà in
	/// TEntità that has no formatter named for it.
	/// </summary>
	public CFormatterInfoProprietà<TProprietà> AggiungiFormattatoreProprietà<TEntità, TProprietà>(string pFormato, string pNomeProprietà = "")
	{
		var vFormatter = GetFormattatoreProprietà<TEntità, TProprietà>(pNomeProprietà);
		vFormatter.Formato = pFormato;
		return vFormatter;
	}

	public void RimuoviFormattatoreProprietà<TEntità, TProprietà>(string pNomeProprietà = "")
	{
		var vFormatter = GetFormattatoreEntità<TEntità>(false);
		vFormatter?.RimuoviFormattatoreProprietà<TProprietà>(pNomeProprietà);
	}


	// Shortcut
	public CFormatterInfoProprietà<TProprietà> NascondiProprietà<TEntità, TProprietà>(string pNomeProprietà = "")
	{
		var vFormatter = GetFormattatoreProprietà<TEntità, TProprietà>(pNomeProprietà);
		vFormatter.Visibilità = EVisibilità.Nascosta;
		return vFormatter;
	}

	/// <summary>
	/// The two values are read only to infer TEntità and TProprietà.
	/// </summary>
	public CFormatterInfoProprietà<TProprietà> NascondiProprietà<TEntità, TProprietà>(TEntità pEntità, TProprietà pTipoProprietà, string pNomeProprietà = "")
	{
		return NascondiProprietà<TEntità, TProprietà>(pNomeProprietà);
	}

	public CFormatterInfoProprietà<TProprietà> MostraProprietà<TEntità, TProprietà>(string pNomeProprietà = "")
	{
		var vFormatter = GetFormattatoreProprietà<TEntità, TProprietà>(pNomeProprietà);
		vFormatter.Visibilità = EVisibilità.Visibile;
		return vFormatter;
	}
}

public class CJSonOpzioni : CJSonOpzioniDefault
{
	public CJSonOpzioni()
	{
		OpzioniEsportazione = IstanzaJsonSerializerOptions();
		// Takes in the formatters registered on the global defaults, which Globale's static
		// constructor fills by calling each type's DefinisciEsportazioneJson.
		FormattatoriJson.AddRange(Globale.Istanza.JSonOpzioniDefault.FormattatoriJson);
	}
}
