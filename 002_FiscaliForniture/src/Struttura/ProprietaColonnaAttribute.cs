namespace Fiscali.Forniture.Struttura
{
    /// <summary>
    /// Descrive una proprietà di record come colonna; SottoTotale la indica come sottototale.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ProprietaColonnaAttribute : Attribute
    {
        public bool SottoTotale { get; }

        public ProprietaColonnaAttribute(bool SottoTotale = false)
        {
            this.SottoTotale = SottoTotale;
        }
    }
}
