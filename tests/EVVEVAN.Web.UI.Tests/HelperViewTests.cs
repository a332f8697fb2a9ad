/*
 * Checks the home page markup of the shared example site. xUnit builds this class for each test,
 * so the page is fetched once per test. Part cuts the page at its div id="part-NAME" markers, and
 * each test asserts on substrings of one part. The tests therefore depend on exact attribute
 * order, spacing and HTML encoding in the rendered views.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// The layout helpers through the example site's page, whose parts render the library's embedded views.
	[Collection("ExampleSite")]
	public class HelperViewTests
	{
		private readonly string _page;

		public HelperViewTests(ExampleSite site)
		{
			_page = site.Get("/");
		}

		/// <summary>The markup of the page's &lt;div id="part-NAME"&gt;, up to the next part.</summary>
		private string Part(string name)
		{
			// A missing part fails with the part's name as the assertion message.
			var start = _page.IndexOf("<div id=\"part-" + name + "\">");
			Assert.True(start >= 0, name);
			// Searching from start + 1 skips the part's own marker. The next marker, or the end of
			// the page, closes the part, so a marker nested inside a part would cut it short.
			var end = _page.IndexOf("<div id=\"part-", start + 1);
			return _page.Substring(start, (end < 0 ? _page.Length : end) - start);
		}

		private static int Count(string text, string what)
		{
			// Escaping makes the markup match literally, and Matches counts occurrences that do
			// not overlap.
			return Regex.Matches(text, Regex.Escape(what)).Count;
		}

		[Fact]
		public void SectionWrapsItsItemsUnderTheHeadline()
		{
			var part = Part("section");
			Assert.Contains("<div class=\"section\">", part);
			Assert.Contains("<h2 class=\"section-heading\">Overblik</h2>", part);
			Assert.Contains("<p class=\"section-subheadline\">Dagens vigtigste</p>", part);
			Assert.Contains("<p>Tre historier</p>", part);
		}

		[Fact]
		public void SectionConfigSetsIdStyleLinksAndFooterAndNoItemsGiveNothing()
		{
			var part = Part("section-conf");
			Assert.Contains("<div class=\"section section-boxed\" id=\"vejr\" aria-hidden=\"true\">", part);
			Assert.Contains("<a href=\"/vejret\">Vejret</a>", part);
			// An external read-more link gets target="_blank", as Link.OpenInNewWindow does in the
			// model tests.
			Assert.Contains("<a class=\"read-more\" href=\"https://example.com/dmi\" target=\"_blank\">DMI</a>", part);
			Assert.Contains("<button>Mere vejr</button>", part);
			// A section without items renders nothing. Trim removes the whitespace left inside the
			// part's div.
			Assert.Equal("<div id=\"part-empty\"></div>", Part("empty").Trim());
		}

		[Fact]
		public void FormWrapsItsItemsInABoxedForm()
		{
			var part = Part("form");
			Assert.Contains("<div class=\"form form-boxed\">", part);
			Assert.Contains("<h2 class=\"form-heading\">Skriv til os</h2>", part);
			Assert.Contains("<input name=\"email\" />", part);
		}

		[Fact]
		public void ListShowsTheArticlesUnderTheListsOwnHeadline()
		{
			var part = Part("list");
			Assert.Contains("<h2 class=\"section-heading\">Nyheder</h2>", part);
			// Non-ASCII letters come out as numeric character references: æ is &#230;.
			Assert.Contains("<h3 class=\"heading-xsmall\"><a href=\"/nyheder/bro\">Ny bro over Storeb&#230;lt</a></h3>", part);
			Assert.Contains("<a href=\"/vejret/skagen\">Sol over Skagen</a>", part);
			// This list shows headlines only, even though the first article has a teaser and an
			// image.
			Assert.DoesNotContain("teaser", part);
			Assert.DoesNotContain("<img", part);
		}

		[Fact]
		public void ListRepeatsTheLastItemConfigForTheRestOfTheArticles()
		{
			var part = Part("list-conf");
			Assert.Contains("<h2 class=\"section-heading\">Udvalgte</h2>", part);
			// The first article takes the first item config, with a medium heading and a teaser.
			Assert.Contains("<h3 class=\"heading-medium\"><a href=\"/nyheder/bro\">", part);
			Assert.Contains("<p class=\"teaser\">Broen &#229;bner til sommer.</p>", part);
			// The last config (xsmall, no teaser) is repeated for articles two and three. That
			// gives two xsmall headings and only one teaser.
			Assert.Equal(2, Count(part, "<h3 class=\"heading-xsmall\">"));
			Assert.Equal(1, Count(part, "class=\"teaser\""));
		}

		[Fact]
		public void CarouselMarksTheListAndShowsImages()
		{
			var part = Part("carousel");
			Assert.Contains("<div class=\"carousel list\" data-min-item-span=\"4\">", part);
			// Unlike the plain list, the carousel renders the first article's image with its alt
			// text.
			Assert.Contains("<img src=\"/billeder/bro.jpg\" alt=\"Broen\" />", part);
			Assert.Contains("<a href=\"/nyheder/valg\">Valg i Danmark</a>", part);
		}

		[Fact]
		public void ItemRendersTheSpotCardWithItsLinks()
		{
			var part = Part("item");
			Assert.Contains("<div class=\"spot\">", part);
			Assert.Contains("<h3 class=\"heading-medium\"><a href=\"/nyheder/bro\">Ny bro over Storeb&#230;lt</a></h3>", part);
			Assert.Contains("<p class=\"teaser\">Broen &#229;bner til sommer.</p>", part);
			// Only the label's text is checked, not its markup.
			Assert.Contains("Indland", part);
			Assert.Contains("<a class=\"media-link\" href=\"/tv/se/bro\">Se indslaget</a>", part);
			Assert.Contains("<a class=\"read-more\" href=\"https://example.com/bro\" target=\"_blank\">", part);
		}

		[Fact]
		public void RowHoldsTheColumnsAndDropsADisabledOne()
		{
			var part = Part("grid");
			// Spans 8 and 4 together fill one row, so neither gets a break class. The disabled
			// column's text never appears.
			Assert.Contains("<div class=\"combine-layout\"><div class=\"span-8\"><p>Hovedspalte</p></div>", part);
			Assert.Contains("<div class=\"span-4\"><p>Sidespalte</p></div></div>", part);
			Assert.DoesNotContain("Skjult", part);
		}

		[Fact]
		public void LayoutPlacesArticlesAndItemsWithSpanBreakAndDivideClasses()
		{
			var part = Part("layout");
			Assert.Contains("<div class=\"combine-layout\"><div class=\"span-8\"><div class=\"spot\">", part);
			Assert.Contains("<h3 class=\"heading-xxlarge\"><a href=\"/nyheder/bro\">", part);
			Assert.Contains("<div class=\"break span-4\"><div class=\"spot\">", part);
			// The divide class marks an item that opens a later section, as CombineLayoutBuilder
			// does in PageHelperTests.
			Assert.Contains("<div class=\"divide span-8\">", part);
			Assert.Contains("Tema", part);
			Assert.Contains("<div class=\"span-4\"><p>Annonce</p></div>", part);
			// The ul and ol styles render the wrapper as a list and each item as li.
			Assert.Contains("<ul class=\"combine-layout\"><li class=\"span-12\">", part);
			Assert.Contains("<ol class=\"combine-layout\"><li class=\"span-6\">", part);
			Assert.Contains("<li class=\"span-6\"><p>Reklame</p></li></ol>", part);
		}
	}
}
