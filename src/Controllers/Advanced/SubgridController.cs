/*
 * Backs a category grid page: Index renders the view, and List sorts the category repository's
 * rows by the request's sidx and sord values, keeps three columns and returns them through
 * ToJqGridData as JSON.
 */
using System.Linq;
using System.Web.Mvc;
using System.Linq.Dynamic;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Advanced
{
	public class SubgridController : Controller
	{
		public ActionResult Index()
		{
			return View();
		}

		public ActionResult List(int page, int rows, string sidx, string sord)
		{
			var repo = new Models.CategoryRepository();
			var query = repo.Index().OrderBy(sidx, sord);

			var data =
				query.Select(entity => new
				{
					entity.CategoryID,
					entity.CategoryName,
					entity.Description
				});

			return Json(data.ToJqGridData(page, rows, null, "", new[] { "CategoryName", "Description" }));
		}
	}
}
