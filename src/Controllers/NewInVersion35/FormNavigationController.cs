/*
 * Serves a product grid page and its JSON data: Index returns the view, and List sorts all
 * products, turns Discontinued into a read-only checkbox, and pages the rows into grid data.
 */
namespace jqMvcGrid.Controllers.NewInVersion35
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic;
    using System.Web;
    using System.Web.Mvc;
    using jqMvcGrid.Models;

    public class FormNavigationController : Controller
    {
        //
        // GET: /FormNavigation/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            // A sort column that is empty or not a Product property becomes ProductID, so only
            // real property names reach the dynamic OrderBy string.
            if (string.IsNullOrEmpty(sidx) || typeof(Product).GetProperty(sidx) == null)
                sidx = "ProductID";
            // Any value other than "desc", in any letter case, becomes "asc".
            sord = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            var repository = new ProductRepository();
            // ToList loads every product into memory before sorting and paging.
            var q = repository.Index()
                .ToList()
                .AsQueryable()
                .OrderBy(sidx + " " + sord)
                .Select(entity => new { entity.ProductID, entity.ProductName, entity.UnitPrice, Discontinued = entity.Discontinued == true ? "<input type='checkbox' checked='checked' disabled='disabled' />" : "<input type='checkbox' disabled='disabled' />" });
            return Json(q.ToJqGridData(page, rows, null, "", new[] { "ProductName", "UnitPrice" }));
        }
    }
}
