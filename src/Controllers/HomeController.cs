/*
 * Index puts a welcome message in ViewData for its view, and About returns its default view with
 * no data.
 */
using System;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewData["Message"] = "Welcome to ASP.NET MVC!";

            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
