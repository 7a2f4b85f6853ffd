/*
 * Feeds the product grid in two formats: List writes an XML document by hand and List1 returns
 * JSON through ToJqGridData. Both load all products, order them by the sidx and sord strings and
 * project each into a row with checkbox markup for Discontinued. List then resets the response and
 * writes a rows envelope holding the page, total and record counts. One row element per product on
 * the requested page follows, and the finished string is passed to the Index view as its model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jqMvcGrid.Models;
using System.Web.Mvc;
using System.IO;

namespace jqMvcGrid.Controllers.LoadingData
{
    public class XMLDataController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// sidx and sord come from the grid and give a Dynamic LINQ ordering such as "UnitPrice desc";
        /// sidx must name a product property, else List throws.
        /// </summary>
        public ActionResult List(int page, int rows, string sidx, string sord)
        {
            ProductRepository productsRepository = new ProductRepository();
            // ToList pulls every product into memory, so the ordering, the counts and the paging
            // below all run over that list.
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


            // The response is cleared and its type set before the view renders, and the utf-8
            // charset agrees with the encoding named in the XML declaration.
            Response.Clear();
            Response.Charset = "utf-8";
            Response.ContentType = "application/xhtml+xml";
            StringWriter sw = new StringWriter();
            sw.Write("<?xml version='1.0' encoding='utf-8'?>");
            sw.Write("<rows>");
            // page counts from 1, as the Skip below uses (page - 1) * rows, and rows must be above
            // zero because the total divides by it.
            sw.Write("<page>" + page + "</page>");
            // Rounded up, so 25 rows at 10 per page gives 3, and 30 rows gives 3 as well.
            sw.Write("<total>" + ((gridData.Count() + rows - 1) / rows) + "</total>");
            sw.Write("<records>" + gridData.Count() + "</records>");
            // Only the requested page's rows are written.
            foreach (var tempData in gridData.Skip((page - 1) * rows).Take(rows))
            {
                // With page 3 and rows 10 the loop writes ordered positions 21 to 30, or fewer on
                // the last page.
                sw.Write("<row id='" + tempData.ProductID + "'>");
                sw.Write("<cell>" + tempData.ProductID + "</cell>");
                // Escape replaces XML special characters in the name with entities, so a name
                // containing & or < keeps the document well formed.
                sw.Write("<cell>" + System.Security.SecurityElement.Escape(tempData.ProductName) + "</cell>");
                sw.Write("<cell>" + tempData.UnitPrice + "</cell>");
                // Discontinued is written as it is, so its checkbox markup appears as an input
                // element inside the cell.
                sw.Write("<cell>" + tempData.Discontinued + "</cell>");
                sw.Write("</row>");
            }

            sw.Write("</rows>");

            // Returned as a View for demo purposes
            return View("Index", (object)sw.ToString());
        }



        /// <summary>
        /// Returns the same ordered rows as List, but as JSON built by ToJqGridData.
        /// </summary>
        public ActionResult List1(int page, int rows, string sidx, string sord)
        {
            ProductRepository productsRepository = new ProductRepository();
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
