/*
 * Creates, reads, updates and deletes Northwind products through the Northwind context it gets
 * from BaseDataContext. Create, Edit and Delete queue their change and call SubmitChanges, and
 * they report any exception as false instead of throwing. Edit and Delete first fetch the tracked
 * row through Details. The interface lists the same six operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace jqMvcGrid.Models
{
    public class ProductRepository : BaseDataContext, IProductRepository
    {
        public bool Create(Product product)
        {
            try
            {
                Northwind.Products.InsertOnSubmit(product);
                // If SubmitChanges fails, the catch turns that into false.
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Product Details(int productId)
        {
            Product product;
            try
            {
                // Single throws when no row or several rows match; that is caught and turned into
                // null. A database error passes on to the caller.
                product = Northwind.Products.Single(p => p.ProductID == productId);
            }
            catch (InvalidOperationException)
            {
                product = null;
            }

            return product;
        }

        public bool Edit(Product product)
        {
            try
            {
                // An unknown id gives null here, so the next line throws and the method returns
                // false.
                Product productToUpdate = Details(product.ProductID);
                productToUpdate.ProductName = product.ProductName;
                productToUpdate.UnitPrice = product.UnitPrice;
                // Only the name and price are copied onto the tracked row, so any other values on
                // the passed product are not saved.
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Delete(int productId)
        {
            try
            {
                // An unknown id passes null to DeleteOnSubmit, and any exception this raises is
                // caught below as false.
                Northwind.Products.DeleteOnSubmit(Details(productId));
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public IQueryable<Product> Index()
        {
            try
            {
                // The whole table is read here, so the returned queryable runs in memory. A read
                // error gives null.
                List<Product> productList = Northwind.Products.ToList();
                return productList.AsQueryable();
            }
            catch
            {
                return null;
            }
        }

        public IQueryable<Product> Index(int categoryId)
        {
            try
            {
                // The query is deferred until the caller enumerates it, so a database error shows
                // up there and is not turned into null.
                return Northwind.Products.Where(p => p.CategoryID == categoryId).AsQueryable();
            }
            catch
            {
                return null;
            }
        }
    }

    public interface IProductRepository
    {
        bool Create(Product product);

        Product Details(int productId);

        bool Edit(Product product);

        bool Delete(int productId);

        IQueryable<Product> Index();

        IQueryable<Product> Index(int categoryId);
    }
}
