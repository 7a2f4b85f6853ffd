/*
 * Serves a grid page and its JSON data: categories sorted by the grid's requested column and
 * direction, cut to ID, name and description, then paged.
 */
using System.Linq;
using System.Web.Mvc;

using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Advanced
{
    public class MasterDetailController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new CategoryRepository();
            // The string array passed to ToJqGridData names only CategoryName and Description,
            // although CategoryID is projected too.
            return Json(repository
                .Index()
                .OrderBy(sidx, sord)
                .Select(entity => new { entity.CategoryID, entity.CategoryName, entity.Description })
                .ToJqGridData(page, rows, null, "", new[] { "CategoryName", "Description" })
            );
        }

    }

}
