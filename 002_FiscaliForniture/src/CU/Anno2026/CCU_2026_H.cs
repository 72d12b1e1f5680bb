using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2026;

/// <summary>
/// Rappresenta il record H Altri dati fiscali del CU 2026
/// </summary>
public class CModelloCU_2026_H_LavoroAutonomo : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// The "AU" identifier marks the self-employment group within the H record; it differs from the
    /// "DA" groups used in D.
    /// </summary>
    public override string GetIdentificativo()
    {
        return "AU";
    }

    /// <summary>
    /// The self-employment group may appear only once per H record.
    /// </summary>
    public override int GetMassimoNumeroOccorrenze()
    {
        return 1;
    }

    /// <summary>
    /// Position 1 is the occurrence argument passed to every field configured in this class's
    /// constructor.
    /// </summary>
    public override int GetPosizionePrimaOccorrenza()
    {
        return 1;
    }

    /// <summary>
    /// Causale (1 caratteri)
    /// </summary>
    public CCampoStringa Causale { get; set; } = new();

    /// <summary>
    /// Importo lordo corrisposto-imponibile previdenziale (9 caratteri)
    /// </summary>
    public CCampoDecimale ImportoLordoCorrisposto { get; set; } = new();

    /// <summary>
    /// Ammontare non soggetto a ritenuta (11 caratteri)
    /// </summary>
    public CCampoDecimale AmmontareNonSoggettoRitenuta { get; set; } = new();

    /// <summary>
    /// Codice (2 caratteri)
    /// </summary>
    public CCampoIntero Codice { get; set; } = new();

    /// <summary>
    /// Altre somme non soggette a ritenuta (11 caratteri)
    /// </summary>
    public CCampoDecimale AltreSommeNonSoggetteRitenuta { get; set; } = new();

    /// <summary>
    /// Imponibile (11 caratteri)
    /// </summary>
    public CCampoDecimale Imponibile { get; set; } = new();

    /// <summary>
    /// Ritenute d'Acconto (11 caratteri)
    /// </summary>
    public CCampoDecimale RitenuteAcconto { get; set; } = new();

    /// <summary>
    /// Field numbers start at 1 and then jump to 4, so numbers 2 and 3 are unassigned in this group
    /// and later fields keep their layout numbers.
    /// </summary>
    public CModelloCU_2026_H_LavoroAutonomo()
    {
        // Configurazione di Causale
        ConfiguraCampoNonPosizionale(Causale, 1, 1);

        // Configurazione di ImportoLordoCorrisposto
        ConfiguraCampoNonPosizionale(ImportoLordoCorrisposto, 4, 1);

        // Configurazione di AmmontareNonSoggettoRitenuta
        ConfiguraCampoNonPosizionale(AmmontareNonSoggettoRitenuta, 5, 1);

        // Configurazione di Codice
        ConfiguraCampoNonPosizionale(Codice, 6, 1);

        // Configurazione di AltreSommeNonSoggetteRitenuta
        ConfiguraCampoNonPosizionale(AltreSommeNonSoggetteRitenuta, 7, 1);

        // Configurazione di Imponibile
        ConfiguraCampoNonPosizionale(Imponibile, 8, 1);

        // Configurazione di RitenuteAcconto
        ConfiguraCampoNonPosizionale(RitenuteAcconto, 9, 1);
    }
}

/// <summary>
/// Rappresenta il record H Altri dati fiscali del CU 2026
/// </summary>
public class CCU_2026_H : CRecordADE
{
    /// <summary>
    /// Codice identificativo del record (1 caratteri) - valore: "H"
    /// </summary>
    public CCampoStringa TipoRecord { get; set; } = new();

    /// <summary>
    /// Codice Fiscale del sostituto d'imposta (16 caratteri)
    /// </summary>
    public CCampoStringa CFSostitutoImposta { get; set; } = new();

    /// <summary>
    /// Progressivo del modulo all'interno del file (8 caratteri)
    /// </summary>
    public CCampoIntero ProgressivoModulo { get; set; } = new();

    /// <summary>
    /// Codice Fiscale del contribuente a cui è intestato il CU (16 caratteri)
    /// </summary>
    public CCampoStringa CFPercipiente { get; set; } = new();

    /// <summary>
    /// Progressivo univoco della certificazione. Il progressivo è assegnato univocamente a ciascun
    /// percipiente da ciascun sostituto d'imposta. (5 caratteri)
    /// </summary>
    public CCampoIntero ProgressivoCertificazione { get; set; } = new();

    /// <summary>
    /// Filler (17 caratteri)
    /// </summary>
    public CCampoStringa Filler { get; set; } = new();

    /// <summary>
    /// Spazio disposizione utente (6 caratteri)
    /// </summary>
    public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();

    /// <summary>
    /// Filler (20 caratteri)
    /// </summary>
    public CCampoStringa Filler1 { get; set; } = new();

    /// <summary>
    /// Gruppo Dati relativi al lavoro autonomo
    /// </summary>
    public CModelloCU_2026_H_LavoroAutonomo LavoroAutonomo { get; set; } = new();

    /// <summary>
    /// Filler (8 caratteri)
    /// </summary>
    public CCampoStringa Filler2 { get; set; } = new();

    /// <summary>
    /// Crea un nuovo record H Altri dati fiscali del CU 2026
    /// </summary>
    public CCU_2026_H()
    {
        // Configurazione di TipoRecord
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        // Like D, the H record fixes only its header up to position 89 and a filler at positions
        // 1890 to 1897, leaving the space between them for the keyed self-employment fields.
        TipoRecord.Valore = "H";

        // Configurazione di CFSostitutoImposta
        ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);

        // Configurazione di ProgressivoModulo
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);

        // Configurazione di CFPercipiente
        ConfiguraCampoPosizionale(CFPercipiente, 26, 16);

        // Configurazione di ProgressivoCertificazione
        ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);

        // Configurazione di Filler
        ConfiguraCampoPosizionale(Filler, 47, 17);

        // Configurazione di SpazioDisposizioneUtente
        ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 64, 6);

        // Configurazione di Filler1
        ConfiguraCampoPosizionale(Filler1, 70, 20);

        // Configurazione di Filler2
        ConfiguraCampoPosizionale(Filler2, 1890, 8);
    }
}
