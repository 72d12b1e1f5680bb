using StruttureTracciati.Campi.Struttura;
using StruttureTracciati.Struttura;

namespace StruttureTracciati.Campi
{
    //Campi identificati da una chiave univoca, non per posizione
    // Può essere il nome del flag all'interno di un JSON, ma non solo.
    public abstract class CCampoNonPosizionale : CCampo_Struttura
    {
        protected CCampoNonPosizionale() { }
        public abstract String Chiave { get; }
    }
}
