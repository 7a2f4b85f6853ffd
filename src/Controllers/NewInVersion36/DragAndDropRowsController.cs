/*
 * Serves a product grid page and its JSON data. List loads the products into memory and orders
 * them by a column and direction that SortExpression checks. It then projects the display fields
 * and pages the result with ToJqGridData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class DragAndDropRowsController : Controller
    {
        //
        // GET: /DragAndDropRows/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new ProductRepository();

            // ToList pulls every product into memory, so the sorting, projection and paging below
            // run as LINQ to Objects on that list.
            var source = repository.Index().ToList().AsQueryable();

            var query = source
                .OrderBy(SortExpression(source.ElementType, sidx, sord))
                .Select(entity => new
                {
                    entity.ProductID,
                    entity.ProductName,
                    entity.UnitPrice,
                    Discontinued = (entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />")
                });

            return Json(query.ToJqGridData(page, rows, userDataFieldNamesToSum: new string[] { "ProductName", "UnitPrice" }));
        }

        private static string SortExpression(Type elementType, string sidx, string sord)
        {
            // sidx is trimmed and matched case-insensitively against public instance properties,
            // so only a real property name can enter the dynamic sort string; a null or unknown
            // sidx throws.
            var property = elementType.GetProperty((sidx ?? string.Empty).Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
                throw new ArgumentException("Unknown sort column.", "sidx");
            var direction = string.Equals((sord ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "descending" : "ascending";
            // For example, sidx " unitprice" with sord "DESC" gives "UnitPrice descending"; any
            // sord other than desc, including null, gives ascending.
            return property.Name + " " + direction;
        }
    }
}
