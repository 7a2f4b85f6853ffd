/*
 * Index renders the action's default view with no model passed.
 */
using System.Web.Mvc;

namespace jqMvcGrid.Controllers
{
	public class DataMappingController : Controller
	{
		public ActionResult Index()
		{
			return View();
		}
	}
}
