/*
 * Defines the type A record as fixed positions: the constructor sets the record type value to "A"
 * and binds six fields back to back from position 39 to 1897.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    /// <summary>
    /// Record di tipo A
    /// </summary>
    public class C770_2023_A : Forniture.Struttura.CRecordADE_Testa
    {
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoInvio { get; set; } = new CCampoIntero();
        public CCampoIntero NumeroTotaleInvii { get; set; } = new CCampoIntero();
        public CCampoStringa CampoUtente { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();

        public C770_2023_A()
        {
            TipoRecord.Valore = "A";

            // Each start equals the previous start plus length: 39 + 483 = 522, where
            // ProgressivoInvio begins, and the last field ends at 1698 + 200 − 1 = 1897.
            ConfiguraCampoPosizionale(Filler1, 39, 483);
            ConfiguraCampoPosizionale(ProgressivoInvio, 522, 4);
            ConfiguraCampoPosizionale(NumeroTotaleInvii, 526, 4);
            ConfiguraCampoPosizionale(CampoUtente, 530, 100);
            ConfiguraCampoPosizionale(Filler2, 630, 1068);
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
        }
    }
}
