using StruttureTracciati.Campi;
using System.Collections.Generic;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2026;

/// <summary>
/// Rappresenta il record D Dati del CU 2026
/// </summary>
public class CCU_2026_RecordD_SostitutoImposta : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// This group is the first occurrence of the keyed "DA" block within the D record; the
    /// Percettore and Firma groups share the same identifier and follow at occurrences 2 and 3.
    /// </summary>
    public override int GetPosizionePrimaOccorrenza()
    {
        // Position 1 matches the second argument passed to every ConfiguraCampoNonPosizionale call
        // in this class's constructor, so both must change together.
        return 1;
    }

    /// <summary>
    /// Only a single occurrence of the withholding-agent group is allowed per D record.
    /// </summary>
    public override int GetMassimoNumeroOccorrenze()
    {
        return 1;
    }

    /// <summary>
    /// All three D groups return "DA"; they are told apart only by their first-occurrence position,
    /// so two groups must never return the same identifier and position.
    /// </summary>
    public override string GetIdentificativo()
    {
        return "DA";
    }

    /// <summary>
    /// Codice fiscale del sostituto d'imposta emittente il modello CU (16 caratteri)
    /// </summary>
    public CCampoStringa CodiceFiscale { get; set; } = new();

    /// <summary>
    /// Cognome del sostituto d'imposta o denominazione in caso di persona giuridica (60 caratteri)
    /// </summary>
    public CCampoStringa CognomeDenominazione { get; set; } = new();

    /// <summary>
    /// Nome del sostituto d'imposta (20 caratteri)
    /// </summary>
    public CCampoStringa Nome { get; set; } = new();

    /// <summary>
    /// Comune di residenza del sostituto d'imposta (40 caratteri)
    /// </summary>
    public CCampoStringa ComuneResidenza { get; set; } = new();

    /// <summary>
    /// Sigla della provincia di residenza del sostituto d'imposta (2 caratteri)
    /// </summary>
    public CCampoStringa ProvinciaResidenza { get; set; } = new();

    /// <summary>
    /// CAP del comune di residenza del sostituto d'imposta (5 caratteri)
    /// </summary>
    public CCampoStringa CAP { get; set; } = new();

    /// <summary>
    /// Indirizzo di residenza del sostituto d'imposta (35 caratteri)
    /// </summary>
    public CCampoStringa Indirizzo { get; set; } = new();

    /// <summary>
    /// Telefono/Fax del sostituto d'imposta (12 caratteri)
    /// </summary>
    public CCampoStringa TelefonoFax { get; set; } = new();

    /// <summary>
    /// Indirizzo e-mail del sostituto d'imposta (100 caratteri)
    /// </summary>
    public CCampoStringa Email { get; set; } = new();

    /// <summary>
    /// Codice di attività del sostituto d'imposta (50 caratteri)
    /// </summary>
    public CCampoStringa CodiceAttività { get; set; } = new();

    /// <summary>
    /// Codice della sede (per enti) (4 caratteri)
    /// </summary>
    public CCampoStringa CodiceSede { get; set; } = new();

    /// <summary>
    /// Fields are numbered 1 to 11 in declaration order within occurrence 1; the numbers, not the
    /// property order, decide where each keyed field lands.
    /// </summary>
    public CCU_2026_RecordD_SostitutoImposta()
    {
        // Configurazione di CodiceFiscale
        ConfiguraCampoNonPosizionale(CodiceFiscale, 1, 1);

        // Configurazione di CognomeDenominazione
        ConfiguraCampoNonPosizionale(CognomeDenominazione, 2, 1);

        // Configurazione di Nome
        ConfiguraCampoNonPosizionale(Nome, 3, 1);

        // Configurazione di ComuneResidenza
        ConfiguraCampoNonPosizionale(ComuneResidenza, 4, 1);

        // Configurazione di ProvinciaResidenza
        ConfiguraCampoNonPosizionale(ProvinciaResidenza, 5, 1);

        // Configurazione di CAP
        ConfiguraCampoNonPosizionale(CAP, 6, 1);

        // Configurazione di Indirizzo
        ConfiguraCampoNonPosizionale(Indirizzo, 7, 1);

        // Configurazione di TelefonoFax
        ConfiguraCampoNonPosizionale(TelefonoFax, 8, 1);

        // Configurazione di Email
        ConfiguraCampoNonPosizionale(Email, 9, 1);

        // Configurazione di CodiceAttività
        ConfiguraCampoNonPosizionale(CodiceAttività, 10, 1);

        // Configurazione di CodiceSede
        ConfiguraCampoNonPosizionale(CodiceSede, 11, 1);
    }
}

