/*
 * Reads and writes one ADE non-positional field, whose value sits in blocks tagged by a key made
 * of the group identifier, row and column instead of at a fixed offset. Scrivi appends blocks to a
 * line and splits long values with a "+" continuation mark. Leggi gathers every block with the key
 * and joins them.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.Struttura
{
    public class CCampoNonPosizionaleADE : CCampoNonPosizionale
    {
        public string Riga { get; set; }
        public string Colonna { get; set; }

        /// <summary>
        /// Row and column are left-padded to three digits, so identifier "Q1" with Riga "1" and
        /// Colonna "5" gives "Q1001005". Longer values are not cut.
        /// </summary>
        public override string Chiave => ((CGruppoCampiNonPosizionaliADE)Campo.ContenutoIn).GetIdentificativo()
                            + Riga.PadLeft(3, '0') + Colonna.PadLeft(3, '0');

        public CCampoNonPosizionaleADE()
        {
        }

        public override string Leggi(string pRiga)
        {
            string sRisultato = "";

            // A row of 0 is replaced by the group's Posizione and stored back into Riga. A
            // non-numeric Riga makes int.Parse throw.
            if (int.Parse(Riga) == 0)
            {
                CGruppoCampiNonPosizionaliADE oGruppoQuadro = (CGruppoCampiNonPosizionaliADE)Campo.ContenutoIn;
                Riga = oGruppoQuadro.Posizione.ToString();
            }

            string sValore;
            int iLunghezza = Campo.Lunghezza;

            string sIdentificativoQuadro = Chiave;
            int iIDLength = sIdentificativoQuadro.Length;


            int iIndex = pRiga.IndexOf(sIdentificativoQuadro);
            while (iIndex > -1)
            {
                sValore = pRiga.Substring(iIndex + iIDLength, iLunghezza);

                // Blocks after the first begin with the "+" mark written by Scrivi, so that first
                // character is dropped.
                if (sRisultato != "")
                    sValore = sValore.Substring(1);

                sRisultato += sValore;
                iIndex = pRiga.IndexOf(sIdentificativoQuadro, iIndex + iLunghezza);
            }

            return sRisultato;
        }

        public override string Scrivi(string pRiga, string pValore)
        {
            if (!Campo.IsValoreSignificativo(pValore) || string.IsNullOrWhiteSpace(pValore)) return pRiga;

            int iLunghezzaValore = pValore.Length;
            int iLunghezzaMassimaCampo = Campo.Lunghezza;

            if (Campo.ContenutoIn.Offset() > 0)
                Riga = Campo.ContenutoIn.Offset().ToString();

            if (iLunghezzaValore <= iLunghezzaMassimaCampo)
                return pRiga + Chiave + Campo.ApplicaPad(pValore);
            else
            {
                string sCarattereSeparatoreValoreMultiplo = "+";
                string sValoreLocale = Chiave + Campo.ApplicaPad(pValore.Substring(0, iLunghezzaMassimaCampo));

                int iLunghezzaAreaUtilePerCampoMultiplo = iLunghezzaMassimaCampo - sCarattereSeparatoreValoreMultiplo.Length;
                // With Lunghezza 16, a 40-character value becomes a 16-character block, then "+"
                // with characters 16–30, then "+" with the last 9. Each block is prefixed by
                // Chiave.
                for (int j = iLunghezzaMassimaCampo; j < iLunghezzaValore; j += iLunghezzaAreaUtilePerCampoMultiplo)
                {
                    int tmpLunghezzaCampo = Math.Min(iLunghezzaAreaUtilePerCampoMultiplo, iLunghezzaValore - j);
                    sValoreLocale += Chiave + Campo.ApplicaPad(sCarattereSeparatoreValoreMultiplo + pValore.Substring(j, tmpLunghezzaCampo));
                }
                return pRiga + sValoreLocale;
            }
        }
    }
}
