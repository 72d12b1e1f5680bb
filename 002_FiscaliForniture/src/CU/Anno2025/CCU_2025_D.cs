/*
 * Describes the D record: eleven positional fields in columns 1 to 89, a trailing filler at 1890
 * to 1897, three groups of non-positional fields that share the identifier "DA", and the list of H
 * records that CCU_2025 attaches during import. Each group states its position (1, 2 or 3) through
 * GetPosizionePrimaOccorrenza. It passes that same number as the second argument of
 * ConfiguraCampoNonPosizionale, with the field's number inside the group as the first argument.
 * Every group allows a single occurrence.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using System.Collections.Generic;

namespace Fiscali.Forniture.CU.Anno2025;

using Forniture.Struttura;

/// <summary>
/// Position 1 of the "DA" fields: eleven string fields numbered 1 to 11 in declaration order.
/// </summary>
public class CCU_2025_RecordD_SostitutoImposta : CGruppoCampiNonPosizionaliADE
{
  public CCampoStringa CodiceFiscale { get; set; } = new();
  public CCampoStringa CognomeDenominazione { get; set; } = new();
  public CCampoStringa Nome { get; set; } = new();
  public CCampoStringa ComuneResidenza { get; set; } = new();
  public CCampoStringa ProvinciaResidenza { get; set; } = new();
  public CCampoStringa CAP { get; set; } = new();
  public CCampoStringa Indirizzo { get; set; } = new();
  public CCampoStringa TelefonoFax { get; set; } = new();
  public CCampoStringa Email { get; set; } = new();
  public CCampoStringa CodiceAttività { get; set; } = new();
  public CCampoStringa CodiceSede { get; set; } = new();
  public override int GetPosizionePrimaOccorrenza() => 1;
  public override int GetMassimoNumeroOccorrenze() => 1;
  public override string GetIdentificativo() => "DA";

  public CCU_2025_RecordD_SostitutoImposta()
  {
    // The first argument is the field number inside the group; the second repeats this group's
    // position, 1.
    ConfiguraCampoNonPosizionale(CodiceFiscale, 1, 1);
    ConfiguraCampoNonPosizionale(CognomeDenominazione, 2, 1);
    ConfiguraCampoNonPosizionale(Nome, 3, 1);
    ConfiguraCampoNonPosizionale(ComuneResidenza, 4, 1);
    ConfiguraCampoNonPosizionale(ProvinciaResidenza, 5, 1);
    ConfiguraCampoNonPosizionale(CAP, 6, 1);
    ConfiguraCampoNonPosizionale(Indirizzo, 7, 1);
    ConfiguraCampoNonPosizionale(TelefonoFax, 8, 1);
    ConfiguraCampoNonPosizionale(Email, 9, 1);
    ConfiguraCampoNonPosizionale(CodiceAttività, 10, 1);
    ConfiguraCampoNonPosizionale(CodiceSede, 11, 1);
  }
}

// ---

public class CCU_2025_RecordD_Percettore : CGruppoCampiNonPosizionaliADE
{
  /// <summary>
  /// Position 2 of the "DA" fields, mixing string, date, integer and flag fields.
  /// </summary>
  public CCampoStringa CFPercettore { get; set; } = new();
  public CCampoStringa CognomePercettore { get; set; } = new();
  public CCampoStringa NomePercettore { get; set; } = new();
  public CCampoStringa SessoPercettore { get; set; } = new();
  public CCampoData DataNascitaPercettore { get; set; } = new();
  public CCampoStringa ComuneNascitaPercettore { get; set; } = new();
  public CCampoStringa ProvinciaNascitaPercettore { get; set; } = new();
  public CCampoStringa CategorieParticolari { get; set; } = new();
  public CCampoIntero EventiEccezionali { get; set; } = new();
  public CCampoIntero CasiEsclusione { get; set; } = new();
  public CCampoIntero CodiceStatoEstero { get; set; } = new();
  public CCampoStringa IdentificativoFiscaleEstero { get; set; } = new();
  public CCampoStringa ResidenzaEstera { get; set; } = new();
  public CCampoBool LuogoDiAttinenza { get; set; } = new();
  public CCampoStringa ViaNumeroCivico { get; set; } = new();
  public CCampoBool NonResidenti { get; set; } = new();
  public CCampoIntero CodiceStatoEstero1 { get; set; } = new();
  public CCampoBool Frontaliere { get; set; } = new();
  public override int GetPosizionePrimaOccorrenza() => 2;
  public override int GetMassimoNumeroOccorrenze() => 1;
  public override string GetIdentificativo() => "DA";

  public CCU_2025_RecordD_Percettore()
  {
    // Field numbers run from 1 to 11, then jump to 40 to 46; no field here takes numbers 12 to 39.
    ConfiguraCampoNonPosizionale(CFPercettore, 1, 2);
    ConfiguraCampoNonPosizionale(CognomePercettore, 2, 2);
    ConfiguraCampoNonPosizionale(NomePercettore, 3, 2);
    ConfiguraCampoNonPosizionale(SessoPercettore, 4, 2);
    ConfiguraCampoNonPosizionale(DataNascitaPercettore, 5, 2);
    ConfiguraCampoNonPosizionale(ComuneNascitaPercettore, 6, 2);
    ConfiguraCampoNonPosizionale(ProvinciaNascitaPercettore, 7, 2);
    ConfiguraCampoNonPosizionale(CategorieParticolari, 8, 2);
    ConfiguraCampoNonPosizionale(EventiEccezionali, 9, 2);
    ConfiguraCampoNonPosizionale(CasiEsclusione, 10, 2);
    ConfiguraCampoNonPosizionale(CodiceStatoEstero, 11, 2);
    ConfiguraCampoNonPosizionale(IdentificativoFiscaleEstero, 40, 2);
    ConfiguraCampoNonPosizionale(ResidenzaEstera, 41, 2);
    ConfiguraCampoNonPosizionale(LuogoDiAttinenza, 42, 2);
    ConfiguraCampoNonPosizionale(ViaNumeroCivico, 43, 2);
    ConfiguraCampoNonPosizionale(NonResidenti, 44, 2);
    // This is a separate field from CodiceStatoEstero, which has number 11; this one is bound to
    // number 45.
    ConfiguraCampoNonPosizionale(CodiceStatoEstero1, 45, 2);
    ConfiguraCampoNonPosizionale(Frontaliere, 46, 2);
  }
}

// ---

public class CCU_2025_RecordD_Firma : CGruppoCampiNonPosizionaliADE
{
  /// <summary>
  /// Position 3 of the "DA" fields: a date numbered 1 and a flag numbered 2.
  /// </summary>
  public CCampoData DataFirmaSostitutoImposta { get; set; } = new();
  public CCampoBool Firma { get; set; } = new();
  public override int GetPosizionePrimaOccorrenza() => 3;
  public override int GetMassimoNumeroOccorrenze() => 1;
  public override string GetIdentificativo() => "DA";

  public CCU_2025_RecordD_Firma()
  {
    ConfiguraCampoNonPosizionale(DataFirmaSostitutoImposta, 1, 3);
    ConfiguraCampoNonPosizionale(Firma, 2, 3);
  }
}

// ---

public class CCU_2025_D : CRecordADE
{
  /// <summary>
  /// Declared and placed at column 1 here, then set to "D" in the constructor.
  /// </summary>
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
  /// <summary>
  /// The three groups are created with the record and get no column range in the constructor,
  /// unlike the positional fields.
  /// </summary>
  public CCU_2025_RecordD_SostitutoImposta SostitutoImposta { get; set; } = new();
  public CCU_2025_RecordD_Percettore Percettore { get; set; } = new();
  public CCU_2025_RecordD_Firma Firma { get; set; } = new();
  /// <summary>
  /// Outside the layout. It fills only in CCU_2025.GestisciRecordImportato, which adds each
  /// imported H while this D is the last entry in RecordD of the last B.
  /// </summary>
  public List<CCU_2025_H> RecordH { get; set; } = [];
  public CCampoStringa Filler2 { get; set; } = new();

  public CCU_2025_D()
  {
    ConfiguraCampoPosizionale(TipoRecord, 1, 1);
    TipoRecord.Valore = "D"; //setting fisso
    ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
    ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
    ConfiguraCampoPosizionale(CFPercipiente, 26, 16);
    // Starts chain from the previous field: 26+16=42 here, then 42+5=47 for IdentificativoInvio.
    ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);
    ConfiguraCampoPosizionale(IdentificativoInvio, 47, 17);
    ConfiguraCampoPosizionale(ProgressivoDichiarazione, 64, 6);
    ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 70, 14);
    ConfiguraCampoPosizionale(AnnullamentoSostituzione, 84, 1);
    ConfiguraCampoPosizionale(Filler1, 85, 4);
    // Last field of the leading block, at the single column 89; no positional field is set for
    // columns 90 to 1889.
    ConfiguraCampoPosizionale(FlagConferma, 89, 1);
    // 1890+8-1=1897 closes the record at the same column as A and B.
    ConfiguraCampoPosizionale(Filler2, 1890, 8);
  }
}
