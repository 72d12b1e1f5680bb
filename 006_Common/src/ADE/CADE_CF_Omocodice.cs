namespace Common.ADE
{
    /// <summary>
    /// Dati di codice fiscale <b>omocodia</b> verificati (15/12/2018)
    /// <para>Known duplicated code accepted without format checks.</para>
    /// </summary>
    public class CADE_CF_Omocodice
    {
        // CF omocodice
        public string? CF { get; set; }
    }
}
