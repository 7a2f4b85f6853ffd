/*
 * Handles the product grid and single-product upkeep. List sorts and projects rows for
 * ToJqGridData, optionally narrowed to one category. Details, Create and Edit read and write
 * products through the repository field. Both posting actions call Validate first, so a failed
 * check or a false from the repository sends the user back to the form. ExportToExcel renders all
 * products as an HTML table and sends it as a downloadable .xls attachment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

using jqMvcGrid.Models;


namespace jqMvcGrid.Controllers
{
    public class ProductsController : Controller
    {
        /// <summary>
        /// Used by Details, Create, Edit and ExportToExcel, while List creates its own
        /// ProductRepository.
        /// </summary>
        private IProductRepository _repository = new ProductRepository();

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult List(int page, int rows, string search, string sidx, string sord, int? categoryId)
        { 
            ProductRepository repository = new ProductRepository();

            // When a category is given, Index(categoryId) is sorted directly, without the ToList
            // and AsQueryable step. Without a category, all products are loaded first.
            if (categoryId.HasValue == true)
            {
                var categoryProducts = repository.Index(categoryId.Value).OrderBy(sidx, sord)
                    .Select(entity => new
                    {
                        entity.ProductID,
                        entity.ProductName,
                        entity.UnitPrice,
                        Discontinued = entity.Discontinued == true ?
                                "<input type='checkbox' checked='checked' disabled='disabled' />" :
                                "<input type='checkbox' disabled='disabled' />",
                    });
                return Json(categoryProducts.ToJqGridData(page, rows, null, search, new[] { "ProductName" }));
            }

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

        /// <summary>
        /// Builds rows blank products with every field zero, empty or false. A rows value of zero
        /// or less gives an empty list, and any exception gives null.
        /// </summary>
        private IList<Product> NewProductRows(int rows)
        {
            try
            {
                List<Product> products = new List<Product>();
                for (int i = 0; i < rows; i++)
                {
                    products.Insert(i, new Product
                    {
                        ProductID = 0,
                        ProductName = "",
                        SupplierID = 0,
                        CategoryID = 0,
                        QuantityPerUnit = "",
                        UnitPrice = 0.00M,
                        UnitsInStock = 0,
                        UnitsOnOrder = 0,
                        ReorderLevel = 0,
                        Discontinued = false
                    });
                }
                return products;
            }
            catch
            {
                return null;
            }
        }

        public ActionResult ExportToExcel()
        {
            var products = _repository.Index();

            GridView GridView1 = new GridView();
            // Only four columns are bound. The file therefore holds the raw Discontinued value
            // rather than the checkbox HTML that List sends.
            GridView1.DataSource = products.Select(p => new { 
                ProductId = p.ProductID,
                ProductName = p.ProductName,
                UnitPrice = p.UnitPrice,
                Discontinued = p.Discontinued
            });
            GridView1.DataBind();

            // Buffered output is cleared so the file holds only the table. The header makes the
            // browser save it as MyExcelFile.xls, but its content is the GridView's HTML markup,
            // not a binary workbook.
            Response.ClearContent(); 
            Response.AddHeader("content-disposition", "attachment; filename=MyExcelFile.xls"); 
            Response.ContentType = "application/excel"; 
            StringWriter stringWrite = new StringWriter(); 
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite); 
            GridView1.RenderControl(htmlWrite); 
            Response.Write(stringWrite.ToString()); 
            Response.End(); 

            // Response.End ends the request by aborting the thread, so this return is normally not
            // reached.
            return View("Index");
        }

        public ActionResult Details(int id)
        {
            return View(_repository.Details(id));
        }

        public ActionResult Create()
        {
            return View();
        } 

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(Product product, FormCollection collection)
        {
            try
            {
                // Validate records its errors in ModelState, so View() shows the form again with
                // those messages. A false from the repository also shows the form again.
                if (Validate(product))
                {
                    if (_repository.Create(product) == false) return View();
                    return RedirectToAction("Index");
                } return View();
            }
            catch
            {
                return View();
            }
        }

        public ActionResult Edit(int id)
        {
            return View(_repository.Details(id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(Product product, FormCollection collection)
        {
            try
            {
                // Unlike Create, this passes the submitted product back, so the form keeps what
                // was entered.
                if (Validate(product) == false) return View(product);
                // A ProductID of zero is treated as a new product and created; any other product
                // is saved through Edit.
                if ((product.ProductID == 0 ? _repository.Create(product) : _repository.Edit(product)) == false)
                    return View(product);

                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        /// <summary>
        /// Only ProductName is checked here. The result is ModelState.IsValid, though, so errors
        /// that model binding has already added, such as an unparsable UnitPrice, also make it
        /// false.
        /// </summary>
        protected bool Validate(Product product)
        {
            if (string.IsNullOrEmpty(product.ProductName))
                ModelState.AddModelError("ProductName", "ProductName is required!");

            return ModelState.IsValid;
        }
    }
}
