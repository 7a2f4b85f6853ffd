/*
 * Serves a product grid page and the JSON feed behind it. List checks the requested sort column
 * and direction, then loads every product from ProductRepository into memory. It sorts them with a
 * dynamic LINQ order string and turns Discontinued into checkbox HTML. It passes the rows, with
 * page and rows, to ToJqGridData.
 */
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion35
{
    public class GridViewModeController : Controller
    {
        //
        // GET: /GridViewMode/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            // The column name is spliced into the order string, so only letters and digits pass:
            // "UnitPrice" is kept, while "Name desc" or an empty value falls back to ProductID.
            if (string.IsNullOrEmpty(sidx) || !sidx.All(char.IsLetterOrDigit))
                sidx = "ProductID";
            // Any case of "desc" becomes "desc"; anything else, null included, becomes "asc".
            sord = "desc".Equals(sord, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            var repository = new ProductRepository();
            // For example sidx "UnitPrice" and sord "DESC" yield the order string "UnitPrice
            // desc".
            var products = repository.Index().ToList().AsQueryable().OrderBy(sidx + " " + sord);

            var data = products.Select(entity => new
            {
                entity.ProductID,
                entity.ProductName,
                entity.UnitPrice,
                Discontinued = entity.Discontinued == true
                                     ? "<input type='checkbox' checked='checked' disabled='disabled' />"
                                     : "<input type='checkbox' disabled='disabled' />"
            });
            return Json(data.ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }));
        }
    }
}
