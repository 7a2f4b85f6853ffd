// Stand-in for the System.Linq.Dynamic package, which NuGet does not serve: only the members that
// the project calls, each handing on to System.Linq.Dynamic.Core.
namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        // System.Linq.Dynamic takes ToString() on any value, as in "UnitPrice.ToString()".
        private static readonly Core.ParsingConfig Config = new Core.ParsingConfig { AllowEqualsAndToStringMethodsOnObject = true };

        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string ordering, params object[] values)
        {
            return Core.DynamicQueryableExtensions.OrderBy(source, Config, ordering, values);
        }

        public static IQueryable<T> Where<T>(this IQueryable<T> source, string predicate, params object[] values)
        {
            return Core.DynamicQueryableExtensions.Where(source, Config, predicate, values);
        }
    }
}
