using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2026;

/// <summary>
/// Rappresenta il record Z Coda del CU 2026
/// </summary>
public class CCU_2026_Z : CRecordADE_Coda
{
    /// <summary>
    /// Filler (14 caratteri)
    /// </summary>
    public CCampoStringa Filler { get; set; } = new();

    /// <summary>
    /// Numero record di tipo B (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordB { get; set; } = new();

    /// <summary>
    /// Numero record di tipo C (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordC { get; set; } = new();

    /// <summary>
    /// Numero record di tipo D (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordD { get; set; } = new();

    /// <summary>
    /// Numero record di tipo G (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordG { get; set; } = new();

    /// <summary>
    /// Numero record di tipo H (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordH { get; set; } = new();

    /// <summary>
    /// Numero record di tipo L (9 caratteri)
    /// </summary>
    public CCampoIntero NumeroRecordL { get; set; } = new();

    /// <summary>
    /// Filler (1828 caratteri)
    /// </summary>
    public CCampoStringa Filler1 { get; set; } = new();

    /// <summary>
    /// Crea un nuovo record Z Coda del CU 2026
    /// </summary>
    public CCU_2026_Z()
    {
        // Configurazione di TipoRecord
        TipoRecord.Valore = "Z";

        // Configurazione di Filler
        ConfiguraCampoPosizionale(Filler, 2, 14);

        // Configurazione di NumeroRecordB
        ConfiguraCampoPosizionale(NumeroRecordB, 16, 9);

        // Configurazione di NumeroRecordC
        ConfiguraCampoPosizionale(NumeroRecordC, 25, 9);

        // Configurazione di NumeroRecordD
        ConfiguraCampoPosizionale(NumeroRecordD, 34, 9);

        // Configurazione di NumeroRecordG
        ConfiguraCampoPosizionale(NumeroRecordG, 43, 9);

        // Configurazione di NumeroRecordH
        ConfiguraCampoPosizionale(NumeroRecordH, 52, 9);

        // Configurazione di NumeroRecordL
        ConfiguraCampoPosizionale(NumeroRecordL, 61, 9);

        // Configurazione di Filler1
        ConfiguraCampoPosizionale(Filler1, 70, 1828);
    }
}
