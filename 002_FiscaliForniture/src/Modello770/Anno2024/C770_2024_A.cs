using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2024
{
    /// <summary>
    /// Record di testa del file telematico del modello 770/2024
    /// </summary>
    public class C770_2024_A : CRecordADE_Testa
    {
        /// <summary>
        /// 039 (39:483) - B
        /// (39 - 521)
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new();

        /// <summary>
        /// 522 (522:4) - N progressivo invio
        /// </summary>
        public CCampoIntero ProgressivoInvio { get; set; } = new();

        /// <summary>
        /// 526 (526:4) - N totale invii
        /// </summary>
        public CCampoIntero NumeroTotaleInvii { get; set; } = new();

        /// <summary>
        /// 530 (530:100) - B Campo utente
        /// </summary>
        public CCampoStringa CampoUtente { get; set; } = new();

        /// <summary>
        /// 630 (630:1068) - B
        /// </summary>
        public CCampoStringa Filler2 { get; set; } = new();

        /// <summary>
        /// 1698 (1698:200) - B Spazio riservato.
        /// </summary>
        public CCampoStringa SpazioRiservato { get; set; } = new();

        /// <summary>
        /// Costruttore.
        /// </summary>
        public C770_2024_A()
        {
            // The type value is set before the fields are mapped, and TipoRecord itself is
            // inherited from the header base.
            TipoRecord.Valore = "A";
            // The fields are contiguous: 39 + 483 = 522, then 526, 530 and 630. 630 + 1068 = 1698
            // and 1698 + 200 - 1 = 1897, the end of the record.
            ConfiguraCampoPosizionale(Filler1, 39, 483);
            ConfiguraCampoPosizionale(ProgressivoInvio, 522, 4);
            ConfiguraCampoPosizionale(NumeroTotaleInvii, 526, 4);
            ConfiguraCampoPosizionale(CampoUtente, 530, 100);
            ConfiguraCampoPosizionale(Filler2, 630, 1068);
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
        }
    }
}
