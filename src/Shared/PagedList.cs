using System.Collections.Generic;

namespace FenbeRen.Zero.Shared
{
    /// <summary>
    /// One page of entities, as IRepository.PaginateAsync returns it.
    /// </summary>
    public class PagedList<TEntity> : List<TEntity>
    {
        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        public int TotalCount { get; set; }
    }
}
