/*
 * Places a field at a fixed 1-based column of a fixed-width row, shifted by the container's
 * Offset.
 */
using StruttureTracciati.Struttura;

namespace StruttureTracciati.Campi
{
    public class CCampoPosizionale : CCampo_Struttura
    {
        public Int32 Inizio { get; set; }
        
        public CCampoPosizionale(Int32 pInizio) : base()
        {
            Inizio = pInizio;
        }
        private Int32 GetPosizioneInizioNelTracciato()
        {
            Int32 start = Inizio;
            start += this.Campo.ContenutoIn.Offset();

            return start;
        }
        public override String Leggi(String pRiga)
        {
            //Excel parte da 1
            String valoreTracciato = pRiga.Substring(GetPosizioneInizioNelTracciato() - 1, Campo.Lunghezza);
            return valoreTracciato;
        }
        public override String Scrivi(String pRiga, String pValore)
        {
            Int32 start = GetPosizioneInizioNelTracciato();
            // The row is first padded with spaces to the field's last column, so Remove and Insert
            // stay in range on a short or empty row.
            pRiga = pRiga.PadRight(start + Campo.Lunghezza - 1, ' ');
            Int32 startIndex = start - 1;
            // Text longer than Lunghezza is cut to the field, so it never overwrites the next one.
            if (pValore.Length > Campo.Lunghezza)
                pValore = pValore.Substring(0, Campo.Lunghezza);
            // Only pValore.Length characters are replaced, so a shorter value with no fill leaves
            // the rest of the field as it was.
            pRiga = pRiga.Remove(startIndex, pValore.Length);
            pRiga = pRiga.Insert(startIndex, pValore);
            return pRiga;
        }
    }
}
