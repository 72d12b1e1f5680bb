namespace Fiscali.Forniture.F24
{
    /// <summary>
    /// Common base for every F24 file, which ties it to the F24 supply type.
    /// </summary>
    public abstract class CF24Base : CFornituraADE
    {
        public override TipoFornituraADE GetTipoFornitura() =>  TipoFornituraADE.F24;
    }
}
