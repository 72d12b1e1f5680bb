using StruttureTracciati.Campi;
using System.Collections.Generic;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2026;

/// <summary>
/// Rappresenta il record B Identificativo del soggetto che effettua l'invio del CU 2026
/// </summary>
public class CCU_2026_B : CRecordADE_SostitutoImposta
{
    /// <summary>
    /// Codice identificativo del record (1 caratteri) - valore: "B"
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
    /// Filler (34 caratteri)
    /// </summary>
    public CCampoStringa Filler1 { get; set; } = new();

    /// <summary>
    /// Campo utente (14 caratteri) - ID FORNITURA
    /// </summary>
    public CCampoStringa CampoUtente { get; set; } = new();

    /// <summary>
    /// Codice fiscale del produttore del software (16 caratteri)
    /// </summary>
    public CCampoStringa CFProduttore { get; set; } = new();

    /// <summary>
    /// Filler (1 caratteri)
    /// </summary>
    public CCampoStringa Filler2 { get; set; } = new();

    /// <summary>
    /// Flag Certificazioni da annullare (1 caratteri)
    /// </summary>
    public CCampoBool CertificazioniDaAnnullare { get; set; } = new();

    /// <summary>
    /// Flag Certificazioni da sostituire (1 caratteri)
    /// </summary>
    public CCampoBool CertificazioniDaSostituire { get; set; } = new();

    /// <summary>
    /// Cognome del sostituto d'imposta (24 caratteri)
    /// </summary>
    public CCampoStringa Cognome { get; set; } = new();

    /// <summary>
    /// Nome del sostituto d'imposta (20 caratteri)
    /// </summary>
    public CCampoStringa Nome { get; set; } = new();

    /// <summary>
    /// Denominazione del sostituto d'imposta diverso da persona fisica (60 caratteri)
    /// </summary>
    public CCampoStringa Denominazione { get; set; } = new();

    /// <summary>
    /// Indirizzo e-mail del sostituto d'imposta (100 caratteri)
    /// </summary>
    public CCampoStringa IndirizzoEmail { get; set; } = new();

    /// <summary>
    /// Telefono/Fax del sostituto d'imposta (12 caratteri)
    /// </summary>
    public CCampoStringa TelefonoFax { get; set; } = new();

    /// <summary>
    /// Codice evento eccezionale del sostituto d'imposta (2 caratteri)
    /// </summary>
    public CCampoIntero EventiEccezionali { get; set; } = new();

    /// <summary>
    /// Codice Fiscale del rappresentante firmatario (16 caratteri)
    /// </summary>
    public CCampoStringa CFRappresentante { get; set; } = new();

    /// <summary>
    /// Codice carica (2 caratteri)
    /// </summary>
    public CCampoIntero CodiceCaricaRappresentante { get; set; } = new();

    /// <summary>
    /// Cognome del rappresentante firmatario (24 caratteri)
    /// </summary>
    public CCampoStringa CognomeRappresentante { get; set; } = new();

    /// <summary>
    /// Nome del rappresentante firmatario (20 caratteri)
    /// </summary>
    public CCampoStringa NomeRappresentante { get; set; } = new();

    /// <summary>
    /// Codice Fiscale della società diversa da persona fisica dichiarante (11 caratteri)
    /// </summary>
    public CCampoStringa CFSocietàDichiarante { get; set; } = new();

    /// <summary>
    /// Filler (18 caratteri)
    /// </summary>
    public CCampoStringa Filler3 { get; set; } = new();

    /// <summary>
    /// Numero complessivo delle comunicazioni trasmesse (8 caratteri)
    /// </summary>
    public CCampoIntero NumeroComunicazioni { get; set; } = new();

    /// <summary>
    /// Flag Casella di controllo Quadro CT (1 caratteri)
    /// </summary>
    public CCampoBool CasellaQuadroCT { get; set; } = new();

    /// <summary>
    /// Flag Firma (1 caratteri)
    /// </summary>
    public CCampoBool Firma { get; set; } = new();

    /// <summary>
    /// Codice Fiscale dell'intermediario o del responsabile dell'assistenza fiscale Caf (16 caratteri)
    /// </summary>
    public CCampoStringa CFIntermediario { get; set; } = new();

    /// <summary>
    /// Impegno alla trasmissione (1 caratteri)
    /// </summary>
    public CCampoIntero ImpegnoTrasmissione { get; set; } = new();

    /// <summary>
    /// Data impegno (8 caratteri)
    /// </summary>
    public CCampoData DataImpegno { get; set; } = new();

    /// <summary>
    /// Firma intermediario (1 caratteri)
    /// </summary>
    public CCampoBool FirmaIntermediario { get; set; } = new();

    /// <summary>
    /// Filler (89 caratteri)
    /// </summary>
    public CCampoStringa Filler4 { get; set; } = new();

    /// <summary>
    /// Flag Casella casi particolari (1 caratteri)
    /// </summary>
    public CCampoBool CasellaCasiParticolari { get; set; } = new();

