/*
 * Supplies a product grid page and its data feed: products sorted by the requested column and
 * direction, projected to four fields, then paged and returned as JSON.
 */
using System.Linq;
using System.Web.Mvc;

using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Manipulating
{
    public class SetMethodsController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new ProductRepository();
            // Discontinued becomes markup for a disabled checkbox, checked only when the value is
            // exactly true.
            return Json(repository.Index()
                .OrderBy(sidx, sord)
                .Select(entity => new { entity.ProductID, entity.ProductName, entity.UnitPrice, Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />" })
                .ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" })
            );
        }

    }

}
