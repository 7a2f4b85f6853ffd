/*
 * Provides a grid page and its JSON data. List reads all products into memory and orders them by
 * the request's sidx and sord. It converts Discontinued into disabled checkbox markup and passes
 * the projected rows, with page and rows, to ToJqGridData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jqMvcGrid.Models;
using System.Web.Mvc;

namespace jqMvcGrid.Controllers.NewSinceBeta3._0
{
    public class HideShowColumnsController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository productsRepository = new ProductRepository();
            // Because ToList runs first, the repository is read in full on every request and
            // sorting happens in memory.
            var gridData = productsRepository.Index().ToList().
                AsQueryable().OrderBy(sidx, sord).
                Select(a => new
                {
                    ProductID = a.ProductID,
                    ProductName = a.ProductName,
                    UnitPrice = a.UnitPrice,
                    Discontinued = a.Discontinued ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />"
                }
                );

            // The rows carry four fields, and Discontinued is HTML text rather than a boolean by
            // the time it is serialized.
            return Json(gridData.ToJqGridData(
                                                    page,
                                                    rows,
                                                                null,
                                                                "",
                                                                new[]                                                 
                                                                    {
                                                                        "ProductName",
                                                                        "UnitPrice"
                                                                    }
                                                                ));
        }

    }
}
