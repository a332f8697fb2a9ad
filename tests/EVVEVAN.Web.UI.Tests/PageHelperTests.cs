/*
 * Checks the page helpers without a running site. Layout sections are built with LayoutColumn and
 * LayoutItem on a null HtmlHelper and given to CombineLayoutBuilder. Its tag is compared as a
 * whole string, so items are separated by Environment.NewLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVVEVAN.Web.UI.Extensions;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.ViewConfig;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// The page helpers and the combine layout's markup rules that need no view.
	public class PageHelperTests
	{
		[Fact]
		public void PageHelpersBuildTagsSectionsAndCopies()
		{
			var generic = new Dictionary<string, string> { { "name", "description" }, { "content", "Nyheder" } };
			// content comes before name in the output, whatever order the dictionary holds.
			Assert.Equal("<meta content=\"Nyheder\" name=\"description\" />", generic.GetMetaTag().ToString());

			// GetSections(2, 3) on 0..6 gives a first section of 2 and then sections of 3: [0,1],
			// then [2,3,4].
			var sections = Enumerable.Range(0, 7).GetSections(2, 3).ToList();
			Assert.Equal(new[] { 0, 1 }, sections[0]);
			Assert.Equal(new[] { 2, 3, 4 }, sections[1]);

			// Each selector is applied to one element in turn, and output stops when the selectors
			// run out: two selectors over five elements give a0, b1.
			Assert.Equal(new[] { "a0", "b1" }, Enumerable.Range(0, 5).TakeAs(i => "a" + i, i => "b" + i));

			var data = new { Headline = "Nyt", Span = 4 }.ToDictionary();
			Assert.Equal("Nyt", data["Headline"]);
			// Property values keep their types, so Span stays the int 4.
			Assert.Equal(4, data["Span"]);

			var original = new ItemBaseViewConf { ClassName = "spot", SpanSize = 4 };
			var copy = ShallowClone.Create(original);
			// The copy is a new object holding the same property values.
			Assert.NotSame(original, copy);
			Assert.Equal("spot", copy.ClassName);
			Assert.Equal(4, copy.SpanSize);

			Assert.StartsWith("1.0.0.0 (1.0.0", typeof(ShallowClone).Assembly.VersionString());
		}

		[Fact]
		public void MetaTagIsDroppedForKeywordsAndFixedForCopyrightAndSite()
		{
			// A keywords meta tag is dropped entirely.
			Assert.Equal("", new Dictionary<string, string> { { "name", "keywords" }, { "content", "a,b" } }.GetMetaTag().ToString());
			Assert.Equal("<meta name=\"copyright\" content=\"© EVVEVAN\">", new Dictionary<string, string> { { "name", "copyright" } }.GetMetaTag().ToString());
			Assert.Equal("<meta name=\"site\" content=\"Sporten | EVVEVAN\">", new Dictionary<string, string> { { "name", "site" }, { "content", "Sporten" } }.GetMetaTag().ToString());
			// Without content, site falls back to the generic form.
			Assert.Equal("<meta name=\"site\" />", new Dictionary<string, string> { { "name", "site" } }.GetMetaTag().ToString());
			// The content is HTML-encoded before the fixed suffix is appended.
			Assert.Equal("<meta name=\"site\" content=\"Sport &amp; &quot;Spil&quot; | EVVEVAN\">", new Dictionary<string, string> { { "name", "site" }, { "content", "Sport & \"Spil\"" } }.GetMetaTag().ToString());
		}

		private static readonly HtmlHelper<object> Html = null;

		private static CombineLayoutSection Section(int width, params int[] spans)
		{
			// Each item's content is x plus its span, so the output shows which item landed where.
			return Html.LayoutColumn(width, spans.Select(s => Html.LayoutItem(s, new HtmlString("x" + s))).ToArray());
		}

		[Fact]
		public void CombineLayoutBreaksOverflowingRowsAndDividesSections()
		{
			// Four 6s in width 12: the first two fill a row and the third gets break. The second
			// section's first item gets divide.
			var tag = new CombineLayoutBuilder(CombineLayoutStyle.Div, new[] { Section(12, 6, 6, 6, 6), Section(12, 12) }).CreateTagBuilder();
			Assert.Equal(
				"<div class=\"combine-layout\"><div class=\"span-6\">x6</div>" + Environment.NewLine +
				"<div class=\"span-6\">x6</div>" + Environment.NewLine +
				"<div class=\"break span-6\">x6</div>" + Environment.NewLine +
				"<div class=\"span-6\">x6</div>" + Environment.NewLine +
				"<div class=\"divide span-12\">x12</div></div>", tag.ToString());
		}

		[Fact]
		public void CombineLayoutUsesListTagsForUlAndOl()
		{
			Assert.Equal("<ul class=\"combine-layout\"><li class=\"span-4\">x4</li></ul>",
				new CombineLayoutBuilder(CombineLayoutStyle.Ul, new[] { Section(12, 4) }).CreateTagBuilder().ToString());
			Assert.Equal("<ol class=\"combine-layout\"><li class=\"span-4\">x4</li></ol>",
				new CombineLayoutBuilder(CombineLayoutStyle.Ol, new[] { Section(12, 4) }).CreateTagBuilder().ToString());
		}

		[Fact]
		public void CombineLayoutRejectsSpansThatOverrunTheSection()
		{
			// 4 + 4 + 6 = 14 exceeds 12, so index 2 overruns the section. The constructor throws
			// before CreateTagBuilder is ever reached.
			var error = Assert.Throws<ArgumentException>(() => new CombineLayoutBuilder(CombineLayoutStyle.Div, new[] { Section(12, 4, 4, 6) }));
			Assert.Contains("index 2", error.Message);
		}
	}
}
