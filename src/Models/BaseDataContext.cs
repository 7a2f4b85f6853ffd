namespace jqMvcGrid.Models
{
    /// <summary>
    /// The base class for data contexts based on LINQ to SQL.
    /// </summary>
    public class BaseDataContext
    {
        /// <summary>
        /// Creates a new instance of an inherited data context object.
        /// </summary>
        public BaseDataContext()
        {
            // Every BaseDataContext creates its own NorthwindDataContext, so two instances never
            // share one.
            _northwindDataContext = new NorthwindDataContext();
        }

        private NorthwindDataContext _northwindDataContext;
        /// <summary>
        /// Gets the Northwind data context that is the LINQ to SQL NorthwindDataContext object.
        /// </summary>
        public NorthwindDataContext Northwind
        {
            // The field is set only in the constructor, so this returns the same context for the
            // object's lifetime.
            get { return _northwindDataContext; }
        }
    }

}
