/*
 * Serializes objects derived from CBase to JSON by walking their properties through reflection.
 * Write records each object in _visited while writing it, so a reference back to it writes null
 * instead of recursing without end. Each property must pass CanWrite, which combines the optional
 * property formatter, JsonIgnore and the Serializzabile checks against RichiestoDa. Lists are
 * written item by item through ScriviIEnumerable, and other values are formatted and handed back
 * to JsonSerializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PersonalizzazioneJson.Common
{
    public class CClasseJsonConverter<T> : JsonConverter<T> where T : CBase, new()
    {
        /// <summary>
        /// Holds the objects whose Write is still in progress; meeting one again means a cycle.
        /// </summary>
        readonly protected HashSet<object> _visited = new ();

        public CJSonOpzioniDefault RichiestoDa
        {
            get; set;
        }

        public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return new T (); 
        }

        /// <summary>
        /// Scrive una lista di oggetti.
        /// </summary>
        /// <param name="writer">Il writer JSON.</param>
        /// <param name="lista">La lista di oggetti da scrivere.</param>
        /// <param name="options">Le opzioni delle serializzazioni JSON.</param>
        protected void ScriviIEnumerable(Utf8JsonWriter writer, IEnumerable<object> lista, JsonSerializerOptions options)
        {
            writer.WriteStartArray();
            foreach (var item in lista)
                JsonSerializer.Serialize(writer, item, item?.GetType() ?? typeof(object), options);
            writer.WriteEndArray();
        }

		/// <summary>
		/// Verifica se una proprietà è scrivibile.
		/// </summary>
		/// <param name="pProprietà">La proprietà da analizzare.</param>
		/// <param name="pValue">Il valore della proprietà.</param>
		/// <param name="pFormattatoreProprietà">Formattatore per la proprietà.</param>
		/// <returns>True se la proprietà è scrivibile, altrimenti false.</returns>
		protected bool CanWrite(System.Reflection.PropertyInfo pProprietà, T pValue, CFormatterInfoProprietà pFormattatoreProprietà)
		{
			// Indexers need arguments to be read, so they are skipped.
			if (pProprietà.GetIndexParameters().Length > 0)
				return false;
			if (pFormattatoreProprietà != null)
			{
				// Since && binds tighter than ||, Nascosta always hides the property, and
				// JsonIgnore hides it unless the formatter forces Visibile.
				if (pFormattatoreProprietà.Visibilità == EVisibilità.Nascosta || pProprietà.GetCustomAttribute<JsonIgnoreAttribute>() != null && pFormattatoreProprietà.Visibilità != EVisibilità.Visibile)
					return false;
			}
			else
			{
				if (pProprietà.GetCustomAttribute<JsonIgnoreAttribute>() != null)
					return false;
			}
			dynamic lValue = pProprietà.GetValue(pValue);
			if (!pValue.Serializzabile(pProprietà.Name, RichiestoDa))
				return false;
			// A nested CBase is written only if it is serializable and at least one of its
			// properties is.
			if (lValue != null && lValue.GetType().IsSubclassOf (typeof (CBase)))
			{
				if (!lValue.Serializzabile(RichiestoDa))
					return false;
				foreach (System.Reflection.PropertyInfo lProp in lValue.GetType().GetProperties())
					if (lValue.Serializzabile(lProp.Name, RichiestoDa))
						return true;
				return false;
			}
			else if (lValue is IEnumerable<CBase>)
			{
				// A CBase collection passes if any item is serializable, so an empty one is
				// dropped.
				foreach (var lItem in lValue)
					if (lItem.Serializzabile(RichiestoDa))
						return true;
				return false;
			}
			return true;
		}
		
        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
        {
			// A value that is already being written is part of a cycle and is written as null.
			if (_visited.Contains (value))  
			{
				writer.WriteNullValue();
				return;
			}
			else
				_visited.Add (value);
			if (value is IEnumerable<object> lLista)
			{
				ScriviIEnumerable(writer, lLista, options);
				_visited.Remove (value);
			}
			else
			{
				// Un oggetto non serializzabile è scritto come null, così il JSON resta valido, ed
				// esce dai visitati.
				if (!value.Serializzabile (RichiestoDa))
				{
					_visited.Remove (value);
					writer.WriteNullValue();
					return;
				}
				writer.WriteStartObject(); 
				foreach (var lProprietà in value.GetType().GetProprietà())
				{
					// When RichiestoDa is null there is no formatter, so only JsonIgnore and
					// Serializzabile decide.
					var lPropInfo = RichiestoDa?.GetFormattatoreProprietà<T>(lProprietà, false, true);
					if (!CanWrite(lProprietà, value, lPropInfo)) 
						continue;
					writer.WritePropertyName(lProprietà.Name); 
					var lValore = lProprietà.GetValue(value);
					// Sub-lists bypass the formatter and are serialized element by element.
					if (lValore is IEnumerable<object> lSottoLista)
						ScriviIEnumerable(writer, lSottoLista, options);
					else
					{
						if (lPropInfo != null)
							lValore = lPropInfo.Formatta(lValore);
						JsonSerializer.Serialize(writer, lValore, options); 
					}
				}
				writer.WriteEndObject();
				// Removing the object after writing lets it appear again elsewhere; only true
				// cycles become null.
				_visited.Remove (value);
			}
        }		
    }
}
