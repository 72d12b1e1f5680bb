/*
 * Describes the A header record: fixes its type letter to "A" and lays out four string fields by
 * 1-based start column and length.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.CU.Anno2025;

using Forniture.Struttura;

public class CCU_2025_A : CRecordADE_Testa
{
  public CCampoStringa Filler1 { get; set; } = new();
  public CCampoStringa CampoUtente { get; set; } = new();
  public CCampoStringa Filler2 { get; set; } = new();
  public CCampoStringa SpazioRiservato { get; set; } = new();

  public CCU_2025_A()
  {
    TipoRecord.Valore = "A"; //setting fisso
    // The fields run back to back: 39+491=530, 530+100=630, 630+1068=1698, 1698+200=1898, so they
    // end at column 1897, like the B and D records.
    ConfiguraCampoPosizionale(Filler1, 39, 491);
    ConfiguraCampoPosizionale(CampoUtente, 530, 100);
    ConfiguraCampoPosizionale(Filler2, 630, 1068);
    ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
  }
}