/// <summary>
/// Rappresenta il record D Dati del CU 2026
/// </summary>
public class CCU_2026_RecordD_Percettore : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// Position 2 must stay in step with the occurrence argument (2) used in this class's
    /// constructor and must sit between the Sostituto (1) and Firma (3) groups.
    /// </summary>
    public override int GetPosizionePrimaOccorrenza()
    {
        return 2;
    }

    /// <summary>
    /// Only a single occurrence of the recipient group is allowed per D record.
    /// </summary>
    public override int GetMassimoNumeroOccorrenze()
    {
        return 1;
    }

    /// <summary>
    /// This shares the "DA" identifier with the other two D groups, and the position returned above
    /// is what separates it from them.
    /// </summary>
    public override string GetIdentificativo()
    {
        return "DA";
    }

    /// <summary>
    /// Codice fiscale del percettore (16 caratteri)
    /// </summary>
    public CCampoStringa CFPercettore { get; set; } = new();

    /// <summary>
    /// Cognome del percettore o denominazione in caso di persona giuridica (60 caratteri)
    /// </summary>
    public CCampoStringa CognomePercettore { get; set; } = new();

    /// <summary>
    /// Nome del percettore (20 caratteri)
    /// </summary>
    public CCampoStringa NomePercettore { get; set; } = new();

    /// <summary>
    /// Sesso del percettore (1 caratteri)
    /// </summary>
    public CCampoStringa SessoPercettore { get; set; } = new();

    /// <summary>
    /// Data di nascita del percettore (8 caratteri)
    /// </summary>
    public CCampoData DataNascitaPercettore { get; set; } = new();

    /// <summary>
    /// Comune di nascita del percettore (40 caratteri)
    /// </summary>
    public CCampoStringa ComuneNascitaPercettore { get; set; } = new();

    /// <summary>
    /// Sigla provincia del comune di nascita del percettore (2 caratteri)
    /// </summary>
    public CCampoStringa ProvinciaNascitaPercettore { get; set; } = new();

    /// <summary>
    /// Codici di categorie particolari (15 caratteri)
    /// </summary>
    public CCampoStringa CategorieParticolari { get; set; } = new();

    /// <summary>
    /// Eventi Eccezionali del percettore (2 caratteri)
    /// </summary>
    public CCampoIntero EventiEccezionali { get; set; } = new();

    /// <summary>
    /// Casi di esclusione invio telematico (2 caratteri)
    /// </summary>
    public CCampoIntero CasiEsclusione { get; set; } = new();

    /// <summary>
    /// Codice Stato estero del percettore non fiscalmente residente in Italia (4 caratteri)
    /// </summary>
    public CCampoIntero CodiceStatoEstero { get; set; } = new();

    /// <summary>
    /// Codice Identificativo fiscale del percettore non fiscalmente residente in Italia (28 caratteri)
    /// </summary>
    public CCampoStringa IdentificativoFiscaleEstero { get; set; } = new();

    /// <summary>
    /// Località di residenza estera del percettore non fiscalmente residente in Italia (40 caratteri)
    /// </summary>
    public CCampoStringa ResidenzaEstera { get; set; } = new();

    /// <summary>
    /// Flag Luogo di attinenza del percettore non fiscalmente residente (1 caratteri)
    /// </summary>
    public CCampoBool LuogoDiAttinenza { get; set; } = new();

    /// <summary>
    /// Via e numero civico dell'indirizzo estero del percettore (35 caratteri)
    /// </summary>
    public CCampoStringa ViaNumeroCivico { get; set; } = new();

    /// <summary>
    /// Flag Percettore titolare di reddito di pensione a cui non è attribuibile la determinazione del
    /// reddito secondo le modalità ordinarie (1 caratteri)
    /// </summary>
    public CCampoBool NonResidenti { get; set; } = new();

    /// <summary>
    /// Codice stato estero del percettore non residente (4 caratteri)
    /// </summary>
    public CCampoIntero CodiceStatoEstero1 { get; set; } = new();

    /// <summary>
    /// Flag Frontaliere (1 caratteri)
    /// </summary>
    public CCampoBool Frontaliere { get; set; } = new();

    /// <summary>
    /// Field numbering jumps from 11 to 40 at IdentificativoFiscaleEstero, so numbers 12 to 39 are
    /// left unassigned in this group; new fields must keep to the numbers given in the layout
    /// rather than simply continue the sequence.
    /// </summary>
    public CCU_2026_RecordD_Percettore()
    {
        // Configurazione di CFPercettore
        ConfiguraCampoNonPosizionale(CFPercettore, 1, 2);

        // Configurazione di CognomePercettore
        ConfiguraCampoNonPosizionale(CognomePercettore, 2, 2);

        // Configurazione di NomePercettore
        ConfiguraCampoNonPosizionale(NomePercettore, 3, 2);

        // Configurazione di SessoPercettore
        ConfiguraCampoNonPosizionale(SessoPercettore, 4, 2);

        // Configurazione di DataNascitaPercettore
        ConfiguraCampoNonPosizionale(DataNascitaPercettore, 5, 2);

        // Configurazione di ComuneNascitaPercettore
        ConfiguraCampoNonPosizionale(ComuneNascitaPercettore, 6, 2);

        // Configurazione di ProvinciaNascitaPercettore
        ConfiguraCampoNonPosizionale(ProvinciaNascitaPercettore, 7, 2);

        // Configurazione di CategorieParticolari
        ConfiguraCampoNonPosizionale(CategorieParticolari, 8, 2);

        // Configurazione di EventiEccezionali
        ConfiguraCampoNonPosizionale(EventiEccezionali, 9, 2);

        // Configurazione di CasiEsclusione
        ConfiguraCampoNonPosizionale(CasiEsclusione, 10, 2);

        // Configurazione di CodiceStatoEstero
        ConfiguraCampoNonPosizionale(CodiceStatoEstero, 11, 2);

        // Configurazione di IdentificativoFiscaleEstero
        ConfiguraCampoNonPosizionale(IdentificativoFiscaleEstero, 40, 2);

        // Configurazione di ResidenzaEstera
        ConfiguraCampoNonPosizionale(ResidenzaEstera, 41, 2);

        // Configurazione di LuogoDiAttinenza
        ConfiguraCampoNonPosizionale(LuogoDiAttinenza, 42, 2);

        // Configurazione di ViaNumeroCivico
        ConfiguraCampoNonPosizionale(ViaNumeroCivico, 43, 2);

        // Configurazione di NonResidenti
        ConfiguraCampoNonPosizionale(NonResidenti, 44, 2);

        // Configurazione di CodiceStatoEstero1
        ConfiguraCampoNonPosizionale(CodiceStatoEstero1, 45, 2);

        // Configurazione di Frontaliere
        ConfiguraCampoNonPosizionale(Frontaliere, 46, 2);
    }
}

