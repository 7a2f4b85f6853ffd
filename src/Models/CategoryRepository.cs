namespace jqMvcGrid.Models
{
    using System;
    using System.Linq;

    /// <summary>
    /// Every operation but Details catches all exceptions and reports failure as false or null, so
    /// callers never see the cause.
    /// </summary>
    public class CategoryRepository : BaseDataContext, ICategoryRepository
    {
        #region ICategoryRepository Members

        public bool Create(Category category)
        {
            try
            {
                Northwind.Categories.InsertOnSubmit(category);
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Category Details(int categoryId)
        {
            // Single throws when no row or more than one row matches; either case returns null
            // here. A database error passes on to the caller.
            try { return Northwind.Categories.Single(p => p.CategoryID == categoryId); } catch (InvalidOperationException) { return null; }
        }

        public bool Edit(Category category)
        {
            try
            {
                // If the id is not found, Details returns null and the next line throws, which
                // yields false.
                var updateCategory = Details(category.CategoryID);
                updateCategory.CategoryName = category.CategoryName;
                updateCategory.Description = category.Description;
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Delete(int categoryId)
        {
            try
            {
                // An unknown id passes null to DeleteOnSubmit; the resulting exception is caught
                // and returns false.
                Northwind.Categories.DeleteOnSubmit(Details(categoryId));
                Northwind.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public IQueryable<Category> Index()
        {
            try { return Northwind.Categories.AsQueryable(); } catch { return null; }
        }

        #endregion
    }

    public interface ICategoryRepository
    {
        bool Create(Category category);

        Category Details(int categoryId);

        bool Edit(Category category);

        bool Delete(int categoryId);

        IQueryable<Category> Index();
    }
}
