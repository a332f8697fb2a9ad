/*
 * Checks rules of the model classes. Link and ArticleLinkInfo decide whether a URL is external and
 * take its host as Source. ArticleListItem bases equality and hash on PostingGuid alone and knows
 * when it is a quote. ArticleBase matches ReviewPath against ReviewPatterns and reads a rating
 * from it.
 */
using System.Collections.Generic;
using EVVEVAN.Web.UI.Model;
using EVVEVAN.Web.UI.Model.ArticleComponents;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// The rules of the model.
	public class ModelTests
	{
		[Fact]
		public void ModelRulesHold()
		{
			var link = new Link { Url = "https://example.com/a" };
			// Source is the URL's host name.
			Assert.Equal("example.com", link.Source);
			Assert.True(link.IsExternal);
			// For an external link the target attribute starts with a space, so it can be appended
			// directly after other attributes.
			Assert.Equal(" target=\"_blank\"", link.OpenInNewWindow().ToString());
			// This host counts as internal for ArticleLinkInfo, which uses its own rule rather
			// than Link's.
			Assert.False(new ArticleLinkInfo { Url = "https://newsroom.example/a" }.IsExternal);
			// Different headlines with the same PostingGuid are still equal.
			Assert.Equal(new ArticleListItem { PostingGuid = "g1", Headline = "A" }, new ArticleListItem { PostingGuid = "g1", Headline = "B" });
			var review = new ArticleBase { ReviewPatterns = new List<string> { @"anmeldelse-\d/" }, ReviewPath = "/kultur/anmeldelse-5/film" };
			Assert.True(review.IsReview());
			// The rating is the digit in the matched part of ReviewPath, here 5.
			Assert.Equal(5, review.Rating());
		}

		[Fact]
		public void LinkIsInternalForRelativeAndDrUrls()
		{
			// A relative URL has no host, so Source is empty.
			Assert.Equal("", new Link { Url = "/nyheder" }.Source);
			Assert.False(new Link { Url = "/nyheder" }.IsExternal);
			Assert.False(new Link { Url = "http://www.dr.dk/nyheder" }.IsExternal);
			// A bare domain without a scheme is still recognised as internal.
			Assert.False(new Link { Url = "dr.dk" }.IsExternal);
			Assert.True(new Link { Url = "example" }.IsExternal);
			Assert.Equal("", new Link { Url = "/nyheder" }.OpenInNewWindow().ToString());
		}

		[Fact]
		public void ArticleLinkInfoIsExternalOutsideTheNewsroom()
		{
			Assert.True(new ArticleLinkInfo { Url = "http://example.org/a" }.IsExternal);
			Assert.Equal("example.org", new ArticleLinkInfo { Url = "http://example.org/a" }.Source);
			Assert.True(new ArticleLinkInfo { Url = "example" }.IsExternal);
			Assert.False(new ArticleLinkInfo { Url = "/a/b" }.IsExternal);
			Assert.False(new ArticleLinkInfo { Url = "newsroom.example" }.IsExternal);
		}

		[Fact]
		public void ArticleListItemsCompareByGuidAndSpotQuotesByFolder()
		{
			var item = new ArticleListItem { PostingGuid = "g1" };
			Assert.NotEqual(item, new ArticleListItem { PostingGuid = "g2" });
			// Equals(null) returns false rather than throwing.
			Assert.False(item.Equals(null));
			Assert.Equal(item.GetHashCode(), new ArticleListItem { PostingGuid = "g1" }.GetHashCode());
			// The quote folder is matched whatever its case: /Citater/ matches citater.
			Assert.True(new ArticleListItem { Url = "/Nyheder/Citater/x", QuoteFolder = "citater" }.IsQuote());
			Assert.False(new ArticleListItem { Url = "/nyheder/x", QuoteFolder = "citater" }.IsQuote());
			Assert.False(new ArticleListItem { Url = "/citater/x" }.IsQuote());
			// A missing Url gives false rather than an exception.
			Assert.False(new ArticleListItem { QuoteFolder = "citater" }.IsQuote());
		}

		[Fact]
		public void ReviewsNeedAMatchingPatternAndADigitForARating()
		{
			// Without ReviewPatterns no path counts for IsReview.
			Assert.False(new ArticleBase { ReviewPath = "/kultur/anmeldelse-5/" }.IsReview());
			var patterns = new List<string> { @"anmeldelse-.\/" };
			Assert.False(new ArticleBase { ReviewPatterns = patterns }.IsReview());
			var other = new ArticleBase { ReviewPatterns = patterns, ReviewPath = "/kultur/film" };
			Assert.False(other.IsReview());
			Assert.Equal(0, other.Rating());
			// With x where a digit would be, the rating is 0.
			Assert.Equal(0, new ArticleBase { ReviewPatterns = patterns, ReviewPath = "/ANMELDELSE-x/" }.Rating());
		}
	}
}
