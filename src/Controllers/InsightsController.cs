using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model.Insights;

namespace EVVEVAN.Web.UI.Controllers
{
	// Enables lean (as possible) logging of critical errors and shallow insight into the webapps configuration
	public class InsightsController : Controller
	{
		
		public ActionResult Index(System.Reflection.Assembly mainAssembly)
		{
			IEnumerable<Error> errors;
			// Copy the list under the same lock LogError uses, so the view works on a snapshot
			// while other requests keep adding errors.
			lock (Insights.Errors) errors = Insights.Errors.ToList();
			var vm = new InsightsModel()
			{
				Errors = errors,
				Version = Helpers.Helpers.VersionString(mainAssembly),
			};
			return View(vm);
		}
	}
}
