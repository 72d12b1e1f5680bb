namespace Common.ADE
{
    /// <summary>
    /// Dati di codice fiscale <b>omocodia</b> verificati (15/12/2018)
    /// </summary>
    public class CADE_CF_Omocodice
    {
        /// <summary>
        /// Holds only the code. By the note on CADE_CF_Scorporato, such a code is not treated as
        /// valid.
        /// </summary>
        public string CF { get; set; }
    }
}
