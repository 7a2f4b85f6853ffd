/*
 * Sets up routing when the application starts. Requests for .axd resources are ignored, and other
 * URLs map to controller/action/id, with Home, Index and an empty id as defaults.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using jqMvcGrid.Models;


namespace jqMvcGrid
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = "" }
            );

        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