/// <summary>
/// Rappresenta il record D Dati del CU 2026
/// </summary>
public class CCU_2026_RecordD_Firma : CGruppoCampiNonPosizionaliADE
{
    /// <summary>
    /// The signature group is occurrence 3 of "DA", the last of the three groups, and its two
    /// fields use 3 as their occurrence argument.
    /// </summary>
    public override int GetPosizionePrimaOccorrenza()
    {
        return 3;
    }

    /// <summary>
    /// The signature group may appear only once per D record.
    /// </summary>
    public override int GetMassimoNumeroOccorrenze()
    {
        return 1;
    }

    /// <summary>
    /// The identifier is shared with the other D groups and paired with position 3.
    /// </summary>
    public override string GetIdentificativo()
    {
        return "DA";
    }

    /// <summary>
    /// Data della firma (8 caratteri)
    /// </summary>
    public CCampoData DataFirmaSostitutoImposta { get; set; } = new();

    /// <summary>
    /// Firma del sostituto d'imposta/intermediario (1 caratteri)
    /// </summary>
    public CCampoBool Firma { get; set; } = new();

    /// <summary>
    /// Both fields pass occurrence 3, which must stay equal to the value returned by
    /// GetPosizionePrimaOccorrenza.
    /// </summary>
    public CCU_2026_RecordD_Firma()
    {
        // Configurazione di DataFirmaSostitutoImposta
        ConfiguraCampoNonPosizionale(DataFirmaSostitutoImposta, 1, 3);

        // Configurazione di Firma
        ConfiguraCampoNonPosizionale(Firma, 2, 3);
    }
}

