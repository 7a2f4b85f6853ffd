/*
 * Gives back only the default view from Index, with no model or data attached.
 */
using System;
using System.Web;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers
{
    public class IntegrationsController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
