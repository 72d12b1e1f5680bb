/*
 * Describes the LavoroAutonomo field group of the CU H record. It is a non-positional group
 * identified by "AU", with at most one occurrence, and that occurrence is placed at position 1.
 * Its seven fields are registered with the numbers 1 and 4 to 9, each with 1 as the second
 * argument. The numbers 2 and 3 are not given to any field here.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CU.Anno2023;

public class CModelloCU_2023_H_LavoroAutonomo : CGruppoCampiNonPosizionaliADE
{
    public override string GetIdentificativo()
    {
        return "AU";
    }

    public override int GetMassimoNumeroOccorrenze()
    {
        return 1;
    }

    public override int GetPosizionePrimaOccorrenza()
    {
        return 1;
    }

    public CCampoStringa Causale { get; set; } = new();
    public CCampoDecimale ImportoLordoCorrisposto { get; set; } = new();
    public CCampoDecimale AmmontareNonSoggettoRitenuta { get; set; } = new();
    public CCampoIntero Codice { get; set; } = new();
    public CCampoDecimale AltreSommeNonSoggetteRitenuta { get; set; } = new();
    public CCampoDecimale Imponibile { get; set; } = new();
    public CCampoDecimale RitenuteAcconto { get; set; } = new();

    public CModelloCU_2023_H_LavoroAutonomo()
    {
        ConfiguraCampoNonPosizionale(Causale, 1, 1);
        ConfiguraCampoNonPosizionale(ImportoLordoCorrisposto, 4, 1);
        ConfiguraCampoNonPosizionale(AmmontareNonSoggettoRitenuta, 5, 1);
        ConfiguraCampoNonPosizionale(Codice, 6, 1);
        ConfiguraCampoNonPosizionale(AltreSommeNonSoggetteRitenuta, 7, 1);
        ConfiguraCampoNonPosizionale(Imponibile, 8, 1);
        ConfiguraCampoNonPosizionale(RitenuteAcconto, 9, 1);
    }
}