/// <summary>
/// Rappresenta il record D Dati del CU 2026
/// </summary>
public class CCU_2026_D : CRecordADE
{
    /// <summary>
    /// Codice identificativo del record (1 caratteri) - valore: "D"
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
    /// Identificativo dell'invio (17 caratteri)
    /// </summary>
    public CCampoStringa IdentificativoInvio { get; set; } = new();

    /// <summary>
    /// Progressivo di dichiarazioni presenti nella fornitura (6 caratteri)
    /// </summary>
    public CCampoIntero ProgressivoDichiarazione { get; set; } = new();

    /// <summary>
    /// Spazio disposizione utente (14 caratteri)
    /// </summary>
    public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();

    /// <summary>
    /// Annullamento/Sostituzione (1 caratteri)
    /// </summary>
    public CCampoStringa AnnullamentoSostituzione { get; set; } = new();

    /// <summary>
    /// Filler (4 caratteri)
    /// </summary>
    public CCampoStringa Filler1 { get; set; } = new();

    /// <summary>
    /// Flag di conferma (1 caratteri)
    /// </summary>
    public CCampoBool FlagConferma { get; set; } = new();

    /// <summary>
    /// Gruppo Dati relativi al sostituto d'imposta
    /// </summary>
    public CCU_2026_RecordD_SostitutoImposta SostitutoImposta { get; set; } = new();

    /// <summary>
    /// Gruppo Dati relativi al percettore
    /// </summary>
    public CCU_2026_RecordD_Percettore Percettore { get; set; } = new();

    /// <summary>
    /// Signolo occorrenza del gruppo Dati relativo alla firma
    /// </summary>
    public CCU_2026_RecordD_Firma Firma { get; set; } = new();

    /// <summary>
    /// Collezione di record di tipo Sezione I - Altri dati fiscali (minimo:1, massimo:6)
    /// </summary>
    public List<CCU_2026_H> RecordH { get; set; } = new();

    /// <summary>
    /// Filler (8 caratteri)
    /// </summary>
    public CCampoStringa Filler2 { get; set; } = new();

    /// <summary>
    /// Crea un nuovo record D Dati del CU 2026
    /// </summary>
    public CCU_2026_D()
    {
        // Configurazione di TipoRecord
        ConfiguraCampoPosizionale(TipoRecord, 1, 1);
        // The fixed header of the D record ends at position 89, and the trailing filler starts at
        // position 1890 with 8 characters. The keyed groups and the H records are not given
        // positions here, so the space between positions 90 and 1889 is left for the
        // non-positional fields.
        TipoRecord.Valore = "D";

        // Configurazione di CFSostitutoImposta
        ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);

        // Configurazione di ProgressivoModulo
        ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);

        // Configurazione di CFPercipiente
        ConfiguraCampoPosizionale(CFPercipiente, 26, 16);

        // Configurazione di ProgressivoCertificazione
        ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);

        // Configurazione di IdentificativoInvio
        ConfiguraCampoPosizionale(IdentificativoInvio, 47, 17);

        // Configurazione di ProgressivoDichiarazione
        ConfiguraCampoPosizionale(ProgressivoDichiarazione, 64, 6);

        // Configurazione di SpazioDisposizioneUtente
        ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 70, 14);

        // Configurazione di AnnullamentoSostituzione
        ConfiguraCampoPosizionale(AnnullamentoSostituzione, 84, 1);

        // Configurazione di Filler1
        ConfiguraCampoPosizionale(Filler1, 85, 4);

        // Configurazione di FlagConferma
        ConfiguraCampoPosizionale(FlagConferma, 89, 1);

        // Configurazione di Filler2
        ConfiguraCampoPosizionale(Filler2, 1890, 8);
    }
}
