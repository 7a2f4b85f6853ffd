/*
 * Returns a view from Index and, from List, the Products.xml file in the site's Content folder,
 * sent as XML grid data.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Advanced
{
    public class XmlMappingController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public FileResult List(int page, int rows, string search, string sidx, string sord)
        {
            return File(Server.MapPath("~/Content/Products.xml"), "application/xml");
        }

    }
}
