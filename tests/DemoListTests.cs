/*
 * Calls the List actions of the demo controllers by reflection and checks that each returns the
 * expected page of products or categories. Further tests check that the XML actions write the
 * right document and that search, page sums and subgrid lookups pick the right rows. The last ones
 * check that a sort column naming no property is refused or replaced by ProductID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Xml.Linq;
using jqMvcGrid.Controllers.Advanced;
using jqMvcGrid.Controllers.LoadingData;
using jqMvcGrid.Controllers.Manipulating;
using jqMvcGrid.Controllers.NewInVersion35;
using jqMvcGrid.Controllers.NewInVersion36;
using jqMvcGrid.Controllers.NewSinceBeta30;
using jqMvcGrid.Controllers.NewSinceBeta3._0;
using jqMvcGrid.Controllers.RowEditing;
using jqMvcGrid.Models;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class DemoListTests : NorthwindTests
    {
        // Calls a controller's List with these arguments by name; the others are left null.
        private static Dictionary<string, object> List(Controller controller, string action, int page, int rows, string sidx, string sord)
        {
            // GetMethod by name alone throws AmbiguousMatchException if the controller has more
            // than one public method of that name, and gives null, failing on the next line, if it
            // has none.
            var method = controller.GetType().GetMethod(action);
            var values = new Dictionary<string, object> { { "page", page }, { "rows", rows }, { "sidx", sidx }, { "sord", sord } };
            // Arguments are matched by parameter name, so any other parameter, such as a search
            // text, receives null. An exception thrown by the action arrives wrapped in
            // TargetInvocationException, which the refusal test relies on.
            return GridJson(method.Invoke(controller, method.GetParameters().Select(p => values.ContainsKey(p.Name) ? values[p.Name] : null).ToArray()));
        }

        [Theory]
        [InlineData(typeof(GridAsSubGridController), "List")]
        [InlineData(typeof(MultiSelectController), "List")]
        [InlineData(typeof(SearchBigSetsController), "List")]
        [InlineData(typeof(JSONDataController), "List")]
        [InlineData(typeof(LoadOnceController), "List")]
        [InlineData(typeof(XMLDataController), "List1")]
        [InlineData(typeof(GetMethodsController), "List")]
        [InlineData(typeof(GridDataController), "List")]
        [InlineData(typeof(SetMethodsController), "List")]
        [InlineData(typeof(BasicExampleController), "List")]
        [InlineData(typeof(CustomEditController), "List")]
        [InlineData(typeof(UsingEventsController), "List")]
        [InlineData(typeof(AutowidthAndRownumberingController), "List")]
        [InlineData(typeof(FormNavigationController), "List")]
        [InlineData(typeof(GridViewModeController), "List")]
        [InlineData(typeof(AjaxImprovementsController), "List")]
        [InlineData(typeof(ColumnValidationController), "List")]
        [InlineData(typeof(CustomInputElementController), "List")]
        [InlineData(typeof(DragAndDropRowsController), "List")]
        [InlineData(typeof(NewAPIController), "List")]
        [InlineData(typeof(RTLSupportController), "List")]
        [InlineData(typeof(ResizingGridController), "List")]
        [InlineData(typeof(SortableRowsController), "List")]
        [InlineData(typeof(SummaryFooterRowController), "List")]
        [InlineData(typeof(TrueScrollingRowsController), "List")]
        [InlineData(typeof(ViewSortableColumnsController), "List")]
        [InlineData(typeof(HideShowColumnsController), "List")]
        [InlineData(typeof(CustomMultiSelectController), "List")]
        [InlineData(typeof(ResizableColumnsController), "List")]
        public void ProductListsReturnTheSortedPage(Type controller, string action)
        {
            // 40 products at 5 a page give ceil(40/5) = 8 pages, and page 2 holds the 6th to 10th
            // product names in descending order.
            var json = List((Controller)Activator.CreateInstance(controller), action, 2, 5, "ProductName", "desc");

            Assert.Equal(new object[] { 2, 8, 40 }, new[] { json["page"], json["total"], json["records"] });
            Assert.Equal(new object[] { 35, 21, 20, 27, 34 }, Column(json, "ProductID"));
            // Every controller in the list must shape its rows with exactly these four fields, in
            // this order.
            Assert.Equal(new object[] { "ProductID", "ProductName", "UnitPrice", "Discontinued" }, Rows(json)[0].Keys.ToArray());
        }

        [Theory]
        [InlineData(typeof(MasterDetailController))]
        [InlineData(typeof(SubgridController))]
        [InlineData(typeof(SubgridWithJSONController))]
        public void CategoryListsReturnTheSortedPage(Type controller)
        {
            // 8 categories at 3 a page give 3 pages, and page 1 holds the first three names in
            // ascending order.
            var json = List((Controller)Activator.CreateInstance(controller), "List", 1, 3, "CategoryName", "asc");

            Assert.Equal(new object[] { 1, 3, 8 }, new[] { json["page"], json["total"], json["records"] });
            Assert.Equal(new object[] { "Beverages", "Condiments", "Confections" }, Column(json, "CategoryName"));
        }

        [Fact]
        public void XmlDataListWritesThePageTheCountAndThePageCount()
        {
            var view = (ViewResult)WithContext(new XMLDataController()).List(4, 10, "ProductID", "asc");
            XElement rows = XElement.Parse((string)view.Model);

            Assert.Equal("Index", view.ViewName);
            // Page 4 of 10-row pages over 40 products is the last of ceil(40/10) = 4 pages, so it
            // holds IDs 31 to 40.
            Assert.Equal(new[] { "4", "4", "40" }, new[] { "page", "total", "records" }.Select(name => rows.Element(name).Value).ToArray());
            Assert.Equal(Enumerable.Range(31, 10).Select(id => id.ToString()).ToArray(), rows.Elements("row").Select(row => row.Attribute("id").Value).ToArray());

            // The added product is the only one past ID 40, so it alone fills page 5. Its & must
            // be escaped in the written XML, or XElement.Parse would throw, and cell 1 gives the
            // name back unescaped.
            new ProductRepository().Create(new Product { ProductName = "Salt & Pepper", UnitPrice = 4m });
            view = (ViewResult)WithContext(new XMLDataController()).List(5, 10, "ProductID", "asc");
            Assert.Equal("Salt & Pepper", XElement.Parse((string)view.Model).Element("row").Elements("cell").ElementAt(1).Value);
        }

        [Fact]
        public void XmlMappingListSendsProductsXml()
        {
            var file = (FilePathResult)WithContext(new XmlMappingController()).List(1, 10, null, "ProductID", "asc");

            Assert.Equal("application/xml", file.ContentType);
            // The document holds 12 Product elements although only 10 rows were asked for, so its
            // content does not follow the paging arguments.
            Assert.Equal(12, XElement.Load(file.FileName).Elements("Product").Count());
        }

        [Fact]
        public void SearchBigSetsKeepsTheRowsThatStartWithTheNameAndPricePrefixes()
        {
            new ProductRepository().Create(new Product { ProductName = "Cheese Sample" });
            // The added "Cheese Sample" has a name starting with "C" but no price, and it is left
            // out. A row must therefore match both the name prefix and the price prefix, not just
            // one of them.
            var json = GridJson(new SearchBigSetsController().List(1, 10, "C", "2", "ProductID", "asc"));

            Assert.Equal(new object[] { 4, 5, 38 }, Column(json, "ProductID"));
        }

        [Fact]
        public void SummaryFooterRowUserdataHoldsThePagesTotal()
        {
            // attribute2 is the sum of UnitPrice over the three products on page 1 in ID order,
            // which is 47.
            var json = GridJson(new SummaryFooterRowController().List(1, 3, "ProductID", "asc"));
            var userdata = (Dictionary<string, object>)json["userdata"];

            Assert.Equal("Totals per Page:", userdata["attribute1"]);
            Assert.Equal(47m, Convert.ToDecimal(userdata["attribute2"]));
        }

        [Fact]
        public void SubgridWithJsonSubReturnsTheCategorysProducts()
        {
            // Sub returns only the products of the given category, here the five with CategoryID
            // 4.
            var json = GridJson(new SubgridWithJSONController().Sub(4));

            Assert.Equal(new object[] { 11, 12, 31, 32, 33 }, Column(json, "ProductID"));
        }

        [Theory]
        [InlineData(typeof(MasterDetailController), "List")]
        [InlineData(typeof(SearchBigSetsController), "List")]
        [InlineData(typeof(SubgridController), "List")]
        [InlineData(typeof(JSONDataController), "List")]
        [InlineData(typeof(LoadOnceController), "List")]
        [InlineData(typeof(XMLDataController), "List")]
        [InlineData(typeof(XMLDataController), "List1")]
        [InlineData(typeof(GridDataController), "List")]
        [InlineData(typeof(SetMethodsController), "List")]
        [InlineData(typeof(UsingEventsController), "List")]
        [InlineData(typeof(AjaxImprovementsController), "List")]
        [InlineData(typeof(CustomInputElementController), "List")]
        [InlineData(typeof(NewAPIController), "List")]
        [InlineData(typeof(RTLSupportController), "List")]
        [InlineData(typeof(ResizingGridController), "List")]
        [InlineData(typeof(SummaryFooterRowController), "List")]
        [InlineData(typeof(TrueScrollingRowsController), "List")]
        [InlineData(typeof(HideShowColumnsController), "List")]
        [InlineData(typeof(ResizableColumnsController), "List")]
        [InlineData(typeof(SubgridWithJSONController), "List")]
        public void ListsRefuseASortColumnThatIsNoProperty(Type controller, string action)
        {
            // "CategoryID.ToString()" would parse as Dynamic LINQ but is no property name, so it
            // must be refused before reaching the parser. The ArgumentException comes wrapped
            // because the action is invoked through MethodInfo.Invoke.
            var error = Assert.Throws<TargetInvocationException>(() => List((Controller)Activator.CreateInstance(controller), action, 1, 3, "CategoryID.ToString()", "asc"));

            Assert.IsType<ArgumentException>(error.InnerException);
        }

        [Fact]
        public void SortChecksFallBackToProductIdOrRefuseAnUnknownColumn()
        {
            // FormNavigation falls back to ProductID for "Foo", and GridViewMode does the same for
            // "Unit Price" while keeping the descending order. DragAndDropRows throws instead, and
            // its exception is unwrapped because it is called directly.
            Assert.Equal(new object[] { 1, 2, 3 }, Column(GridJson(new FormNavigationController().List(1, 3, "Foo", "asc")), "ProductID"));
            Assert.Equal(new object[] { 40, 39, 38 }, Column(GridJson(new GridViewModeController().List(1, 3, "Unit Price", "desc")), "ProductID"));
            Assert.Throws<ArgumentException>(() => new DragAndDropRowsController().List(1, 3, "Foo", "asc"));
        }
    }
}
