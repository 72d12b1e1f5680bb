namespace SolteDex.Classi
{
    /// <summary>
    /// Holds a tax code or VAT number together with a year; nothing in the program reads it.
    /// </summary>
    public class CParametriTemporaneo
    {
        public string piva_cf { get; set; }
        public int Anno { get; set; }

        public CParametriTemporaneo() { }
    }
}
