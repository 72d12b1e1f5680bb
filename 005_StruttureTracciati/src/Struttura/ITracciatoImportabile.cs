/*
 * Contract for a trace built from input data, with three operations that each return a CEsitoBase:
 * validating the input, processing it and validating the processed data.
 */
namespace StruttureTracciati.Struttura
{
    public interface ITracciatoImportabile<TDatiInput> where TDatiInput : Classi.CDatiInputBase
    {
        Common.Validatori.CEsitoBase ValidaDatiInput(TDatiInput pDatiInput);
        Common.Validatori.CEsitoBase ElaboraDatiInput(TDatiInput pDatiInput);
        Common.Validatori.CEsitoBase ValidaDatiElaborati();
    }
}
