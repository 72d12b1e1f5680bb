/*
 * Holds the process-wide default JSON options, reached through Globale.Istanza.
 */
using PersonalizzazioneJson.Common;

namespace PersonalizzazioneJson.Common;

public class CIstanza
{
	public CJSonOpzioniDefault JSonOpzioniDefault { get; set; } = new();
}
