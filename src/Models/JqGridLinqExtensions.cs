using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection;

namespace jqMvcGrid.Models
{
    public static class JqGridLinqExtensions
    {
        /// <summary>
        /// Sorts by a Dynamic LINQ ordering such as "UnitPrice desc".
        /// </summary>
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string ordering)
        {
            return DynamicQueryable.OrderBy(source, ordering);
        }

        /// <summary>
        /// Sorts by the grid's sidx, which must name a public property of T (matched
        /// case-insensitively), so request text never reaches the Dynamic LINQ parser: a null or
        /// unknown sidx throws. A sord of "desc" or "descending" sorts descending, any other ascending.
        /// </summary>
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string sidx, string sord)
        {
            PropertyInfo property = typeof(T).GetProperty(sidx ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null) throw new ArgumentException("Unknown sort column.", "sidx");
            bool descending = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase)
                || string.Equals(sord, "descending", StringComparison.OrdinalIgnoreCase);
            return source.OrderBy(property.Name + (descending ? " desc" : " asc"));
        }

        /// <summary>
        /// One page (page counts from 1) of rows in jqGrid's reader format. filters is a Dynamic LINQ
        /// predicate; identificator is the searched text, kept where one of readerCellNames, as text,
        /// starts with it. userdata is userData, else the sums over the page of the numeric fields
        /// named in userDataFieldNamesToSum.
        /// </summary>
        public static object ToJqGridData<T>(this IQueryable<T> source, int page, int rows, string filters = null,
            string identificator = null, string[] readerCellNames = null, object userData = null,
            string[] userDataFieldNamesToSum = null)
        {
            if (!string.IsNullOrEmpty(filters))
                source = source.Where(filters);
            if (!string.IsNullOrEmpty(identificator) && readerCellNames != null)
                source = source.Where(string.Join(" or ", readerCellNames.Select(name => name + ".ToString().StartsWith(@0)")),
                    identificator);

            IPagedList<T> pagedList = source.ToPagedList(page - 1, rows);
            return new
            {
                total = pagedList.TotalPages,
                page,
                records = pagedList.TotalCount,
                rows = pagedList,
                userdata = userData ?? Sums(pagedList, userDataFieldNamesToSum)
            };
        }

        private static IDictionary<string, object> Sums<T>(IEnumerable<T> rows, string[] fieldNames)
        {
            if (fieldNames == null)
                return null;

            var sums = new Dictionary<string, object>();
            foreach (string name in fieldNames)
            {
                PropertyInfo property = typeof(T).GetProperty(name);
                if (property == null)
                    continue;
                TypeCode code = Type.GetTypeCode(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                    sums[name] = rows.Sum(row => Convert.ToDecimal(property.GetValue(row, null)));
            }
            return sums;
        }
    }
}
