using System;
using System.Collections.Generic;
using System.Linq;

namespace jqMvcGrid.Models
{
    /// <summary>
    /// The items of one page, with the total number of items and of pages.
    /// </summary>
    public interface IPagedList<T> : IList<T>
    {
        int TotalCount { get; }

        int TotalPages { get; }
    }

    /// <summary>
    /// Takes the page pageIndex (counted from 0) of pageSize items from source. Where no
    /// totalCount is given, source is counted.
    /// </summary>
    public class PagedList<T> : List<T>, IPagedList<T>
    {
        public PagedList(IQueryable<T> source, int pageIndex, int pageSize)
            : this(source, pageIndex, pageSize, source.Count())
        {
        }

        public PagedList(IQueryable<T> source, int pageIndex, int pageSize, int totalCount)
        {
            TotalCount = totalCount;
            TotalPages = (int)Math.Ceiling(totalCount / (double)pageSize);
            AddRange(source.Skip(pageIndex * pageSize).Take(pageSize));
        }

        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize)
            : this(source.AsQueryable(), pageIndex, pageSize)
        {
        }

        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize, int totalCount)
            : this(source.AsQueryable(), pageIndex, pageSize, totalCount)
        {
        }

        public int TotalCount { get; private set; }

        public int TotalPages { get; private set; }
    }
}
