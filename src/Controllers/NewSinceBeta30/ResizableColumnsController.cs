/*
 * Serves the grid page and a JSON action that sorts every product by the requested column and
 * direction, reduces each to four fields with Discontinued shown as a disabled checkbox, and pages
 * the result.
 */
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Linq;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewSinceBeta30 {
	public class ResizableColumnsController : Controller {
		public ActionResult Index() {
			return View();
		}

		public ActionResult List(int page, int rows, string sidx, string sord) {
			ProductRepository productRepo = new ProductRepository();
			// ToList runs the repository query first, so sorting and projection happen in memory
			// over all products.
			var data = productRepo.Index().ToList().AsQueryable().OrderBy(sidx, sord).Select(entity => new {
				entity.ProductID,
				entity.ProductName,
				entity.UnitPrice,
				Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />",
			});
			return Json(data.ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }));
		}
	}
}
