/*
 * Abstracts a data source that returns a queryable set for any entity class.
 */
namespace Common.Contesto
{
    public interface IContesto
    {
        IQueryable<T> Set<T>() where T : class;
    }
}
