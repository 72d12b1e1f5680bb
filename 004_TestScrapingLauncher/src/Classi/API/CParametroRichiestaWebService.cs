namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Un parametro di CRichiestaWebService: il valore è una stringa o, per fileArray, la lista dei file.
    /// </summary>
    public class CParametroRichiestaWebService
    {
        public string chiave { get; set; }
        public object valore { get; set; }
        public TipoParametroEnum tipo { get; set; }
        public IEnumerable<string> files { get; }

        public CParametroRichiestaWebService(string pChiave, object pValore, TipoParametroEnum pTipo)
        {
            chiave = pChiave;
            valore = pValore;
            tipo = pTipo;
            files = pValore as List<string> ?? new List<string>();
        }
    }

    /// <summary>
    /// Risposta JSON delle API del CRM.
    /// </summary>
    public class CRispostaJsonApiCrm
    {
        public string contents { get; set; }
    }
}
