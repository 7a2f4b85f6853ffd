/*
 * Serves a grid page and its data, filtered by prefixes on the product name and price. List loads
 * the products from the repository and keeps those whose name and price text start with the search
 * strings. It then orders them by the sidx and sord strings and turns the Discontinued flag into
 * disabled checkbox markup. Finally it passes the rows to ToJqGridData with the page, the page
 * size and the two searchable column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jqMvcGrid.Models;
using System.Web.Mvc;

namespace jqMvcGrid.Controllers.Advanced
{
    public class SearchBigSetsController : Controller
    {
        // GET: /SearchBigSets/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string search_name, string search_price, string sidx, string sord)
        {// jqgrid may send null in the search variables
            // StartsWith throws on a null argument, while an empty prefix matches any string, so a
            // missing search term keeps every product instead of failing.
            if (string.IsNullOrEmpty(search_name)) search_name = "";
            if (string.IsNullOrEmpty(search_price)) search_price = "";

            ProductRepository productsRepository = new ProductRepository();
            // The filter runs before ToList, so only matching products reach sorting. Price is
            // matched on its text form, empty for a product without a price, so prefix "1" takes 18
            // as well as 10.5.
            var gridData = productsRepository.Index().Where(p => p.ProductName.StartsWith(search_name) && p.UnitPrice.ToString().StartsWith(search_price)).ToList().
                AsQueryable().OrderBy(sidx, sord).
                Select(a => new
                {
                    ProductID = a.ProductID,
                    ProductName = a.ProductName,
                    UnitPrice = a.UnitPrice,
                    Discontinued = a.Discontinued ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />"
                }
                );

            // Discontinued reaches the client as an HTML string, not a boolean, since the
            // projection above replaced it.
            return Json(gridData.ToJqGridData(
                                                    page,
                                                    rows,
                                                                null,
                                                                "",
                                                                new[]                                                 
                                                                    {
                                                                        "ProductName",
                                                                        "UnitPrice"
                                                                    }));
        }

    }
}
