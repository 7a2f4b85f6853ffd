using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Collections.Generic;
using System.Linq.Expressions;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.NewInVersion36
{
    public class CustomInputElementController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository repository = new ProductRepository();
            // The whole product list is loaded into memory here, so the sort and paging below run
            // in-process rather than in the database.
            var products = repository.Index().ToList();

            // sidx and sord come from the grid request and give a Dynamic LINQ ordering; sidx must
            // name a property of the entity, else OrderBy throws.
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
