/*
 * Placement rule of a field: reads its raw text from a row and writes text into a row.
 */
namespace StruttureTracciati.Campi
{
    public abstract class CCampo_Struttura
    {
        public CCampo? Campo { get; set; }
        public abstract String Scrivi(String pRiga, String pValore);
        public abstract String Leggi(String pRiga);
        protected CCampo_Struttura() { }
    }
}
