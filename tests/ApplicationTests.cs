/*
 * Checks two pieces of application setup without a server: the route table that
 * MvcApplication.RegisterRoutes builds, resolved against request paths, and the message
 * HomeController.Index puts in ViewData.
 */
using System.Web.Mvc;
using System.Web.Routing;
using jqMvcGrid.Controllers;
using Xunit;

namespace jqMvcGrid.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void RoutesSendTheRootHomeAndAnIdToItsAction()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);

            // "~/" has no segments, so its controller and action must come from the route
            // defaults, while the second path fills all three segments.
            RouteData root = routes.GetRouteData(new FakeHttpContext("~/"));
            RouteData edit = routes.GetRouteData(new FakeHttpContext("~/Products/Edit/5"));

            Assert.Equal(new object[] { "Home", "Index" }, new[] { root.Values["controller"], root.Values["action"] });
            Assert.Equal(new object[] { "Products", "Edit", "5" }, new[] { edit.Values["controller"], edit.Values["action"], edit.Values["id"] });
        }

        [Fact]
        public void HomeIndexSetsTheWelcomeMessage()
        {
            var view = (ViewResult)new HomeController().Index();

            Assert.Equal("Welcome to ASP.NET MVC!", view.ViewData["Message"]);
        }
    }
}
