/*
 * Maps the Northwind Categories and Products tables to classes for LINQ to SQL and opens the
 * database through the ADO.NET provider the configuration names. Each new context builds its own
 * connection from the NorthwindConnectionString entry. The attributes on the two entity classes
 * decide table and column names, keys and update checks, and one shared attribute mapping source
 * reads them.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace jqMvcGrid.Models
{
    /// <summary>
    /// The LINQ to SQL data context of the Northwind database. The connection string named
    /// NorthwindConnectionString chooses the database, and its providerName the ADO.NET provider.
    /// </summary>
    [Database(Name = "Northwind")]
    public class NorthwindDataContext : DataContext
    {
        /// <summary>
        /// One instance serves every context; it reads the mapping from the Database, Table and
        /// Column attributes in this file.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        public NorthwindDataContext()
            : base(CreateConnection(), mappingSource)
        {
        }

        public Table<Category> Categories
        {
            get { return GetTable<Category>(); }
        }

        public Table<Product> Products
        {
            get { return GetTable<Product>(); }
        }

        private static IDbConnection CreateConnection()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["NorthwindConnectionString"];
            // A missing NorthwindConnectionString entry leaves settings null and fails here, and a
            // providerName that no factory is registered for makes GetFactory throw.
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            return connection;
        }
    }

    [Table(Name = "Categories")]
    public class Category
    {
        /// <summary>
        /// The database assigns the key, and LINQ to SQL copies it back into CategoryID when the
        /// insert is submitted.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int CategoryID { get; set; }

        [Column(CanBeNull = false)]
        public string CategoryName { get; set; }

        /// <summary>
        /// Left out of the optimistic concurrency check, so an update goes through even if
        /// Description changed in the database in between.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public string Description { get; set; }
    }

    [Table(Name = "Products")]
    public class Product
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int ProductID { get; set; }

        [Column(CanBeNull = false)]
        public string ProductName { get; set; }

        [Column]
        public int? SupplierID { get; set; }

        [Column]
        public int? CategoryID { get; set; }

        [Column]
        public string QuantityPerUnit { get; set; }

        [Column]
        public decimal? UnitPrice { get; set; }

        [Column]
        public short? UnitsInStock { get; set; }

        [Column]
        public short? UnitsOnOrder { get; set; }

        [Column]
        public short? ReorderLevel { get; set; }

        [Column]
        public bool Discontinued { get; set; }
    }
}
