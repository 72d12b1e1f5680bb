/*
 * Path attribute for folder properties; all validation comes from PathAttribute.
 */
namespace Common.Entità.Attributi.TipiCampi.Path
{
    public class FolderAttribute : PathAttribute
    {
    }
}
