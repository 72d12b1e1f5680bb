/*
 * Maps one repeatable Record B block, allowed at most two times: a 16-character string at position
 * 1152 followed by six one-character boolean flags. The constructor ties each property to its
 * start position and length through ConfiguraCampoPosizionale.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2025;

/// <summary>
/// Record B - intestazione percipiente Gestione separata.
/// </summary>
public class C770_2025_B_GestioneSeparata_Dato : CGruppoCampiPosizionali
{
    /// <summary>
    /// Numero massimo di occorrenze della ripetizione.
    /// </summary>
    /// <returns></returns>
    public override int GetMassimoNumeroOccorrenze() => 2;

    #region CAMPI

    public CCampoStringa AltroIncaricato { get; set; } = new();

    public CCampoBool CasellaSostituto { get; set; } = new();
    public CCampoBool CasellaDipendente { get; set; } = new();
    public CCampoBool CasellaAutonomo { get; set; } = new();
    public CCampoBool CasellaCapitali { get; set; } = new();
    public CCampoBool CasellaLocazioniBrevi { get; set; } = new();
    public CCampoBool CasellaAltreRitenute { get; set; } = new();

    #endregion CAMPI

    /// <summary>
    /// Costruttore.
    /// </summary>
    public C770_2025_B_GestioneSeparata_Dato()
    {
        // Occupies positions 1152–1167 (1152 + 16 − 1), so the first flag starts right after, at
        // 1168.
        ConfiguraCampoPosizionale(AltroIncaricato, 1152, 16);

        // The six flags fill consecutive positions 1168–1173 with no gap, so adding or widening
        // one means shifting every later position.
        ConfiguraCampoPosizionale(CasellaSostituto, 1168, 1);
        ConfiguraCampoPosizionale(CasellaDipendente, 1169, 1);
        ConfiguraCampoPosizionale(CasellaAutonomo, 1170, 1);
        ConfiguraCampoPosizionale(CasellaCapitali, 1171, 1);
        ConfiguraCampoPosizionale(CasellaLocazioniBrevi, 1172, 1);
        ConfiguraCampoPosizionale(CasellaAltreRitenute, 1173, 1);
    }
}
