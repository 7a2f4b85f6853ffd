/*
 * Holds one page only: Index renders its default view without a model.
 */
using System.Web.Mvc;

namespace jqMvcGrid.Controllers
{
    public class NewInVersion36Controller : Controller
    {
        // GET: /NewInVersion36/

        public ActionResult Index()
        {
            return View();
        }
    }
}
