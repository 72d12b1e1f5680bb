/*
 * Places a field at a column of a separated row. The separator comes from the containing
 * CTracciatoCSV, and Indice is shifted by the container's Offset.
 */
using StruttureTracciati.Struttura;
using StruttureTracciati.Struttura.CSV;
using System.Text.Json;

namespace StruttureTracciati.Campi
{
    public class CCampoCSV : CCampo_Struttura
    {
        public Int32 Indice { get; set; }
        public CCampoCSV(Int32 pIndice) : base()
        {
            Indice = pIndice;
        }
        public override String Scrivi(string pRiga, string pValore)
        {
            var tracciatoCSV = this.Campo.ContenutoIn.GetTracciatoCheMiContiene() as CTracciatoCSV;
            Char separatore = tracciatoCSV.Separatore;

            Int32 indice = Indice;
            // With Indice 2 and Offset 3 the value goes in column 5, counting from 0.
            indice += this.Campo.ContenutoIn.Offset();

            // An empty row becomes indice separators, that is indice+1 empty columns, so the
            // target column exists.
            if (String.IsNullOrEmpty(pRiga))
                pRiga = new String(separatore, indice);

            String[] arrayColonne = pRiga.Split(separatore);
            // Resize adds null entries that string.Join writes as empty, so a short row grows
            // until it reaches the column.
            if (arrayColonne.Length <= indice)
            {
                Array.Resize(ref arrayColonne, indice + 1);
            }
            arrayColonne[indice] = pValore;
            String risultato = string.Join(separatore, arrayColonne);

            return risultato;
        }
        /// <summary>
        /// A shifted index past the end of the row (a group occurrence not written) reads as null.
        /// </summary>
        public override string Leggi(string pRiga)
        {
            var tracciatoCSV = this.Campo.ContenutoIn.GetTracciatoCheMiContiene() as CTracciatoCSV;
            Int32 start = Indice;
            start += this.Campo.ContenutoIn.Offset();

            String[] campi = pRiga.Split(tracciatoCSV.Separatore);
            String valoreTracciato = start < campi.Length ? campi[start] : null;
            return valoreTracciato;
        }
    }
}
