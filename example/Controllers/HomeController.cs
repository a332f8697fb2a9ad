/*
 * Serves the example site's home page. Index builds a fixed ArticleList of three ArticleListItems
 * in memory and passes it as the model of the Index view, so the library's views and helpers have
 * data to render without any data store.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using EVVEVAN.Web.UI.Model;

namespace EVVEVAN.Web.UI.Example.Controllers
{
	public class HomeController : Controller
	{
		public ActionResult Index()
		{
			var articles = new ArticleList
			{
				Headline = "Nyheder",
				Items = new List<ArticleListItem>
				{
					new ArticleListItem
					{
						// The ~/ prefix is resolved when the item is rendered; the page tests
						// expect this link as a plain root-relative href.
						PostingGuid = "1", Headline = "Ny bro over Storebælt", TeaserText = "Broen åbner til sommer.", Url = "~/nyheder/bro",
						Published = DateTime.Now.AddHours(-1), Label = "Indland",
						WideAspectImage = new ImageInfo { ImageUrl = "/billeder/bro.jpg", AltText = "Broen", Width = 1600, Height = 900 },
						MediaLinks = new List<MediaLink> { new MediaLink { Url = "/tv/se/bro", Title = "Se indslaget" } },
						ReadMoreLinks = new List<Link> { new Link { Url = "https://example.com/bro", LinkText = "Læs mere om broen" } },
					},
					new ArticleListItem { PostingGuid = "2", Headline = "Valg i Danmark", TeaserText = "Stemmerne tælles i aften.", Url = "/nyheder/valg" },
					new ArticleListItem { PostingGuid = "3", Headline = "Sol over Skagen", TeaserText = "Det bliver varmt i weekenden.", Url = "/vejret/skagen" },
				}
			};
			return View(articles);
		}
	}
}
