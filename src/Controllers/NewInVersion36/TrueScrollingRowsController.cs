/*
 * Serves a grid page and its row data: List loads every product, sorts the whole set by the
 * requested column and direction, renders Discontinued as a disabled checkbox, then passes the
 * rows with page and rows to ToJqGridData for the JSON reply.
 */
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class TrueScrollingRowsController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new ProductRepository();
            // ToList loads all products first, so the dynamic OrderBy then sorts the in-memory
            // list.
            var unsortedData = repository.Index().ToList();
            var data =
                unsortedData.AsQueryable().OrderBy(sidx, sord)
                    .Select(x => new
                    {
                        x.ProductID,
                        x.ProductName,
                        x.UnitPrice,
                        Discontinued = x.Discontinued == true
                            ? "<input type='checkbox' checked='checked' disabled='disabled' />"
                            : "<input type='checkbox' disabled='disabled' />",
                    });

            // Json is called without AllowGet, so MVC refuses to return this to GET requests.
            return Json(data.ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }));
        }
    }
}
