/*
 * Describes the signature block of the type B record. C770_2023_B_FirmaDichiarazione positions
 * FirmaDichiarante at 1198 and holds a list of C770_2023_B_FirmaAggiuntiva. Each
 * C770_2023_B_FirmaAggiuntiva lays out a code, a one-position integer and a flag at 1199–1216. The
 * first group reports at most one occurrence, the second at most five.
 */
using System.Collections.Generic;
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_B_FirmaAggiuntiva : CGruppoCampiPosizionali
    {
        public CCampoStringa CodiceFiscale { get; set; } = new CCampoStringa();
        public CCampoIntero Soggetto { get; set; } = new CCampoIntero();
        public CCampoBool Firma { get; set; } = new CCampoBool();

        public C770_2023_B_FirmaAggiuntiva()
        {
            ConfiguraCampoPosizionale(CodiceFiscale, 1199, 16); // 1199
            ConfiguraCampoPosizionale(Soggetto, 1215, 1); // 1215
            ConfiguraCampoPosizionale(Firma, 1216, 1);  // 1216
        }
        /// <summary>
        /// Five occurrences of this 18-position block would span 1199 to 1288.
        /// </summary>
        public override int GetMassimoNumeroOccorrenze()
        {
            return 5;
        }
    }
    public class C770_2023_B_FirmaDichiarazione : CGruppoCampiPosizionali
    {
        public CCampoBool FirmaDichiarante { get; set; } = new CCampoBool();
        public List<C770_2023_B_FirmaAggiuntiva> Dati { get; set; } = new List<C770_2023_B_FirmaAggiuntiva>();

        public C770_2023_B_FirmaDichiarazione()
        {
            ConfiguraCampoPosizionale(FirmaDichiarante, 1198, 1); // 1198
        }
        public override int GetMassimoNumeroOccorrenze()
        {
            return 1;
        }
    }
}
