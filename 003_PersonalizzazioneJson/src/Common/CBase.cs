/*
 * Base class whose virtual hooks all permit by default: both Serializzabile overloads return true
 * and DefinisciEsportazioneJson does nothing unless overridden.
 */
namespace PersonalizzazioneJson.Common;

public class CBase
{
    public CBase()
    {
        
    }

    public virtual bool Serializzabile(CJSonOpzioniDefault pOpzioni)
    {
        return true;
    }

    public virtual bool Serializzabile(string pPropertyName, CJSonOpzioniDefault pOpzioni)
    {
        return true;
    }

    public virtual void DefinisciEsportazioneJson()
    {
    }
}
