/*
 * Configures the application once at startup. It registers areas, installs the seeding initializer
 * for the pcinvnetory context and runs it, then adds the global error filter and the default
 * route.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using PcInventory_v1_1.Models;
using PcInventory_v1_1.DAL;
using System.Data.Entity;

namespace PcInventory_v1_1
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            Database.SetInitializer<pcinvnetory>(new pcInventoryInitializer());
            // The initializer must be set on the line above before this runs. Initialize(false)
            // runs it now only if it has not already run, so seeding happens at startup instead of
            // on the first query.
            using (var context = new pcinvnetory()) context.Database.Initialize(false);
            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
