namespace Fiscali.Forniture
{
    /// <summary>
    /// Tipo Predisposizione Fornitura
    /// </summary>
    public enum eTipoPredisposizioneFornitura
    {
        /// <summary>
        /// Non Definito
        /// </summary>
        NonDefinito = 32,
        /// <summary>
        /// Da dichiarante
        /// </summary>
        PredispostaDalContribuente = 49,
        /// <summary>
        /// Da Intermediario
        /// </summary>
        PredispostaDalChiEffettuaInvio = 50
    }
    /// <summary>
    /// Tipo Fornitora per ADE
    /// </summary>
    public enum FornituraADE_TipoFornitore
    {
        /// <summary>
        /// Quando il Codice fiscale che invia la Comunicazione è lo stesso del soggetto che ha fatto l'intervento
        /// </summary>
        SoggettoChePresentaLeProprieDichiarazioni = 1,
        /// <summary>
        /// Quando il CF che invia la Comunicazione non coincide col soggetto obbligato all'invio (soggetto intermediario)
        /// </summary>
        Intermediario = 10
    }

    /// <summary>
    /// Valida uses only the difference between Nuova and the other two values: Nuova forbids a
    /// protocol, and the others require a numeric one.
    /// </summary>
    public enum FornituraADE_TipoInvio
    {
        /// <summary>
        /// Nuova comunicazione Ordinaria
        /// </summary>
        Nuova = 0,
        /// <summary>
        /// Comunicazione Sostitutiva
        /// </summary>
        Sostituzione=10,
        /// <summary>
        /// Comunicazione di Annullamento
        /// </summary>
        Annullamento=20
    }
   

}
