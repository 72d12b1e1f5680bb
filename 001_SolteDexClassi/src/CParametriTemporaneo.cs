namespace SolteDex.Classi
{
    /// <summary>
    /// Holds a tax code or VAT number together with a year; none of the code shown here reads it.
    /// </summary>
    public class CParametriTemporaneo
    {
        public string piva_cf { get; set; }
        public int Anno { get; set; }

        public CParametriTemporaneo() { }
    }
}
