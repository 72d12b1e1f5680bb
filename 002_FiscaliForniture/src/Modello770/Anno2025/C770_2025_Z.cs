using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2025;

/// <summary>
/// Record di coda del file telematico del modello 770/2025
/// </summary>
public class C770_2025_Z : CRecordADE_Coda
{
    /// <summary>
    /// 002 (2:14) - B
    /// (2 - 15)
    /// </summary>
    public CCampoStringa Filler2 { get; set; } = new();

    /// <summary>
    /// 016 (16:9) - N numero record B
    /// (16 - 24)
    /// </summary>
    public CCampoIntero NumeroRecordB { get; set; } = new();

    /// <summary>
    /// 025 (25:9) - N numero record D.
    /// (25 - 33)
    /// </summary>
    public CCampoIntero NumeroRecordD { get; set; } = new();

    /// <summary>
    /// 034 (34:9) - N numero record E.
    /// (34 - 42)
    /// </summary>
    public CCampoIntero NumeroRecordE { get; set; } = new();

    /// <summary>
    /// 043 (43:9) - N numero record I.
    /// (43 - 51)
    /// </summary>
    public CCampoIntero NumeroRecordI { get; set; } = new();

    /// <summary>
    /// 052 (52:9) - N numero record J.
    /// (52 - 60)
    /// </summary>
    public CCampoIntero NumeroRecordJ { get; set; } = new();

    /// <summary>
    /// 061 (61:1837) - B
    /// (61 - 1897)
    /// </summary>
    public CCampoStringa Filler { get; set; } = new();

    /// <summary>
    /// Costruttore.
    /// </summary>
    public C770_2025_Z()
    {
        // TipoRecord comes from the base trailer record, so only its value is set here.
        TipoRecord.Valore = "Z";
        ConfiguraCampoPosizionale(Filler2, 2, 14);
        // Five nine-digit counters run contiguously from 16 to 60 (16, 25, 34, 43, 52), each
        // starting 9 after the previous one.
        ConfiguraCampoPosizionale(NumeroRecordB, 16, 9);
        ConfiguraCampoPosizionale(NumeroRecordD, 25, 9);
        ConfiguraCampoPosizionale(NumeroRecordE, 34, 9);
        ConfiguraCampoPosizionale(NumeroRecordI, 43, 9);
        ConfiguraCampoPosizionale(NumeroRecordJ, 52, 9);
        // The filler runs from 61 to 1897 (61 + 1837 - 1), which fixes the trailer at the same
        // length as the other records.
        ConfiguraCampoPosizionale(Filler, 61, 1837);
    }
}
