using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CU.Anno2023;

/// <summary>
/// Record D of the certificate: positional header fields in 1–89, then nested sub-records, and a
/// trailing filler in 1890–1897 that closes the fixed-width line.
/// </summary>
public class CCU_2023_D : CRecordADE 
{
    public CCampoStringa TipoRecord { get; set; } = new();
    public CCampoStringa CFSostitutoImposta { get; set; } = new();
    public CCampoIntero ProgressivoModulo { get; set; } = new();
    public CCampoStringa CFPercipiente { get; set; } = new();
    public CCampoIntero ProgressivoCertificazione { get; set; } = new();
    public CCampoStringa IdentificativoInvio { get; set; } = new();
    public CCampoIntero ProgressivoDichiarazione { get; set; } = new();
    public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();
    public CCampoStringa AnnullamentoSostituzione { get; set; } = new();
    public CCampoStringa Filler1 { get; set; } = new();
    public CCampoBool FlagConferma { get; set; } = new();
    public CCU_2023_RecordD_SostitutoImposta SostitutoImposta { get; set; } = new();
    public CCU_2023_RecordD_Percettore Percettore { get; set; } = new();
    public CCU_2023_RecordD_Firma Firma { get; set; } = new();
    public List<CCU_2023_H> RecordH { get; set; } = new();
    public CCampoStringa Filler2 { get; set; } = new();

    /// <summary>
    /// Each pair is start position (1-based) and length; D at 1 plus 16 chars of CFSostitutoImposta
    /// ends at 17, so ProgressivoModulo starts at 18. Keep positions contiguous when resizing a
    /// field.
    /// </summary>
    public CCU_2023_D()
    {
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        TipoRecord.Valore = "D";
        ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
        ConfiguraCampoPosizionale(CFPercipiente, 26, 16);
        ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);
        ConfiguraCampoPosizionale(IdentificativoInvio, 47, 17);
        ConfiguraCampoPosizionale(ProgressivoDichiarazione, 64, 6);
        ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 70, 14);
        ConfiguraCampoPosizionale(AnnullamentoSostituzione, 84, 1);
        ConfiguraCampoPosizionale(Filler1, 85, 4);
        ConfiguraCampoPosizionale(FlagConferma, 89, 1);
        // Only the closing filler is placed here; the range 90–1889 is not configured in this
        // constructor.
        ConfiguraCampoPosizionale(Filler2, 1890, 8);
    }
}
