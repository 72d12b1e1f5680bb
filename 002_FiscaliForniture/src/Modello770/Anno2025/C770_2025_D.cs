using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2025;

/// <summary>
/// Record di tipo D del file telematico del modello 770/2025
/// </summary>
public class C770_2025_D : CRecordADE
{
    /// <summary>
    /// 001 (1:1) - A (sempre valorizzato)
    /// </summary>
    public CCampoStringa TipoRecord { get; set; } = new();

    /// <summary>
    /// 002 (2:16) - Codice Fiscale del soggetto dichiarante
    /// </summary>
    public CCampoStringa CFSoggettoDichiarante { get; set; } = new();

    /// <summary>
    /// 018 (18:8) - N Numero Progressivo del Modulo
    /// </summary>
    public CCampoIntero ProgressivoModulo { get; set; } = new();

    /// <summary>
    /// 026 (26:3) - B
    /// </summary>
    public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();

    /// <summary>
    /// 029 (29:25) - B
    /// </summary>
    public CCampoStringa Filler { get; set; } = new();

    /// <summary>
    /// 054 (54:20) - B Spazio a disposizione dell'utente per l'identificazione della dichiarazione
    /// </summary>
    public CCampoStringa SpazioDisposizioneUtente_IdentificazioneDichiarazione { get; set; } = new();

    /// <summary>
    /// 074 (74:16) - A - Codice fiscale del produttore del software. Il campo compare solo se l'elaborazione del file è stata effettuata tramite un prodotto software che rispetta le specifiche delle “Regole tecniche per la predisposizione del file per la presentazione dei modelli dichiarativi in via telematica” pubblicate nell'Allegato 1 del provvedimento del 5 agosto 2020 ed aggiornato dal decreto del 10 febbraio 2022. Il campo non compare se il file è frutto di una elaborazione priva dei requisiti richiesti. Il campo compare soltanto qualora la macro PRODSOFT sia generata correttamente e sia disponibile il codice fiscale del produttore (CSOGEPRO). Qualora la macro PRODSOFT non contenga informazioni perché l’elaborazione del file non ha rispettato le specifiche previste, non sarà compilata la tabella di controllo della presente scheda.
    /// </summary>
    public CCampoStringa IdentificativoProduttoreSoftware { get; set; } = new();

    /// <summary>
    /// Sezione SX - Cessione/accolto credito
    /// </summary>
    public C770_2025_SX SX { get; set; } = new();

    /// <summary>
    /// Sezione ST - Eccedenze di versamento a seguito di riconoscimento di crediti/rimborsi/interessi
    /// </summary>
    public C770_2025_ST ST { get; set; } = new();

    /// <summary>
    /// 1890 (1890:8) - B
    /// </summary>
    public CCampoStringa Filler1 { get; set; } = new();

    /// <summary>
    /// Costruttore.
    /// </summary>
    public C770_2025_D()
    {
        // The record type is fixed in the constructor so every new instance is written and
        // recognised as a D record, whatever the field's summary says.
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        TipoRecord.Valore = "D";
        ConfiguraCampoPosizionale(CFSoggettoDichiarante, 2, 16);

        // Eight digits at 18 to 25; the following field starts at 26, so widening it would
        // overlap.
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);

        ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);

        // Filler covers 29 to 53, which leaves 54 to 73 for the user identification and 74 to 89
        // for the software producer's code.
        ConfiguraCampoPosizionale(Filler, 29, 25);

        ConfiguraCampoPosizionale(SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);

        ConfiguraCampoPosizionale(IdentificativoProduttoreSoftware, 74, 16);

        // SX and ST get no fixed position here because they are non-positional groups. Filler1
        // ends the record at 1897 (1890 + 8 - 1), the same end as the Z record's filler.
        ConfiguraCampoPosizionale(Filler1, 1890, 8);
    }
}
