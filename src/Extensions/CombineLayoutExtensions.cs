/*
 * HtmlHelper extensions that let views describe a grid as sections of span-sized items and render
 * it through CombineLayoutBuilder. Each item holds a delegate that produces its HTML, often a
 * partial view with a view config, so no content is rendered until the builder walks the items.
 * Each section holds the width that its item spans are checked against and wrapped into rows by.
 * Layout, LayoutList and LayoutOrderedList pick the div, ul or ol style. Their article-list
 * overloads build one column whose item spans and views come from configs matched to each item by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model;
using EVVEVAN.Web.UI.ViewConfig;

namespace EVVEVAN.Web.UI.Extensions
{
	public static class CombineLayoutExtensions
	{
		public static MvcHtmlString CombineLayout<TModel>(this HtmlHelper<TModel> htmlHelper, CombineLayoutStyle style,
																											params CombineLayoutSection[] columns)
		{
			return CombineLayout(htmlHelper, style, columns.AsEnumerable());
		}

		public static MvcHtmlString CombineLayout<TModel>(this HtmlHelper<TModel> htmlHelper, CombineLayoutStyle style,
																											IEnumerable<CombineLayoutSection> columns)
		{
			// The constructor validates every section using only span sizes, so a span mismatch
			// throws ArgumentException before any content delegate runs.
			var layoutBuilder = new CombineLayoutBuilder(style, columns);

			var containerTag = layoutBuilder.CreateTagBuilder();

			// MvcHtmlString marks the markup as already encoded, so Razor writes it out as is.
			return new MvcHtmlString(containerTag.ToString());
		}

		public static CombineLayoutItem ToCombine<T>(this HtmlHelper<T> htmlHelper, Func<IHtmlString> func, int spanSize)
		{
			return new CombineLayoutItem { ContentDelegate = func, SpanSize = spanSize };
		}

		public static CombineLayoutItem ToCombine<T>(this HtmlHelper<T> htmlHelper, object item, int spanSize, ViewConfig.ViewConfigBase viewConfig)
		{
			// Uses the partial view named item.
			return ToCombine(htmlHelper, item, "item", spanSize, viewConfig);
		}

		public static CombineLayoutItem ToCombine<T>(this HtmlHelper<T> htmlHelper, object item, string partialView, int spanSize, ViewConfig.ViewConfigBase viewConfig)
		{
			// The partial renders only when the builder invokes the delegate, using the captured
			// helper, item and view config.
			return new CombineLayoutItem
				{
					ContentDelegate = () => htmlHelper.PartialWithViewData(partialView, item, viewConfig),
					SpanSize = spanSize
				};
		}

		/// <summary>
		/// Builds the same section as LayoutColumn; SpanWidth is the row width that the item spans
		/// must fill.
		/// </summary>
		public static CombineLayoutSection ToCombineSection<T>(this HtmlHelper<T> htmlHelper, IEnumerable<CombineLayoutItem> items,
																													 int spanSize)
		{
			return new CombineLayoutSection { Items = items, SpanWidth = spanSize };
		}

		public static MvcHtmlString Layout<TModel>(this HtmlHelper<TModel> htmlHelper,
																							 params CombineLayoutSection[] columns)
		{
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Div, columns);
		}

		public static MvcHtmlString Layout<TModel>(this HtmlHelper<TModel> htmlHelper,
																							 int SpanSize,
																							 IEnumerable<ArticleListItem> items,
																							 params ItemBaseViewConf[] configs)
		{
			// The whole item list becomes a single column, so the layout has exactly one section.
			var col = htmlHelper.LayoutColumn(SpanSize, items, configs);
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Div, col);
		}

		public static MvcHtmlString LayoutList<TModel>(this HtmlHelper<TModel> htmlHelper,
																									 params CombineLayoutSection[] columns)
		{
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Ul, columns);
		}

		public static MvcHtmlString LayoutList<TModel>(this HtmlHelper<TModel> htmlHelper,
																									 int SpanSize,
																									 IEnumerable<ArticleListItem> items,
																									 params ItemBaseViewConf[] configs)
		{
			var col = htmlHelper.LayoutColumn(SpanSize, items, configs);
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Ul, col);
		}

		public static MvcHtmlString LayoutOrderedList<TModel>(this HtmlHelper<TModel> htmlHelper,
																													params CombineLayoutSection[] columns)
		{
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Ol, columns);
		}
		public static MvcHtmlString LayoutOrderedList<TModel>(this HtmlHelper<TModel> htmlHelper,
																													int SpanSize,
																													IEnumerable<ArticleListItem> items,
																													params ItemBaseViewConf[] configs)
		{
			var col = htmlHelper.LayoutColumn(SpanSize, items, configs);
			return htmlHelper.LayoutGeneric(CombineLayoutStyle.Ol, col);
		}

		public static MvcHtmlString LayoutGeneric<TModel>(this HtmlHelper<TModel> htmlHelper,
																											CombineLayoutStyle style, params CombineLayoutSection[] columns)
		{
			// The Layout, LayoutList and LayoutOrderedList overloads all go through here.
			return htmlHelper.CombineLayout(style, columns.AsEnumerable());
		}

		public static CombineLayoutSection LayoutColumn<T>(this HtmlHelper<T> htmlHelper,
																									 int spanSize, params CombineLayoutItem[] items)
		{
			return new CombineLayoutSection { Items = items, SpanWidth = spanSize };
		}

		public static CombineLayoutSection LayoutColumn<T>(this HtmlHelper<T> htmlHelper,
																									 int spanSize, IEnumerable<CombineLayoutItem> items)
		{
			return new CombineLayoutSection { Items = items, SpanWidth = spanSize };
		}

		public static CombineLayoutItem LayoutItem<T>(this HtmlHelper<T> htmlHelper, int spanSize, Func<IHtmlString> func)
		{
			return new CombineLayoutItem { ContentDelegate = func, SpanSize = spanSize };
		}

		public static CombineLayoutItem LayoutItem<T>(this HtmlHelper<T> htmlHelper, int spanSize, IHtmlString html)
		{
			// Wraps HTML the caller has already rendered; the delegate just returns it.
			return new CombineLayoutItem { ContentDelegate = () => html, SpanSize = spanSize };
		}

		public static CombineLayoutItem LayoutItem<T>(this HtmlHelper<T> htmlHelper, int spanSize, object item, ViewConfig.ViewConfigBase viewConfig)
		{
			// Uses the partial view named item.
			return htmlHelper.LayoutItem(spanSize, item, "item", viewConfig);
		}
		public static CombineLayoutItem LayoutItem<T>(this HtmlHelper<T> htmlHelper, int spanSize, object item, string partialView, ViewConfig.ViewConfigBase viewConfig)
		{
			return new CombineLayoutItem
			{
				ContentDelegate = () => htmlHelper.PartialWithViewData(partialView, item, viewConfig),
				SpanSize = spanSize
			};
		}
		public static CombineLayoutSection LayoutColumn<T>(this HtmlHelper<T> htmlHelper,
																												int SpanSize,
																												ArticleList articleList, params ItemBaseViewConf[] configs)
		{
			// Copies the list's items into an array and passes them, with the configs, to the
			// overload below, which pairs each item with a config.
			var items = articleList.Items.ToArray();
			return htmlHelper.LayoutColumn(SpanSize, items, configs);
		}

		public static CombineLayoutSection LayoutColumn<T>(this HtmlHelper<T> htmlHelper,
																												int SpanSize,
																												IEnumerable<ArticleListItem> items, params ItemBaseViewConf[] configs)
		{
			var layoutItems = new List<CombineLayoutItem>();
			int index = 0;
			var configArr = configs.ToArray();
			int count = configArr.Count();
			// Last throws InvalidOperationException when no configs are given, even if items is
			// empty. Otherwise item i takes configs[i] and later items reuse the last config: with
			// 3 configs and 5 items, items 3 and 4 both use configs[2].
			var lastConf = configArr.Last();
			foreach (var item in items)
			{
				// Per-item copy captured by the delegate, so each partial renders its own article.
				var myItem = item;
				var conf = index < count ? configArr[index] : lastConf;
				index++;
				// The item's span and partial view name come from its config, not from the column.
				layoutItems.Add(new CombineLayoutItem
				{
					ContentDelegate = () => htmlHelper.PartialWithViewData(conf.View, myItem, conf),
					SpanSize = conf.SpanSize
				});

			}
			// The config spans must fill SpanSize in whole rows, or the builder's check throws
			// when the layout is rendered.
			return new CombineLayoutSection { Items = layoutItems, SpanWidth = SpanSize };
		}

	}

	/// <summary>
	/// SpanSize is the item's share of its section's width; the builder invokes ContentDelegate
	/// when it renders the item.
	/// </summary>
	public class CombineLayoutItem
	{
		public int SpanSize;
		public Func<IHtmlString> ContentDelegate;
	}
	/// <summary>
	/// The builder enumerates Items twice, once to validate the spans and once to render, so a lazy
	/// sequence runs twice.
	/// </summary>
	public class CombineLayoutSection
	{
		public int SpanWidth;
		public IEnumerable<CombineLayoutItem> Items;
	}
}
