/*
 * Checks the helpers that turn heading styles, icon types, URLs, image sizes and Icon models into
 * the design's CSS class names. They are extension methods called on a null HtmlHelper. C# allows
 * this because the receiver is only the first argument. Expected names are compared exactly,
 * including size and boxed suffixes.
 */
using System.Globalization;
using System.Threading;
using System.Web.Mvc;
using EVVEVAN.Web.UI.Extensions;
using EVVEVAN.Web.UI.Model;
using EVVEVAN.Web.UI.ViewConfig;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// The class names of the design; these helpers never touch the HtmlHelper.
	public class DesignClassNameTests
	{
		private static readonly HtmlHelper<object> Html = null;

		[Fact]
		public void DesignHelpersGiveTheClassNamesOfTheDesign()
		{
			Assert.Equal("heading-xlarge", Html.HeadingEnumToClassName(HeadingStyleEnum.XLarge, "medium"));
			// A URL under the /tv/se/ path maps to the play type, which comes out boxed without
			// being asked.
			Assert.Equal("dr-icon-play-boxed", Html.ClassNameByUrl("http://www.dr.dk/tv/se/x"));
			// 800 by 600 is exactly 4:3.
			Assert.Equal("ratio-4-3", Html.GetRatioClassName(800, 600));
			Assert.Equal("dr-icon-arrow-up-medium", new Icon { Type = IconTypeEnum.ArrowUp, Size = IconSizeEnum.Medium }.ToClassName());
		}

		[Fact]
		public void HeadingFallsBackToTheDefaultSuffixForAnUnnamedStyle()
		{
			// 42 names no enum member, so the class uses the default suffix passed in.
			Assert.Equal("heading-medium", Html.HeadingEnumToClassName((HeadingStyleEnum)42, "medium"));
		}

		[Fact]
		public void IconTypesAreBoxedWhenListedOrAsked()
		{
			Assert.Equal("", Html.IconTypeToClassName(""));
			Assert.Equal("dr-icon-audio", Html.IconTypeToClassName("audio"));
			// Asking for boxed adds the suffix to a type that is not boxed by default.
			Assert.Equal("dr-icon-audio-boxed", Html.IconTypeToClassName("audio", true));
			// twitter-large is boxed without the flag, so some types are boxed by default.
			Assert.Equal("dr-icon-twitter-large-boxed", Html.IconTypeToClassName("twitter-large"));
		}

		[Fact]
		public void IconTypeIsReadFromTheUrl()
		{
			// The scheme is matched whatever its case, so uppercase ITPC still gives podcast.
			Assert.Equal("podcast", Html.IconTypeByUrl("ITPC://feeds/x"));
			Assert.Equal("feed", Html.IconTypeByUrl("http://x/podcast/feed.xml"));
			Assert.Equal("audio", Html.IconTypeByUrl("/radio/ondemand/p1"));
			Assert.Equal("play", Html.IconTypeByUrl("/tv/se/x"));
			// When no URL rule applies, the second argument is returned as the type.
			Assert.Equal("link", Html.IconTypeByUrl("/nyheder", "link"));
			Assert.Equal("dr-icon-article", Html.ClassNameByUrl("/nyheder", "article"));
			// The radio live path wins over the article fallback, and the trailing true adds the
			// boxed suffix.
			Assert.Equal("dr-icon-audio-boxed", Html.ClassNameByUrl("/radio/live/p3", "article", true));
		}

		[Fact]
		public void RatiosWithinFivePercentGetANamedClassElseArbitraryCss()
		{
			// Zero width and height give the 16:9 class.
			Assert.Equal("ratio-16-9", Html.GetRatioClassName(0, 0));
			// 1900/1080 ≈ 1.759 against 16/9 ≈ 1.778 is about 1% off, which is inside the 5%
			// tolerance.
			Assert.Equal("ratio-16-9", Html.GetRatioClassName(1900, 1080));
			Assert.Equal("ratio-3-4", Html.GetRatioClassName(300, 400));
			// 5:1 is near no named ratio, so the class is empty and GetArbitraryRatioCSS supplies
			// a rule instead.
			Assert.Equal("", Html.GetRatioClassName(500, 100));
			Assert.Equal("", Html.GetArbitraryRatioCSS(400, 400));
			// The padding is height over width as a percentage: 100/500 = 20%.
			Assert.Equal(".js .image-wrap.ratio-500-100:after {padding-bottom: 20%;}", Html.GetArbitraryRatioCSS(500, 100));
			// The culture is saved here and restored in finally, so later tests on this thread
			// keep theirs.
			var culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("da-DK");
			// Danish culture writes decimals with a comma, but the expected 12.5% (100/800) keeps
			// the dot that CSS needs.
			try { Assert.Equal(".js .image-wrap.ratio-800-100:after {padding-bottom: 12.5%;}", Html.GetArbitraryRatioCSS(800, 100)); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Fact]
		public void IconClassNameAddsSizeAndBoxedSuffixes()
		{
			Assert.Equal("dr-icon-audio", new Icon { Type = IconTypeEnum.Audio }.ToClassName());
			// The size suffix comes before the boxed suffix.
			Assert.Equal("dr-icon-audio-large-boxed", new Icon { Type = IconTypeEnum.Audio, Size = IconSizeEnum.Large, Boxed = true }.ToClassName());
			Assert.Equal("dr-icon-play-boxed", new Icon { Type = IconTypeEnum.Play }.ToClassName());
			// A value outside the enum gives no class at all.
			Assert.Equal("", new Icon { Type = (IconTypeEnum)99 }.ToClassName());
		}
	}
}
