/*
 * Tests the web application without a server. HomeController actions are called directly, and the
 * table from RegisterRoutes is matched against a mocked HttpContextBase. The filters from
 * RegisterGlobalFilters are run by hand on an ExceptionContext built around an
 * InvalidOperationException that is never thrown.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Moq;
using PcInventory_v1_1;
using PcInventory_v1_1.Controllers;
using Xunit;

namespace PcInventory.Tests
{
    public class WebTests
    {
        [Fact]
        public void IndexShowsWelcomeMessageInItsView()
        {
            var result = Assert.IsType<ViewResult>(new HomeController().Index());

            // An empty ViewName means MVC picks the view named after the action when the result is
            // rendered, so Index renders its own view.
            Assert.Equal("", result.ViewName);
            Assert.Equal("Welcome to ASP.NET MVC!", result.ViewBag.Message);
        }

        [Fact]
        public void AboutShowsItsView()
        {
            var result = Assert.IsType<ViewResult>(new HomeController().About());

            Assert.Equal("", result.ViewName);
        }

        /// <summary>
        /// Route matching reads only the app-relative path, with its leading "~/" dropped, and
        /// PathInfo appended to it, so those two request members are the only ones set up.
        /// </summary>
        static RouteData Route(string path)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var context = new Mock<HttpContextBase>();
            context.Setup(c => c.Request.AppRelativeCurrentExecutionFilePath).Returns(path);
            context.Setup(c => c.Request.PathInfo).Returns("");
            return routes.GetRouteData(context.Object);
        }

        [Fact]
        public void RoutesDefaultToHomeIndexAndIgnoreAxd()
        {
            var root = Route("~/");
            Assert.Equal("Home", root.Values["controller"]);
            Assert.Equal("Index", root.Values["action"]);
            Assert.Equal(UrlParameter.Optional, root.Values["id"]);

            var about = Route("~/Home/About/7");
            Assert.Equal("Home", about.Values["controller"]);
            Assert.Equal("About", about.Values["action"]);
            Assert.Equal("7", about.Values["id"]);

            // A path ending in .axd yields StopRoutingHandler, which means the route table ignores
            // it rather than sending it to a controller.
            Assert.IsType<StopRoutingHandler>(Route("~/WebResource.axd/x").RouteHandler);
        }

        [Fact]
        public void ActionExceptionWithCustomErrorsOnGivesErrorView()
        {
            var filters = new GlobalFilterCollection();
            MvcApplication.RegisterGlobalFilters(filters);
            // DefaultValue.Mock makes every member not set up return a further mock instead of
            // null, so a filter can reach objects such as the response without failing.
            var http = new Mock<HttpContextBase> { DefaultValue = DefaultValue.Mock };
            // Custom errors are switched on because the test expects the filters to turn the
            // exception into the Error view under that setting.
            http.Setup(c => c.IsCustomErrorEnabled).Returns(true);
            var routeData = new RouteData();
            routeData.Values["controller"] = "Home";
            routeData.Values["action"] = "Index";
            var controller = new HomeController();
            var context = new ExceptionContext(
                new ControllerContext(http.Object, routeData, controller), new InvalidOperationException());

            // Each registered filter is cast to IExceptionFilter, so a registered filter of any
            // other kind makes the test fail with an InvalidCastException.
            foreach (var filter in filters)
                ((IExceptionFilter)filter.Instance).OnException(context);

            var result = Assert.IsType<ViewResult>(context.Result);
            Assert.Equal("Error", result.ViewName);
            Assert.True(context.ExceptionHandled);
        }
    }
}
