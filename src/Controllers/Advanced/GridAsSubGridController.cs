/*
 * Serves product rows to a jqGrid. Index returns the page's view. List loads every product, sorts
 * by the requested column and direction, and reduces each product to four fields, with
 * Discontinued drawn as a disabled checkbox. It then hands the rows to ToJqGridData with the
 * client's search text, searching ProductName only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using jqMvcGrid.Models;


namespace jqMvcGrid.Controllers.Advanced
{
    public class GridAsSubGridController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string search, string sidx, string sord)
        {
            ProductRepository repository = new ProductRepository();
            // ToList pulls all products into memory, so the OrderBy and Select that follow run
            // over that list, not over the repository query.
            var result = repository.Index().ToList().AsQueryable().OrderBy(sidx, sord)
                .Select(entity => new 
                {
                    entity.ProductID,
                    entity.ProductName,
                    entity.UnitPrice,
                    Discontinued = entity.Discontinued == true ?
                            "<input type='checkbox' checked='checked' disabled='disabled' />" :
                            "<input type='checkbox' disabled='disabled' />" ,
                });
            return Json(result.ToJqGridData(page, rows, null, search, new[] { "ProductName" }));
        }
    }
}
