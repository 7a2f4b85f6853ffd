/*
 * Serves a grid page and its data: List loads every product into memory, sorts them by the grid's
 * sidx and sord, and reshapes each into ID, name, price and a read-only checkbox string. The
 * result goes to ToJqGridData with the requested page and rows and is returned as JSON.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Collections.Generic;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class AjaxImprovementsController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository repository = new ProductRepository();

            var products = repository.Index().ToList();

            // ToList then AsQueryable makes the string-based Dynamic LINQ OrderBy run in memory,
            // and Discontinued is checked only when it equals true.
            var Model = products.AsQueryable().OrderBy(sidx, sord).Select(entity => new
            {
                entity.ProductID,
                entity.ProductName,
                entity.UnitPrice,
                Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />"
            });

            return Json(Model.ToJqGridData(page, rows, null, "", new string[] { "ProductName", "UnitPrice" }));
        }
    }
}
