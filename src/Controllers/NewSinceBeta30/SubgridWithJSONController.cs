/*
 * Backs a category grid whose rows expand into product subgrids. List loads all categories, sorts
 * them by the grid's sidx and sord, and returns ID, name and description as JSON through
 * ToJqGridData with the requested page and rows. Sub does the same for the products of one
 * category, with Discontinued turned into a disabled checkbox.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Collections.Generic;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewSinceBeta30
{
    public class SubgridWithJSONController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            CategoryRepository repository = new CategoryRepository();

            var categories = repository.Index().ToList();

            var Model = categories.AsQueryable().OrderBy(sidx, sord).Select(entity => new
            {
                entity.CategoryID,
                entity.CategoryName,
                entity.Description
            });

            return Json(Model.ToJqGridData(page, rows, null, "", new string[] { "CategoryName", "Description" }));
        }

        public JsonResult Sub(int CategoryID)
        {
            ProductRepository repository = new ProductRepository();

            var products = repository.Index(CategoryID).ToList();

            // Sub takes only CategoryID, so the order is fixed to ascending ProductID instead of
            // coming from the request.
            var Model = products.AsQueryable().OrderBy("ProductID asc").Select(entity => new
            {
                entity.ProductID,
                entity.ProductName,
                entity.UnitPrice,
                Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />"
            });

            // Page and row count are fixed at 1 and 10, where List passes the request's page and
            // rows.
            return Json(Model.ToJqGridData(1, 10, null, "", new string[] { "ProductName", "UnitPrice" }));
        }
    }
}
