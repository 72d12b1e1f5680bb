/*
 * Lays out the 2023 CU H record by position, using a 1-based start and a length: each field begins
 * where the previous one ends, so 2 plus 16 gives 18. The positional fields cover characters 1–89
 * and 1890–1897. The LavoroAutonomo group is not given a position in this constructor.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CU.Anno2023;

public class CCU_2023_H : CRecordADE
{
    public CCampoStringa TipoRecord { get; set; } = new();
    public CCampoStringa CFSostitutoImposta { get; set; } = new();
    public CCampoIntero ProgressivoModulo { get; set; } = new();
    public CCampoStringa CFPercipiente { get; set; } = new();
    public CCampoIntero ProgressivoCertificazione { get; set; } = new();
    public CCampoStringa Filler { get; set; } = new();
    public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();
    public CCampoStringa Filler1 { get; set; } = new();
    public CModelloCU_2023_H_LavoroAutonomo LavoroAutonomo { get; set; } = new();
    public CCampoStringa Filler2 { get; set; } = new();

    public CCU_2023_H()
    {
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        // The record type is fixed to "H" when the record is created.
        TipoRecord.Valore = "H";
        ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
        ConfiguraCampoPosizionale(CFPercipiente, 26, 16);
        ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);
        ConfiguraCampoPosizionale(Filler, 47, 17);
        ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 64, 6);
        ConfiguraCampoPosizionale(Filler1, 70, 20);
        // Eight characters from 1890 end at 1897, the same last position as the Z record's final
        // filler.
        ConfiguraCampoPosizionale(Filler2, 1890, 8);
    }
}
