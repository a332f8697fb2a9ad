/*
 * Boots the example site. At start it adds a provider for the views embedded in the library, then
 * the Insights route for this assembly, then the default route. Unhandled request errors go to
 * Insights.
 */
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using EVVEVAN.Web.UI.Controllers;
using EVVEVAN.Web.UI.Mvc;

namespace EVVEVAN.Web.UI.Example
{
	public class MvcApplication : HttpApplication
	{
		protected void Application_Start()
		{
			HostingEnvironment.RegisterVirtualPathProvider(new EmbeddedViewsVirtualPathProvider());
			// Routes match in the order they are added, so this comes before the catch-all
			// controller/action route.
			Insights.RegisterRoute(RouteTable.Routes, typeof(MvcApplication).Assembly);
			RouteTable.Routes.MapRoute("Default", "{controller}/{action}", new { controller = "Home", action = "Index" });
		}

		protected void Application_Error()
		{
			Insights.HandleError(this);
		}
	}
}
