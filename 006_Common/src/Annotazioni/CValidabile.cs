/*
 * Empty marker attribute with no members, data or logic of its own.
 */
namespace Common.Annotazioni
{
    public class CValidabile : Attribute
    {
    }
}
