namespace Common.Validatori
{
    /// <summary>
    /// Stage at which a validation runs; values spaced for insertions.
    /// </summary>
    public enum MomentoDiValidazione
    {
        // Dato in modifica
        Modifica = 0, 

        // Validazione
        Validazione = 10,

        // Validazione, ma solo se in modifica
        ValidazioneInModifica = 15,                 // ex: utilizzato per campi password (devono essere presenti se in modifica oppure opzionali in validazione)

        // Dato in input
        Salvataggio = 20
    }
}
