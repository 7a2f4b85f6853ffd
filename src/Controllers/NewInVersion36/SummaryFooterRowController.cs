/*
 * Returns a product grid page and its JSON data, together with a footer object holding a label and
 * the sum of unit prices for the requested page.
 */
using System.Linq;
using System.Web.Mvc;

using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class SummaryFooterRowController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new ProductRepository();
            var query = repository.Index()
                .OrderBy(sidx, sord)
                .Select(entity => new { entity.ProductID, entity.ProductName, entity.UnitPrice, Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />" });
            // Paging is repeated by hand with the same page and rows given to ToJqGridData; for
            // example page 3 with 10 rows skips 20 products and sums the next 10.
            var totals = query
                .Skip((page - 1) * rows)
                .Take(rows)
                .Sum(p => p.UnitPrice.Value);
            // The anonymous footer object goes to ToJqGridData as an extra argument beside the
            // sorted query.
            return Json(query
                .ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }, new { attribute1 = "Totals per Page:", attribute2 = totals })
            );
        }
    }

}
