/*
 * Renders the default view for the row editing section index.
 */
using System.Web.Mvc;

namespace jqMvcGrid.Controllers
{
    public class RowEditingController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

    }

}
