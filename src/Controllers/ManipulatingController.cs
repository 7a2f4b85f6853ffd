/*
 * Controller with a single action, Index, which returns its default view.
 */
using System;
using System.Web;
using System.Web.Mvc;

using jqMvcGrid.Models;


namespace jqMvcGrid.Controllers
{
	public class ManipulatingController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
