/*
 * Tests ProductsController's actions against the seeded Northwind database, which the
 * NorthwindTests base constructor deletes and rebuilds before each test, so ids and counts come
 * straight from the seed script. List results go through GridJson, which serializes and
 * deserializes them as the browser would. Rows and Column then read them. ExportToExcel needs a
 * request context, which WithContext supplies. Its FakeResponse records the content type, headers
 * and written text for the asserts.
 */
using System;
using System.Web.Mvc;
using jqMvcGrid.Controllers;
using jqMvcGrid.Models;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class ProductsControllerTests : NorthwindTests
    {
        [Fact]
        public void ListPagesAllProductsOrOneCategorysAndSearchesTheName()
        {
            // The arguments are page, page size, search text, sort column, order and category id.
            // Here all 40 products, 5 per page, give 8 pages. The lower-case "productname" is
            // expected to be accepted as a sort column.
            var all = GridJson(new ProductsController().List(2, 5, null, "productname", "desc", null));
            // Category 8 holds 7 products, and the first page of 4 sorted by price is expected
            // below.
            var category = GridJson(new ProductsController().List(1, 4, null, "UnitPrice", "asc", 8));
            // The search text "Ch" narrows the list by name, and the expected ids are in ascending
            // id order.
            var found = GridJson(new ProductsController().List(1, 10, "Ch", "ProductID", "asc", null));

            Assert.Equal(new object[] { 40, 8 }, new[] { all["records"], all["total"] });
            Assert.Equal(new object[] { 35, 21, 20, 27, 34 }, Column(all, "ProductID"));
            Assert.Equal(new object[] { 13, 40, 36, 30 }, Column(category, "ProductID"));
            Assert.Equal(7, category["records"]);
            // Discontinued comes back as disabled checkbox markup, not a boolean, so the grid can
            // show it as is.
            Assert.Equal("<input type='checkbox' checked='checked' disabled='disabled' />", Rows(GridJson(new ProductsController().List(1, 1, null, "ProductID", "desc", 6)))[0]["Discontinued"]);
            Assert.Equal(new object[] { 1, 2, 4, 5, 39 }, Column(found, "ProductID"));
        }

        [Fact]
        public void ListRefusesAnUnknownSortColumn()
        {
            // An unknown sort column throws, and so does a null sort column even when a category
            // is given.
            Assert.Throws<ArgumentException>(() => new ProductsController().List(1, 10, null, "Foo", "asc", null));
            Assert.Throws<ArgumentException>(() => new ProductsController().List(1, 10, null, null, "asc", 1));
        }

        [Fact]
        public void CreateSavesAndRedirectsOrStaysOnTheFormWithItsError()
        {
            var controller = new ProductsController();
            // The error is read from this same controller's ModelState, so it must not be replaced
            // by a new instance.
            Assert.IsType<ViewResult>(controller.Create(new Product { ProductName = "" }, new FormCollection()));
            Assert.Equal("ProductName is required!", controller.ModelState["ProductName"].Errors[0].ErrorMessage);

            var saved = new ProductsController().Create(new Product { ProductName = "Lemonade", UnitPrice = 3m }, new FormCollection());
            Assert.Equal("Index", ((RedirectToRouteResult)saved).RouteValues["action"]);
            // The seed has 40 products, so the first new one gets id 41.
            Assert.Equal("Lemonade", new ProductRepository().Details(41).ProductName);
        }

        [Fact]
        public void EditSavesTheProduct()
        {
            var result = new ProductsController().Edit(new Product { ProductID = 3, ProductName = "Anise", UnitPrice = 11.5m }, new FormCollection());

            Assert.IsType<RedirectToRouteResult>(result);
            Product saved = new ProductRepository().Details(3);
            Assert.Equal("Anise", saved.ProductName);
            Assert.Equal(11.5m, saved.UnitPrice);
        }

        [Fact]
        public void DetailsShowsTheProduct()
        {
            var view = (ViewResult)new ProductsController().Details(10);

            Assert.Equal("Ikura", ((Product)view.Model).ProductName);
        }

        [Fact]
        public void ExportToExcelSendsAnHtmlTableOfTheProductsAsAnXlsAttachment()
        {
            // The fake request path is all the controller context needs, and the FakeResponse
            // collects what is sent.
            var context = new FakeHttpContext("~/Products/ExportToExcel");
            WithContext(new ProductsController(), context).ExportToExcel();

            var response = (FakeResponse)context.Response;
            Assert.Equal("application/excel", response.ContentType);
            Assert.Equal("attachment; filename=MyExcelFile.xls", response.SentHeaders["content-disposition"]);
            string table = response.Written.ToString();
            Assert.Contains("<table", table);
            Assert.Contains("<td>Boston Crab Meat</td>", table);
            // There is one more "<tr>" than the 40 seeded products.
            Assert.Equal(41, table.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
        }
    }
}
