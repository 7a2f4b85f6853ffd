/*
 * Tests ToJqGridData on seven in-memory items, with no database. It covers paging counted from 1
 * with a short last page, the prefix search over named columns combined with a filter, and
 * userdata as either the given object or the numeric sums over the page.
 */
using System.Linq;
using jqMvcGrid.Models;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class JqGridDataTests : NorthwindTests
    {
        /// <summary>
        /// Apricot's null Price meets both the search and the sums, and Count is a short, which is
        /// summed like the decimal Price.
        /// </summary>
        private static readonly IQueryable<Item> Items = new[]
        {
            new Item { Id = 1, Name = "Apple", Price = 1.5m, Count = 2 },
            new Item { Id = 2, Name = "Banana", Price = 10m, Count = 3 },
            new Item { Id = 3, Name = "Apricot", Price = null, Count = 4 },
            new Item { Id = 4, Name = "Cherry", Price = 12m, Count = 5 },
            new Item { Id = 5, Name = "Avocado", Price = 2m, Count = 6 },
            new Item { Id = 6, Name = "Date", Price = 100m, Count = 7 },
            new Item { Id = 7, Name = "Fig", Price = 1m, Count = 8 }
        }.AsQueryable();

        public class Item
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal? Price { get; set; }
            public short Count { get; set; }
        }

        [Fact]
        public void PagesCountFromOneAndTheLastPageHoldsTheRest()
        {
            var first = GridJson(Items.ToJqGridData(1, 3));
            // 7 items at 3 a page give ceil(7/3) = 3 pages, and page 3 skips 6 items and holds
            // only item 7. With 6 items the count comes out exactly 2.
            var last = GridJson(Items.ToJqGridData(3, 3));

            Assert.Equal(new object[] { 1, 2, 3 }, Column(first, "Id"));
            Assert.Equal(new object[] { 7 }, Column(last, "Id"));
            Assert.Equal(new object[] { 3, 3, 7 }, new[] { last["total"], last["page"], last["records"] });
            Assert.Equal(2, GridJson(Items.Take(6).ToJqGridData(1, 3))["total"]);
        }

        [Fact]
        public void SearchKeepsRowsWhereANamedColumnAsTextStartsWithTheText()
        {
            var byName = GridJson(Items.ToJqGridData(1, 10, null, "A", new[] { "Name" }));
            // As text, the prices 1.5, 10, 12, 100 and 1 start with "1", while no name does and
            // Apricot's null price does not. That leaves IDs 1, 2, 4, 6 and 7.
            var byNameOrPrice = GridJson(Items.ToJqGridData(1, 10, null, "1", new[] { "Name", "Price" }));
            var filtered = GridJson(Items.ToJqGridData(1, 10, "Count > 3", "A", new[] { "Name" }));

            Assert.Equal(new object[] { 1, 3, 5 }, Column(byName, "Id"));
            Assert.Equal(3, byName["records"]);
            Assert.Equal(new object[] { 1, 2, 4, 6, 7 }, Column(byNameOrPrice, "Id"));
            Assert.Equal(new object[] { 3, 5 }, Column(filtered, "Id"));
            // An empty search text adds no condition, so all 7 items remain.
            Assert.Equal(7, GridJson(Items.ToJqGridData(1, 10, null, "", new[] { "Name" }))["records"]);
        }

        [Fact]
        public void UserdataIsTheGivenObjectOrTheNumericSumsOverThePage()
        {
            var given = GridJson(Items.ToJqGridData(1, 3, userData: new { total = "x" }));
            // Page 2 is items 4 to 6, so Price sums to 12 + 2 + 100 = 114 and Count to 5 + 6 + 7 =
            // 18. Name is text and gets no key.
            var sums = GridJson(Items.ToJqGridData(2, 3, userDataFieldNamesToSum: new[] { "Name", "Price", "Count" }));

            Assert.Equal("x", ((System.Collections.Generic.Dictionary<string, object>)given["userdata"])["total"]);
            var userdata = (System.Collections.Generic.Dictionary<string, object>)sums["userdata"];
            Assert.Equal(new[] { "Price", "Count" }, userdata.Keys.ToArray());
            Assert.Equal(114m, System.Convert.ToDecimal(userdata["Price"]));
            Assert.Equal(18m, System.Convert.ToDecimal(userdata["Count"]));
        }
    }
}
