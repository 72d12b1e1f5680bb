/*
 * Declares the V record: a header of fixed fields in columns 1 to 104, six section objects, and a
 * trailer in columns 1743 to 1897 holding Filler2, SaldoFinale, DataVersamento and Filler3. The
 * constructor binds only the header and trailer fields to columns; the section objects get no
 * position here. The header matches the M record column for column up to 73, so CFContribuente and
 * ProgressivoModulo sit in the same places in both.
 */
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Derives from CRecordADE like the M record, whose RecordV list holds instances of this class.
    /// </summary>
    public class CF24_2025_V : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa CFContribuente { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
        public CCampoStringa SpazioUtente { get; set; } = new CCampoStringa();
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioUtenteIdentificativoModello { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoStringa TipoModello { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceUfficioFinanziario { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceAtto { get; set; } = new CCampoStringa();
        public CF24_2025_V_SezioneErario SezioneErario { get; set; } = new CF24_2025_V_SezioneErario();
        public CF24_2025_V_SezioneInps SezioneInps { get; set; } = new CF24_2025_V_SezioneInps();
        public CF24_2025_V_SezioneRegioni SezioneRegioni { get; set; } = new CF24_2025_V_SezioneRegioni();
        public CF24_2025_V_SezioneTributiLocali SezioneTributiLocali { get; set; } = new CF24_2025_V_SezioneTributiLocali();
        public CF24_2025_V_SezioneInail SezioneInail { get; set; } = new CF24_2025_V_SezioneInail();
        public CF24_2025_V_SezioneAltriEntiPrevidenziali SezioneAltriEntiPrevidenziali { get; set; } = new CF24_2025_V_SezioneAltriEntiPrevidenziali();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoDecimale SaldoFinale { get; set; } = new CCampoDecimale();
        public CCampoData DataVersamento { get; set; } = new CCampoData();
        public CCampoStringa Filler3 { get; set; } = new CCampoStringa();

        public CF24_2025_V()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // TipoRecord is preset to V, so every new instance carries its record type without the
            // caller setting it.
            TipoRecord.Valore = "V";
            ConfiguraCampoPosizionale(CFContribuente, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(SpazioUtente, 26, 3);
            ConfiguraCampoPosizionale(Filler, 29, 25);
            ConfiguraCampoPosizionale(SpazioUtenteIdentificativoModello, 54, 20);
            ConfiguraCampoPosizionale(Filler1, 74, 16);
            ConfiguraCampoPosizionale(TipoModello, 90, 1);
            ConfiguraCampoPosizionale(CodiceUfficioFinanziario, 91, 3);
            ConfiguraCampoPosizionale(CodiceAtto, 94, 11);
            // The binding jumps from column 104 to 1743; no field in this constructor covers
            // columns 105 to 1742.
            ConfiguraCampoPosizionale(Filler2, 1743, 50);
            ConfiguraCampoPosizionale(SaldoFinale, 1793, 15);
            // The final balance is written with 2 implied decimals and no separator.
            SaldoFinale.NumeroDecimali = 2;
            SaldoFinale.SeparatoreDecimali = "";
            // DataVersamento here is 8 wide with no format set, unlike the 10-column dd-MM-yyyy
            // date in the M record.
            ConfiguraCampoPosizionale(DataVersamento, 1808, 8);
            ConfiguraCampoPosizionale(Filler3, 1816, 82);
        }
    }
}
