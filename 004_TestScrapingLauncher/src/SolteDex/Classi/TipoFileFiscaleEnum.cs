namespace SolteDex.Classi;

/// <summary>
/// Tipo del file fiscale inviato al back office (il nome viaggia nel campo tipo_file).
/// </summary>
public enum TipoFileFiscaleEnum
{
    Indefinito = 0,
    Sostituto = 10,
    Esterno = 20,
    CU = 30
}
