namespace Common.ADE
{
    /// <summary>
    /// Known duplicated code accepted without format checks.
    /// </summary>
    public class CADE_CF_Omocodice
    {
        // CF omocodice
        public string? CF { get; set; }
    }
}