    /// <summary>
    /// Filler (1316 caratteri)
    /// </summary>
    public CCampoStringa Filler5 { get; set; } = new();

    /// <summary>
    /// Spazio Riservato (20 caratteri)
    /// </summary>
    public CCampoStringa SpazioRiservato { get; set; } = new();

    /// <summary>
    /// Filler (34 caratteri)
    /// </summary>
    public CCampoStringa Filler6 { get; set; } = new();

    /// <summary>
    /// Collezione di record di tipo Dati del CU (minimo:1, massimo:2000)
    /// </summary>
    public List<CCU_2026_D> RecordD { get; set; } = new();

    /// <summary>
    /// Crea un nuovo record B Identificativo del soggetto che effettua l'invio del CU 2026
    /// </summary>
    public CCU_2026_B()
    {
        // Configurazione di TipoRecord
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        // The B record is fixed width and its configured fields run contiguously from position 1
        // to 1897 (the last filler starts at 1864 and spans 34), so changing any length means
        // shifting every later start position. The record type is set here right after its
        // one-character slot at position 1 is configured, and every other field is left to be
        // filled by the caller.
        TipoRecord.Valore = "B";

        // Configurazione di CFSostitutoImposta
        ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);

        // Configurazione di ProgressivoModulo
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);

        // Configurazione di Filler1
        ConfiguraCampoPosizionale(Filler1, 26, 34);

        // Configurazione di CampoUtente
        ConfiguraCampoPosizionale(CampoUtente, 60, 14);

        // Configurazione di CFProduttore
        ConfiguraCampoPosizionale(CFProduttore, 74, 16);

        // Configurazione di Filler2
        ConfiguraCampoPosizionale(Filler2, 90, 1);

        // Configurazione di CertificazioniDaAnnullare
        ConfiguraCampoPosizionale(CertificazioniDaAnnullare, 91, 1);

        // Configurazione di CertificazioniDaSostituire
        ConfiguraCampoPosizionale(CertificazioniDaSostituire, 92, 1);

        // Configurazione di Cognome
        ConfiguraCampoPosizionale(Cognome, 93, 24);

        // Configurazione di Nome
        ConfiguraCampoPosizionale(Nome, 117, 20);

        // Configurazione di Denominazione
        ConfiguraCampoPosizionale(Denominazione, 137, 60);

        // Configurazione di IndirizzoEmail
        ConfiguraCampoPosizionale(IndirizzoEmail, 197, 100);

        // Configurazione di TelefonoFax
        ConfiguraCampoPosizionale(TelefonoFax, 297, 12);

        // Configurazione di EventiEccezionali
        ConfiguraCampoPosizionale(EventiEccezionali, 309, 2);

        // Configurazione di CFRappresentante
        ConfiguraCampoPosizionale(CFRappresentante, 311, 16);

        // Configurazione di CodiceCaricaRappresentante
        ConfiguraCampoPosizionale(CodiceCaricaRappresentante, 327, 2);

        // Configurazione di CognomeRappresentante
        ConfiguraCampoPosizionale(CognomeRappresentante, 329, 24);

        // Configurazione di NomeRappresentante
        ConfiguraCampoPosizionale(NomeRappresentante, 353, 20);

        // Configurazione di CFSocietàDichiarante
        ConfiguraCampoPosizionale(CFSocietàDichiarante, 373, 11);

        // Configurazione di Filler3
        ConfiguraCampoPosizionale(Filler3, 384, 18);

        // Configurazione di NumeroComunicazioni
        ConfiguraCampoPosizionale(NumeroComunicazioni, 402, 8);

        // Configurazione di CasellaQuadroCT
        ConfiguraCampoPosizionale(CasellaQuadroCT, 410, 1);

        // Configurazione di Firma
        ConfiguraCampoPosizionale(Firma, 411, 1);

        // Configurazione di CFIntermediario
        ConfiguraCampoPosizionale(CFIntermediario, 412, 16);

        // Configurazione di ImpegnoTrasmissione
        ConfiguraCampoPosizionale(ImpegnoTrasmissione, 428, 1);

        // Configurazione di DataImpegno
        ConfiguraCampoPosizionale(DataImpegno, 429, 8);

        // Configurazione di FirmaIntermediario
        ConfiguraCampoPosizionale(FirmaIntermediario, 437, 1);

        // Configurazione di Filler4
        ConfiguraCampoPosizionale(Filler4, 438, 89);

        // Configurazione di CasellaCasiParticolari
        ConfiguraCampoPosizionale(CasellaCasiParticolari, 527, 1);

        // Configurazione di Filler5
        ConfiguraCampoPosizionale(Filler5, 528, 1316);

        // Configurazione di SpazioRiservato
        ConfiguraCampoPosizionale(SpazioRiservato, 1844, 20);

        // Configurazione di Filler6
        ConfiguraCampoPosizionale(Filler6, 1864, 34);
    }
}
