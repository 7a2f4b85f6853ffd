/*
 * Serves the category pages. The list action restricts jqGrid sort parameters to fixed values,
 * builds a dynamic LINQ ordering string, adds HTML edit and details links to each category and
 * returns paged JSON. The create and edit posts validate the name, call the repository, and
 * redirect to the index on success or redisplay the form otherwise. All data access goes through
 * one repository instance created with the controller.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using jqMvcGrid.Models;
using System.Linq.Dynamic;
using System.Data.Linq;

namespace jqMvcGrid.Controllers
{
    public class CategoriesController : Controller
    {
        /// <summary>
        /// These are the only columns accepted for the dynamic OrderBy. Any other sidx, including
        /// null, falls back to CategoryID.
        /// </summary>
        private static readonly string[] SortColumns = { "CategoryID", "CategoryName", "Description" };

        private ICategoryRepository _repository = new CategoryRepository();

        public ActionResult Index()
        {
            return View();
        }

        //
        // POST: /Categories/List
        public ActionResult List(int page, int rows, string search, string sidx, string sord)
        {
            if (!SortColumns.Contains(sidx, StringComparer.OrdinalIgnoreCase))
                sidx = "CategoryID";
            // Anything other than "desc" in any case, including null, becomes "asc", so the
            // ordering string is always a column and a direction, for example "CategoryName desc".
            sord = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            var categories = _repository.Index().OrderBy(sidx + " " + sord);
            // The link hrefs are relative and built from the id, for example Categories/Edit/5.
            var pagedCategories = categories.Select(entity => new
            {
                    Edit = "<a style='color:#5c87b2' href='Categories/Edit/" +
                        entity.CategoryID + "'>Edit</a>",
                    Details = "<a style='color:#5c87b2' href='Categories/Details/" +
                        entity.CategoryID + "'>Details</a>",
                    entity.CategoryID,
                    entity.CategoryName,
                    entity.Description
                        
                        });

            // Paging, and search across CategoryName and Description, are handed to ToJqGridData
            // after the ordering is applied.
            return Json(pagedCategories.ToJqGridData(page, rows, null, search, new[] { "CategoryName", "Description" }));
        }

        //
        // GET: /Categories/Details/2
        public ActionResult Details(int id)
        {
            return View(_repository.Details(id));
        }

        //
        // GET: /Categories/Create
        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /Categories/Create
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(Category category, FormCollection collection)
        {
            try
            {
                // On validation failure the view is returned without the posted model, so
                // ModelState carries the errors.
                if (!Validate(category))
                    return View();

                // Insert
                if (!_repository.Create(category))
                    return View();

                return RedirectToAction("Index");
            }
            catch
            {
                // Any exception from validation or the repository is swallowed, and the form is
                // shown again.
                return View();
            }
        }

        //
        // GET: /Categories/Edit/2
        public ActionResult Edit(int id)
        {
            return View(_repository.Details(id));
        }

        //
        // POST: /Categories/Edit/2
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(Category category, FormCollection collection)
        {
            try
            {
                if (!Validate(category))
                    return View(category);

                // Update
                if (!_repository.Edit(category))
                    return View(category);

                return RedirectToAction("Index");
            }
            catch
            {
                return View(category);
            }
        }

        /// <summary>
        /// Adds an error when CategoryName is null or empty. The result also reflects any errors
        /// already in ModelState, such as model-binding errors.
        /// </summary>
        protected bool Validate(Category category)
        {
            if (string.IsNullOrEmpty(category.CategoryName))
                ModelState.AddModelError("CategoryName", "CategoryName is required!");

            return ModelState.IsValid;
        }
    }
}
