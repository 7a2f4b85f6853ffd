/*
 * Serves a single page: Index renders its default view with no model.
 */
using System.Web.Mvc;

namespace jqMvcGrid.Controllers
{
    public class NewInVersion35Controller : Controller
    {
        // GET: /NewInVersion35/

        public ActionResult Index()
        {
            return View();
        }
    }
}
