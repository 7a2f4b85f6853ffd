/*
 * List answers the grid's data request: it loads every product, orders them by a Dynamic LINQ
 * string from GetOrdering, builds display rows, and passes page, rows and the summed field names
 * to ToJqGridData.
 */
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection;
using System.Web.Mvc;
using jqMvcGrid.Models;

namespace jqMvcGrid.Controllers.Advanced
{
    public class MultiSelectController : Controller
    {
        //
        // GET: /MultiSelect/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            var repository = new ProductRepository();
            var products = repository.Index().ToList();

            var query = products.AsQueryable();
            // Ordering runs before the projection, so sidx must name a property of the product
            // type. Only a Discontinued value equal to true renders a checked, disabled checkbox.
            var data = query.OrderBy(GetOrdering(query.ElementType, sidx, sord)).Select(entity => new
                        {
                            entity.ProductID,
                            entity.ProductName,
                            entity.UnitPrice,
                            Discontinued = entity.Discontinued == true ?
                                "<input type='checkbox' checked='checked' disabled='disabled' />" :
                                "<input type='checkbox' disabled='disabled' />",
                        });

            return Json(data.ToJqGridData(page, rows, userDataFieldNamesToSum: new[] { "ProductName", "UnitPrice" }));
        }

        private static string GetOrdering(Type elementType, string sidx, string sord)
        {
            // The lookup trims sidx and ignores case, so " unitprice " matches UnitPrice. A null
            // or blank sidx matches nothing and throws.
            var property = elementType.GetProperty((sidx ?? string.Empty).Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
                throw new ArgumentException("Unknown sort column.", "sidx");
            var direction = (sord ?? string.Empty).Trim();
            var descending = string.Equals(direction, "desc", StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(direction, "descending", StringComparison.OrdinalIgnoreCase);
            // Emitting property.Name rather than sidx keeps only real property names in the
            // ordering string. For example, sord "DESC" yields "UnitPrice descending", and any
            // other sord, null included, gives ascending.
            return property.Name + (descending ? " descending" : " ascending");
        }
    }
}
