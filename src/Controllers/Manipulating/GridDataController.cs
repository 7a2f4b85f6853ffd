/*
 * Index renders the grid view and List supplies its rows: every product, sorted, cut to four
 * columns, then shaped by ToJqGridData.
 */
using System.Linq;
using System.Web.Mvc;
using System.Linq.Dynamic;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Manipulating
{
	public class GridDataController : Controller
	{
		public ActionResult Index()
		{
			return View();
		}

		public ActionResult List(int page, int rows, string sidx, string sord)
		{
			var repo = new Models.ProductRepository();
			var products = repo.Index().ToList();
			var query = products.AsQueryable().OrderBy(sidx, sord);

			// Discontinued is sent as disabled checkbox HTML, checked only when the value is true.
			var data = query.Select(entity =>
				new
				{
					entity.ProductID,
					entity.ProductName,
					entity.UnitPrice,
					Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />"
				});


			// Without AllowGet, MVC refuses this JSON to GET requests.
			return Json(data.ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }));
		}
	}
}
