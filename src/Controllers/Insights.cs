/*
 * Keeps an in-memory list of recent unhandled request errors for the insights page. HandleError
 * builds an Error from the server's last exception, and LogError appends it while holding a lock
 * on the list; InsightsController takes the same lock to copy the list.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Collections.Generic;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model.Insights;
using EVVEVAN.Web.UI.Controllers;

// Enables lean (as possible) logging of data needed to trace crashes/exceptions
namespace EVVEVAN.Web.UI.Controllers
{
	public static class Insights
	{
		/// <summary>
		/// Shared by all requests; every read or write in this code locks on this list itself.
		/// </summary>
		internal static IList<Error> Errors = new List<Error>();

		public static void LogError(Error error)
		{
			lock (Errors)
			{
				// Keep an cap on the number of errors. 25 should be enough for debugging purposes
				if (Errors.Count > 25) Errors.RemoveAt(0);
			
				// The oldest entry is removed only when the count is above 25, and removal comes
				// before adding, so the list peaks at 26 entries.
				Errors.Add(error);
			}
		}

		public static void HandleError(HttpApplication application)
		{
			var exception = application.Server.GetLastError();
			
			var methodAndPath = application.Request.HttpMethod + " " + application.Request.Url.PathAndQuery;
			var origin = application.Request.GetClientIp();

			LogError( new Error()
				{
					Origin = origin,
					Message = exception.GetType().Name + ": " + exception.Message,
					StackTrace = exception.StackTrace,
					Url = methodAndPath,
					Created = DateTime.Now
				});
		}
		
		public static void RegisterRoute(RouteCollection routes, Assembly originAssembly)
		{
			// mainAssembly travels as a route default value, which is how InsightsController.Index
			// receives it as a parameter.
			routes.MapRoute("Insights", "insights",
				new { controller = "insights", action = "index", mainAssembly = originAssembly, namespaces = new[] { typeof(InsightsController).Namespace } });
		}
	}
}
