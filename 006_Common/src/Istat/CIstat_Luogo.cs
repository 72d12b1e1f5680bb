namespace Common.Istat
{
    /// <summary>
    /// Luogo Istat (comune italiano o nazione estera) identificato dal codice catastale
    /// </summary>
    public abstract class CIstat_Luogo
    {
        public string Denominazione { get; set; } = "";
        public string SiglaProvincia { get; set; } = "";
        public string CodiceCatastale { get; set; } = "";
        public bool Cessato { get; set; }

        public override string ToString() => Denominazione;
    }

    /// <summary>
    /// Comune italiano
    /// </summary>
    public class CIstat_Comune : CIstat_Luogo
    {
        public Guid id { get; set; }
        public string Regione { get; set; } = "";
        public string NomeItaliano { get; set; } = "";
        public string NomeStraniero { get; set; } = "";

        public override string ToString() => string.IsNullOrEmpty(SiglaProvincia) ? Denominazione : $"{Denominazione} ({SiglaProvincia})";
    }

    /// <summary>
    /// Nazione estera
    /// </summary>
    public class CIstat_Nazione : CIstat_Luogo
    {
        public string CodiceISO2 { get; set; } = "";
        public string CodiceISO3 { get; set; } = "";
        public string Codice770 { get; set; } = "";
        public string CodicePostalizzazione { get; set; } = "";
        /// <summary>
        /// Indicazione per le nazioni cessate (es. lo stato che le sostituisce)
        /// </summary>
        public string Suggerimento { get; set; } = "";
    }

    /// <summary>
    /// Codice di avviamento postale con la sua provincia
    /// </summary>
    public class CIstat_CAP
    {
        public string Provincia { get; set; } = "";
        public string CAP { get; set; } = "";
    }
}
