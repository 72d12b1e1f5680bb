/*
 * Kinds of request parameter; getPostParameters builds a different form part for each kind.
 */
namespace TestScrapingLauncher.Classi.API
{
    public enum TipoParametroEnum
    {
        normale = 0,
        file = 10,
        fileZippato = 20,
        fileArray = 30
    }
}
