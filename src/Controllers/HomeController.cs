/*
 * Serves the default landing page, with a welcome message passed through ViewBag, and a static
 * about page, each through its default view.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace PcInventory_v1_1.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";

            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
