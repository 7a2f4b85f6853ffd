/*
 * Extension methods that wrap an IQueryable or IEnumerable in a PagedList for a given page index
 * and size.
 */
using System.Collections.Generic;
using System.Linq;

namespace jqMvcGrid.Models
{
	public static class PagingLinqExtensions
	{
		public static IPagedList<T> ToPagedList<T>(this IQueryable<T> source, int pageIndex, int pageSize)
		{
			return new PagedList<T>(source, pageIndex, pageSize);
		}

		/// <summary>
		/// Takes a caller-supplied totalCount and passes it straight to the PagedList constructor
		/// along with the source.
		/// </summary>
		public static IPagedList<T> ToPagedList<T>(this IQueryable<T> source, int pageIndex, int pageSize, int totalCount)
		{
			return new PagedList<T>(source, pageIndex, pageSize, totalCount);
		}


		/// <summary>
		/// These overloads hand the sequence to PagedList typed as IEnumerable rather than
		/// IQueryable.
		/// </summary>
		public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> source, int pageIndex, int pageSize)
		{
			return new PagedList<T>(source, pageIndex, pageSize);
		}

		public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> source, int pageIndex, int pageSize, int totalCount)
		{
			return new PagedList<T>(source, pageIndex, pageSize, totalCount);
		}
	}
}
