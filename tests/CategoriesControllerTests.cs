/*
 * Runs CategoriesController's grid and form actions against the Northwind database and reads the
 * grid JSON through the NorthwindTests helpers. The tests check paging, sort order, search, the
 * link cells and the rows that Create and Edit save.
 */
using System.Web.Mvc;
using jqMvcGrid.Controllers;
using jqMvcGrid.Models;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class CategoriesControllerTests : NorthwindTests
    {
        [Fact]
        public void ListSortsAndPagesWithEditAndDetailsLinks()
        {
            // With 8 categories at 3 rows a page there are ceil(8/3) = 3 pages, and page 2 holds
            // the 4th to 6th names in descending order.
            var json = GridJson(new CategoriesController().List(2, 3, null, "CategoryName", "desc"));

            Assert.Equal(new object[] { 2, 8, 3 }, new[] { json["page"], json["records"], json["total"] });
            Assert.Equal(new object[] { "Grains/Cereals", "Dairy Products", "Confections" }, Column(json, "CategoryName"));
            // Grains/Cereals, first on the page, has CategoryID 5, which both link paths carry.
            Assert.Equal("<a style='color:#5c87b2' href='Categories/Edit/5'>Edit</a>", Rows(json)[0]["Edit"]);
            Assert.Equal("<a style='color:#5c87b2' href='Categories/Details/5'>Details</a>", Rows(json)[0]["Details"]);
        }

        [Fact]
        public void ListSearchesNameAndDescriptionAndSortsAnUnknownColumnByCategoryID()
        {
            // The search text "C" keeps three categories, and "Foo", which is no Category
            // property, gives CategoryID order instead of an error.
            var found = GridJson(new CategoriesController().List(1, 10, "C", "Foo", "asc"));

            Assert.Equal(new object[] { 2, 3, 4 }, Column(found, "CategoryID"));
            Assert.Equal(3, found["records"]);
        }

        [Fact]
        public void CreateSavesAndRedirectsOrStaysOnTheFormWithItsError()
        {
            var controller = new CategoriesController();
            // An empty name makes Create return the form view instead of a redirect, with the
            // message recorded under the CategoryName key.
            var empty = controller.Create(new Category { CategoryName = "" }, new FormCollection());
            Assert.IsType<ViewResult>(empty);
            Assert.Equal("CategoryName is required!", controller.ModelState["CategoryName"].Errors[0].ErrorMessage);

            var saved = new CategoriesController().Create(new Category { CategoryName = "Snacks", Description = "Crisps" }, new FormCollection());
            Assert.Equal("Index", ((RedirectToRouteResult)saved).RouteValues["action"]);
            // The saved category is found under ID 9, the database-generated key after the eight
            // existing ones.
            Assert.Equal("Snacks", new CategoryRepository().Details(9).CategoryName);
        }

        [Fact]
        public void EditSavesTheCategory()
        {
            var result = new CategoriesController().Edit(new Category { CategoryID = 2, CategoryName = "Sauces", Description = "Hot" }, new FormCollection());

            Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("Sauces", new CategoryRepository().Details(2).CategoryName);
        }

        [Fact]
        public void DetailsShowsTheCategory()
        {
            var view = (ViewResult)new CategoriesController().Details(4);

            Assert.Equal("Dairy Products", ((Category)view.Model).CategoryName);
        }
    }
}
