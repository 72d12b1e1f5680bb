/*
 * Holds one review row, with a pair of string properties for each field that differ only in their
 * _C or _F suffix, plus a single CodiceFiscale and the Nuovo and Modificato flags. Every string
 * starts as "", so a value that is never set reads as empty and not null.
 */
namespace MinimalGwsVM.ViewModel.FB;

/// <summary>
/// Riga della revisione: i campi _C sono i dati del profilo, i campi _F quelli del file fiscale.
/// </summary>
public class CCondominioDaCompletareVM
{
    /// <summary>
    /// Both flags start false. Nothing in this class sets them or derives them from the paired
    /// values.
    /// </summary>
    public bool Nuovo { get; set; }
    public bool Modificato { get; set; }
    public string CodiceFiscale { get; set; } = "";
    public string Nome_C { get; set; } = "";
    public string Nome_F { get; set; } = "";
    public string CodiceFiscaleRappresentante_C { get; set; } = "";
    public string CodiceFiscaleRappresentante_F { get; set; } = "";
    public string Indirizzo_C { get; set; } = "";
    public string Indirizzo_F { get; set; } = "";
    public string Civico_C { get; set; } = "";
    public string Civico_F { get; set; } = "";
    public string Comune_C { get; set; } = "";
    public string Comune_F { get; set; } = "";
    public string CodiceCatastale_C { get; set; } = "";
    public string CodiceCatastale_F { get; set; } = "";
    public string CAP_C { get; set; } = "";
    public string CAP_F { get; set; } = "";
    public string Provincia_C { get; set; } = "";
    public string Provincia_F { get; set; } = "";
}
