using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Example.Controllers
{
	public class HomeController : Controller
	{
		public ActionResult Index()
		{
			return View();
		}
	}
}
