/*
 * Generic async data-access contract keyed by TKey: it offers lookup by key, paging, top-N and
 * full listing, and add and remove. Each query method takes an optional mapQuery that receives and
 * returns an IQueryable of the entity, so callers can compose filtering or ordering before the
 * query runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FenbeRen.Zero.Core
{
    public interface IRepository<TKey, TEntity> where TEntity: class
    {
        Task<TEntity> FindAsync(TKey key);

        Task<FenbeRen.Zero.Shared.PagedList<TEntity>> PaginateAsync(
            int pageIndex,
            int pageSize,
            System.Func<IQueryable<TEntity>, IQueryable<TEntity>> mapQuery = null,
            System.Func<IQueryable<TEntity>, Task<int>> countRowsAsync = null);

        Task<System.Collections.Generic.IList<TEntity>> TopAsync(int limit, System.Func<IQueryable<TEntity>, IQueryable<TEntity>> mapQuery = null);

        Task<System.Collections.Generic.IList<TEntity>> ListAllAsync(System.Func<IQueryable<TEntity>, IQueryable<TEntity>> mapQuery = null);

        /// <summary>
        /// Each write method takes a save flag, and SaveChangesAsync is exposed separately beside
        /// them.
        /// </summary>
        Task AddAsync(TEntity entity, bool save);

        Task AddRangeAsync(IEnumerable<TEntity> entities, bool save);

        Task RemoveAsync(TEntity entity, bool save);

        Task RemoveRangeAsync(IEnumerable<TEntity> entities, bool save);

        Task SaveChangesAsync();
    }
}
