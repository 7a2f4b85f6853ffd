/*
 * Serves a grid page, its JSON product data, and two Edit actions. List loads every product
 * through ProductRepository, sorts the products with a Dynamic LINQ string that SortExpression
 * checks first, renders Discontinued as disabled checkbox HTML, and pages the rows with
 * ToJqGridData. Both Edit actions only return their default view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.RowEditing
{
    public class BasicExampleController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository productRepository = new ProductRepository();
            // Materializing with ToList means the sorting, projection and paging below run in
            // memory over the whole product list.
            var products = productRepository.Index().ToList().AsQueryable();

            // The ordering comes before Select, so the sort column must be a Product property, not
            // a field of the projected row.
            var result = products.OrderBy(SortExpression(products, sidx, sord))
                .Select(entity => new
                    {
                        ProductID = entity.ProductID,
                        ProductName = entity.ProductName,
                        UnitPrice = entity.UnitPrice,
                        Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />"
                                                                   : "<input type='checkbox' disabled='disabled' />"
                    })
                .ToJqGridData(page, rows, filters: null, identificator: "", readerCellNames: new[] { "ProductName", "UnitPrice" });

            return Json(result);
        }

        private static string SortExpression(IQueryable source, string sidx, string sord)
        {
            // A case-insensitive public property lookup rejects an empty or unknown sidx, so only
            // real column names reach OrderBy.
            if (String.IsNullOrEmpty(sidx) || source.ElementType.GetProperty(sidx, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) == null)
                throw new ArgumentException("Unknown sort column.", "sidx");
            // An empty sord returns just the column name, which Dynamic LINQ sorts ascending.
            if (String.IsNullOrEmpty(sord))
                return sidx;
            string direction = sord.Trim().ToLowerInvariant();
            if (direction != "asc" && direction != "desc" && direction != "ascending" && direction != "descending")
                throw new ArgumentException("Unknown sort direction.", "sord");
            // For example, "ProductName" with "Asc" becomes "ProductName asc".
            return sidx + " " + direction;
        }


        public ActionResult Edit(int id)
        {
            return View();
        }

        /// <summary>
        /// AcceptVerbs limits this overload to POST, so MVC picks between the two Edit actions by
        /// HTTP verb.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int id, Product product, FormCollection form)
        {
            return View();
        }
    }
}
