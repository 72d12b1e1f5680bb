/*
 * Picks the record class for each type letter of a CUR25 supply and, on import, attaches every D
 * record to the most recent B and every H record to the most recent D of that B, so records must
 * arrive in B, D, H order. It also builds a CCondominioFiscali from three fields of a B record.
 */
using StruttureTracciati;
using System.Linq;

namespace Fiscali.Forniture.CU.Anno2025;

using Common;

public class CCU_2025 : CCUBase
{
  public override string EstensioneFile => "cur";

  public override string GetCodiceFornitura() => "CUR25";

  public override int GetAnnoFiscale() => 2024;

  public override CRecord DoIstanziaRecord(string pTipoRecord)
  {
    // Lower-casing makes "D" and "d" equal; any other letter yields null, and a null type throws
    // before the switch.
    switch (pTipoRecord.ToLower())
    {
      case "a": return new CCU_2025_A();
      case "b": return new CCU_2025_B();
      case "d": return new CCU_2025_D();
      case "h": return new CCU_2025_H();
      case "z": return new CCU_2025_Z();
      default: return null;
    }
  }

  public override void GestisciRecordImportato(CRecord pRecord)
  {
    base.GestisciRecordImportato(pRecord); // fondamentale [!!!]
    if (pRecord is CCU_2025_D)
    {
      // The last entry of RecordTracciato must be a B record, or this cast throws.
      var lRecordB = (CCU_2025_B)RecordTracciato.Last();
      pRecord.ContenutoIn = lRecordB;
      lRecordB.RecordD.Add(pRecord as CCU_2025_D);
    }
    if (pRecord is CCU_2025_H)
    {
      var lRecordB = (CCU_2025_B)RecordTracciato.Last();
      // Last throws if that B has no D yet, so an H read straight after a B fails here.
      var lRecordD = lRecordB.RecordD.Last();
      pRecord.ContenutoIn = lRecordD;
      lRecordD.RecordH.Add(pRecord as CCU_2025_H);
    }
  }

  protected override CCondominioFiscali IstanziaCondominioFiscali(Forniture.Struttura.CRecordADE_SostitutoImposta pRecord)
  {
    var lRecord = (CCU_2025_B)pRecord;
    var lCondominioFiscali = new CCondominioFiscali();
    lCondominioFiscali.CodiceFiscale = lRecord.CFSostitutoImposta.Valore;
    lCondominioFiscali.Denominazione = lRecord.Denominazione.Valore;
    lCondominioFiscali.CodiceFiscaleAmministratore = lRecord.CFRappresentante.Valore;
    return lCondominioFiscali;
  }

  // --------------------------------------------------------------------

  public override void Stampa()
  {
  }
}
