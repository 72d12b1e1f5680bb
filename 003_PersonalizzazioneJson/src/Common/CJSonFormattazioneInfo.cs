/*
 * Models JSON formatting settings for each entity and each property. An entity formatter keeps a
 * list of property formatters, each identified by a property name (empty for a type-wide one) and
 * by its generic property type. Property formatters carry a format string, a null replacement and
 * a visibility, and turn a value into its output form in Formatta; subclasses specialise this for
 * DateOnly and bool. New property formatters are created through the global defaults'
 * IstanziaFormattatoreProprietà, so the concrete subclass depends on the property type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PersonalizzazioneJson.Common;

public abstract class CFormatterInfo
{
	protected List<CFormatterInfoProprietà> Proprietà { get; set; } = new();

	public List<CFormatterInfoProprietà> GetListaFormatters()
	{
		return Proprietà;
	}
}

public class CFormatterInfoEntità<TEntità> : CFormatterInfo //Formatters per entità
{
	public TEntità TipoEntità { get; set; }

	public CFormatterInfoEntità()
	{ }

	/// <summary>
	/// pTipo is read only to infer T; the lookup is the same as in the name-only overload.
	/// </summary>
	public CFormatterInfoProprietà<T> GetFormattatoreProprietà<T>(T pTipo, string pNome, bool pCreaSeMancante) //Restituisce e, se richiesto crea, una proprietà formattata del tipo specificato
	{
		return GetFormattatoreProprietà<T>(pNome, pCreaSeMancante);
	}

	public CFormatterInfoProprietà GetFormattatoreProprietà(string pNomeProprietà)
	{
		return Proprietà.FirstOrDefault(x => x.NomeProprietà == pNomeProprietà);
	}

	public CFormatterInfoProprietà<T> GetFormattatoreProprietà<T>(string pNomeProprietà, bool pCreaSeMancante) //Restituisce e, se richiesto crea, una proprietà formattata del tipo specificato
	{
		// OfType also matches subclasses, so a CFormatterInfoProprietàBool is found when T is
		// bool; a formatter with the same name but another T is ignored.
		var cFoundFormatter = Proprietà.OfType<CFormatterInfoProprietà<T>>().FirstOrDefault(x => x.NomeProprietà == pNomeProprietà);
		if ((cFoundFormatter == null) & pCreaSeMancante) cFoundFormatter = AggiungiFormattatoreProprietà<T>(pNomeProprietà);
		return cFoundFormatter;
	}

	public CFormatterInfoProprietà<T> AggiungiFormattatoreProprietà<T>(string pNomeProprietà)
	{
		var vFormatter = GetFormattatoreProprietà<T>(pNomeProprietà, false);
		if (vFormatter == null)
		{
			// The concrete class comes from the global defaults, not from the options that own
			// this entity formatter; e.g. T = bool yields a CFormatterInfoProprietàBool.
			vFormatter = (CFormatterInfoProprietà<T>)Globale.Istanza.JSonOpzioniDefault.IstanziaFormattatoreProprietà<T>();
			vFormatter.NomeProprietà = pNomeProprietà;
			Proprietà.Add(vFormatter);
		}
		return vFormatter;
	}

	public void RimuoviFormattatoreProprietà<TProprietà>(string pNomeProprietà)
	{
		var cFormattatoreProprietàDaRimuovere = GetFormattatoreProprietà<TProprietà>(pNomeProprietà, false);
		if (cFormattatoreProprietàDaRimuovere != null) Proprietà.Remove(cFormattatoreProprietàDaRimuovere);
	}
}

public abstract class CFormatterInfoProprietà
{
	public string NomeProprietà { get; set; } = "";

	public virtual string Formato { get; set; } = "";

	public string SostituzioneNull { get; set; } = null;

	public EVisibilità Visibilità { get; set; } = EVisibilità.Auto;

	public virtual object? Formatta(object? pValore)
	{
		// A null value becomes SostituzioneNull, which itself defaults to null.
		return pValore ?? SostituzioneNull;
	}

	public virtual object? Read(ref Utf8JsonReader pReader)
	{
		return null;
	}

	public virtual void Write(Utf8JsonWriter writer, object? pValore)
	{}
}

public class CFormatterInfoProprietàDateOnly : CFormatterInfoProprietà<DateOnly>
{
	public override object? Formatta(object? pValore)
	{
		var vValore = base.Formatta(pValore);
		// Un valore mancante resta la SostituzioneNull, senza conversione.
		if (pValore != null)
		{
			vValore = ((DateOnly)vValore).ToString(Formato);
		}
		return vValore;
	}
}

public class CFormatterInfoProprietàCBase<T> : CFormatterInfoProprietà<T> where T : CBase
{
	public override object? Formatta(object? pValore)
	{
		return null;
	}
}

public class CFormatterInfoProprietàLista<T> : CFormatterInfoProprietà<T> where T : IEnumerable<CBase>
{
	public override object? Formatta(object? pValore)
	{
		return null;
	}
}

public class CFormatterInfoProprietàStringa : CFormatterInfoProprietà<string>
{
	public CFormatterInfoProprietàStringa()
	{ }
}



public class CFormatterInfoProprietàBool : CFormatterInfoProprietà<bool>
{
	protected string _valoreVero { get; set; }

	protected string _valoreFalso { get; set; }

	public override string Formato
	{
		set //es. Sì|No
		{
			base.Formato = value;
			// The value must contain '|': the part before it is written for true and the part
			// after it for false, e.g. "Sì|No" gives Sì and No.
			var vElementiFormato = value.Split('|');
			_valoreVero = vElementiFormato[0];
			_valoreFalso = vElementiFormato[1];
		}
	}
	
	public override object? Formatta(object? pValore)
	{
		// Un valore mancante resta la SostituzioneNull, senza conversione.
		var vValore = base.Formatta(pValore);
		if (pValore != null)
		{
			vValore = ((bool)vValore) ? _valoreVero : _valoreFalso;
		}
		return vValore;
	}

	public override void Write(Utf8JsonWriter pWriter, object? pValore)
	{
		// Anything that is not a bool, null included, is written as the false text.
		var cValoreBool = pValore as bool? ?? false;
		pWriter.WriteStringValue(cValoreBool ? _valoreVero : _valoreFalso);
	}

}

public class CFormatterInfoProprietà<T> : CFormatterInfoProprietà
{
	public T TipoProprietà { get; set; }
}
