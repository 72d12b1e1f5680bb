/*
 * Describes a non-positional field group with identifier "AU" at position 1, allowed once. It
 * binds a string causale, an integer code and five decimal amounts to field numbers 1 and 4 to 9.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.CU.Anno2025;

using Forniture.Struttura;

public class CModelloCU_2025_H_LavoroAutonomo : CGruppoCampiNonPosizionaliADE
{
  public override string GetIdentificativo() => "AU";

  public override int GetMassimoNumeroOccorrenze() => 1;

  public override int GetPosizionePrimaOccorrenza() => 1;

  public CCampoStringa Causale { get; set; } = new();
  public CCampoDecimale ImportoLordoCorrisposto { get; set; } = new();
  public CCampoDecimale AmmontareNonSoggettoRitenuta { get; set; } = new();
  public CCampoIntero Codice { get; set; } = new();
  public CCampoDecimale AltreSommeNonSoggetteRitenuta { get; set; } = new();
  public CCampoDecimale Imponibile { get; set; } = new();
  public CCampoDecimale RitenuteAcconto { get; set; } = new();

  public CModelloCU_2025_H_LavoroAutonomo()
  {
    // Numbers 2 and 3 are skipped; the second argument, 1, repeats the group position returned by
    // GetPosizionePrimaOccorrenza.
    ConfiguraCampoNonPosizionale(Causale, 1, 1);
    ConfiguraCampoNonPosizionale(ImportoLordoCorrisposto, 4, 1);
    ConfiguraCampoNonPosizionale(AmmontareNonSoggettoRitenuta, 5, 1);
    ConfiguraCampoNonPosizionale(Codice, 6, 1);
    ConfiguraCampoNonPosizionale(AltreSommeNonSoggetteRitenuta, 7, 1);
    ConfiguraCampoNonPosizionale(Imponibile, 8, 1);
    ConfiguraCampoNonPosizionale(RitenuteAcconto, 9, 1);
  }
}
