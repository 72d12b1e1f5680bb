/*
 * Path attribute for file properties; all validation comes from PathAttribute.
 */
namespace Common.Entità.Attributi.TipiCampi.Path
{
    public class FileAttribute : PathAttribute
    {
    }
}
