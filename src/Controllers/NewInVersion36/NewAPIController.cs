/*
 * Supplies JSON data for a product grid. List loads every product into memory and orders the list
 * by the sidx and sord strings from the request. It replaces the Discontinued flag with disabled
 * checkbox markup and hands the rows to ToJqGridData along with page and rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jqMvcGrid.Models;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class NewAPIController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository productsRepository = new ProductRepository();
            // The ordering runs after ToList, on the in-memory list, and sidx has to name a
            // product property for it to succeed.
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

            // Discontinued arrives as markup text, so the grid shows a checked or unchecked
            // disabled checkbox for each product.
            return Json(gridData.ToJqGridData(
                                                    page,
                                                    rows,
                                                                null,
                                                                "",
                                                                new[]                                                 
                                                                    {
                                                                        "ProductName",
                                                                        "UnitPrice"
                                                                    }));
        }

    }
}
