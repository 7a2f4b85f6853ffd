/*
 * Calls CategoryRepository and ProductRepository directly on the freshly seeded database. Every
 * step uses a new repository, so each result has to come back from the database rather than from
 * state held in one instance. Create writes the generated id back onto the object passed in.
 */
using System.Linq;
using jqMvcGrid.Models;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class RepositoryTests : NorthwindTests
    {
        [Fact]
        public void CategoryRepositoryCreatesReadsEditsAndDeletes()
        {
            var category = new Category { CategoryName = "Snacks", Description = "Crisps and nuts" };
            Assert.True(new CategoryRepository().Create(category));
            // The seed holds 8 categories, so the new one is given id 9.
            Assert.Equal(9, category.CategoryID);

            Assert.True(new CategoryRepository().Edit(new Category { CategoryID = 9, CategoryName = "Nibbles", Description = "Nuts" }));
            Category edited = new CategoryRepository().Details(9);
            Assert.Equal("Nibbles", edited.CategoryName);
            Assert.Equal("Nuts", edited.Description);

            Assert.True(new CategoryRepository().Delete(9));
            Assert.Null(new CategoryRepository().Details(9));
            // After the delete, the count is back to the 8 seeded categories.
            Assert.Equal(8, new CategoryRepository().Index().Count());
        }

        [Fact]
        public void CategoryRepositoryAnswersAnUnknownIdWithNullOrFalse()
        {
            // An unknown id is answered with null or false rather than an exception.
            Assert.Null(new CategoryRepository().Details(99));
            Assert.False(new CategoryRepository().Edit(new Category { CategoryID = 99, CategoryName = "None" }));
            Assert.False(new CategoryRepository().Delete(99));
        }

        [Fact]
        public void ProductRepositoryListsAllProductsOrOneCategorysAndCreates()
        {
            var repository = new ProductRepository();
            Assert.Equal(40, repository.Index().Count());
            // Index(categoryId) keeps only that category's products. The ids are sorted here
            // because their order is not being tested.
            Assert.Equal(new[] { 3, 4, 5, 6, 8, 15 }, repository.Index(2).Select(p => p.ProductID).OrderBy(id => id).ToArray());

            var product = new Product { ProductName = "Lemonade", UnitPrice = 3.25m, CategoryID = 1 };
            Assert.True(new ProductRepository().Create(product));
            // Create has set product.ProductID, so the new row can be read back by it.
            Product created = new ProductRepository().Details(product.ProductID);
            Assert.Equal(41, created.ProductID);
            Assert.Equal(3.25m, created.UnitPrice);
            Assert.Contains(41, new ProductRepository().Index(1).Select(p => p.ProductID).ToArray());
        }
    }
}
