/*
 * Renders layout sections of span-sized items into one HTML container. The constructor checks that
 * each section's item spans fill its width in whole rows and throws ArgumentException otherwise.
 * CreateTagBuilder then emits one child tag per item inside a container whose tag, like the child
 * tag, follows the style. It marks the first item of each new row with break and the first item of
 * each section after the first with divide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Extensions
{
	public class CombineLayoutBuilder
	{
		private readonly CombineLayoutStyle _style;
		private readonly IEnumerable<CombineLayoutSection> _sections;

		public CombineLayoutBuilder(CombineLayoutStyle style, IEnumerable<CombineLayoutSection> sections)
		{
			_style = style;
			_sections = sections;

			foreach (var section in sections)
			{
				AssertGridValidity(section.SpanWidth, section.Items.Select(a => a.SpanSize));
			}
		}

		public TagBuilder CreateTagBuilder()
		{
			var containerTag = new TagBuilder(GetParentTag());
			containerTag.AddCssClass("combine-layout");

			var tags = _sections.SelectMany(a =>
				{
					var tagBuilders = GetSectionTags(a.Items, a.SpanWidth).ToList();
					// Sections are compared by reference, so every section but the first gets
					// divide on its first tag.
					if (_sections.First() != a)
					{
						var firstTagBuilder = tagBuilders.FirstOrDefault();
						if (firstTagBuilder != null)
						{
							firstTagBuilder.AddCssClass("divide");
						}
					}

					return tagBuilders;
				}

			);

			// SelectMany is lazy, so the item content delegates actually run here, while the tags
			// are joined.
			containerTag.InnerHtml = string.Join(Environment.NewLine, tags.Select(a => a.ToString()));
			return containerTag;
		}

		private IEnumerable<TagBuilder> GetSectionTags(IEnumerable<CombineLayoutItem> items, int maxSpanWidth)
		{
			var cumulativeSpanSum = 0;

			foreach (var item in items)
			{
				var tagBuilder = GetChildTagBuilder(item);

				cumulativeSpanSum += item.SpanSize;
				tagBuilder.AddCssClass("span-" + item.SpanSize);

				// Validation guarantees that earlier rows are exactly full, so going over the
				// width means this item opens a new row. With width 12 and spans 6, 6, 6 the sums
				// are 6, 12, 18, so the third item gets break and the sum restarts at 6.
				if (cumulativeSpanSum > maxSpanWidth)
				{
					tagBuilder.AddCssClass("break");
					cumulativeSpanSum = item.SpanSize;
				}

				yield return tagBuilder;
			}
		}

		private TagBuilder GetChildTagBuilder(CombineLayoutItem item)
		{
			return new TagBuilder(GetChildTag())
			{
				InnerHtml = item.ContentDelegate().ToString()
			};
		}

		/// <summary>
		/// Sums the spans and resets to 0 when a row is exactly full; overshooting throws. Width 12
		/// with spans 6, 6, 4, 8 passes (6, 12→0, 4, 12→0), while spans 8, 6 fail at index 1 with
		/// 14. A short last row is allowed.
		/// </summary>
		private static void AssertGridValidity(int spanWidth, IEnumerable<int> spanSizes)
		{
			var index = 0;
			var cumulativeSpanSum = 0;
			foreach (var spanSize in spanSizes)
			{
				cumulativeSpanSum += spanSize;
				if (cumulativeSpanSum == spanWidth) cumulativeSpanSum = 0;
				if (cumulativeSpanSum > spanWidth) throw new ArgumentException("SpanSize at index " + index + " is not divisible by " + spanWidth, "spanSizes");
				index++;
			}
		}

		private string GetParentTag()
		{
			switch (_style)
			{
				case CombineLayoutStyle.Div:
					return "div";
				case CombineLayoutStyle.Ul:
					return "ul";
				case CombineLayoutStyle.Ol:
					return "ol";
				default:
					throw new NotImplementedException("Specified style not supported by combine layout");
			}
		}

		private string GetChildTag()
		{
			switch (_style)
			{
				case CombineLayoutStyle.Div:
					return "div";
				case CombineLayoutStyle.Ul:
					return "li";
				case CombineLayoutStyle.Ol:
					return "li";
				default:
					throw new NotImplementedException("Specified style not supported by combine layout");
			}
		}
	}
}
