/*
 * Index returns its default view, passing no model or view data.
 */
using System;
using System.Web.Mvc;

namespace jqMvcGrid.Controllers
{
    public class NewSinceBeta30Controller : Controller
    {
        //
        // GET: /NewSinceBeta30/

        public ActionResult Index()
        {
            return View();
        }
    }
}
