#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model;
using EVVEVAN.Web.UI.ViewConfig;

#endregion

namespace EVVEVAN.Web.UI.Extensions
{
    public static class HtmlGridExtensions
    {
        /// <summary>
        /// Allows you to written <div class="section"> & </div> wrappered arround any partial output. 
        /// If you insert items that does not generate output this will be stripped away.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="config"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static MvcHtmlString Section<TModel>(this HtmlHelper<TModel> htmlHelper, SectionViewConf config, params IHtmlString[] items)
        {
            // Only an empty array returns nothing; items that render as empty strings still
            // produce the section wrapper, since they are not filtered out.
            if (!items.Any()) return MvcHtmlString.Empty;

            // The items are joined with newlines into one already-encoded string, so their markup
            // is not escaped again; the config reaches the "section" partial as ViewData["C"].
            return htmlHelper.PartialWithViewData("section", new MvcHtmlString(string.Join(Environment.NewLine, items.Select(a=>a))), config);
        }

        /// <summary>
        /// Builds a config holding only a headline; every other SectionViewConf setting keeps its
        /// default.
        /// </summary>
        public static MvcHtmlString Section<TModel>(this HtmlHelper<TModel> htmlHelper, string headline, params IHtmlString[] items)
        {
            var config = new SectionViewConf() { Headline = headline };
            return Section(htmlHelper, config, items);
        }

        public static MvcHtmlString Section<TModel>(this HtmlHelper<TModel> htmlHelper, string headline, string subheadline, params IHtmlString[] items)
        {
            var config = new SectionViewConf() { Headline = headline, SubHeadline = subheadline };
            return Section(htmlHelper, config, items);
        }

        /// <summary>
        /// Allows you to written <div class="[form]element"> & </div> wrappered arround any partial output. 
        /// If you insert items that does not generate output this will be stripped away.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="config"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static MvcHtmlString Form<TModel>(this HtmlHelper<TModel> htmlHelper, FormViewConf config, params IHtmlString[] items)
        {
            // Same rule as Section: only an empty array is dropped, not items whose output is
            // empty.
            if (!items.Any()) return MvcHtmlString.Empty;

            // The joined items become the model of the "element-dr-form" partial, and the config
            // is passed as ViewData["C"].
            return htmlHelper.PartialWithViewData("element-dr-form", new MvcHtmlString(string.Join(Environment.NewLine, items.Select(a => a))) , config);
        }

        /// <summary>
        /// Allows you to written list-base to print out any partial output.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="articleList"></param>
        /// <param name="listConfig"></param>
        /// <param name="configs"></param>
        /// <returns></returns>
        public static MvcHtmlString List<T>(this HtmlHelper<T> htmlHelper, ArticleList articleList, ListBaseViewConf listConfig, params ListItemBaseViewConf[] configs)
        {
            // The list partial reads ViewData["ListConfig"] and ViewData["ItemConfigs"], so these
            // property names must match what the view expects.
            return htmlHelper.PartialWithViewData("list-base", articleList, new { ListConfig = listConfig, ItemConfigs = configs });
        }

        /// <summary>
        /// Allows you to written list-base to print out any partial output.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="articleList"></param>
        /// <param name="configs"></param>
        /// <returns></returns>
        public static MvcHtmlString List<T>(this HtmlHelper<T> htmlHelper, ArticleList articleList, params ListItemBaseViewConf[] configs)
        {
            // A default ListBaseViewConf is used when the caller gives none.
            var listBaseConfig = new ListBaseViewConf();
            return htmlHelper.PartialWithViewData("list-base", articleList, new { ListConfig = listBaseConfig, ItemConfigs = configs });
        }

        /// <summary>
        /// Allows you to written list-carousel-base to print out any partial output.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="articleList"></param>
        /// <param name="config"></param>
        /// <param name="configs"></param>
        /// <returns></returns>
        public static MvcHtmlString Carousel<T>(this HtmlHelper<T> htmlHelper, ArticleList articleList, CarouselListBaseViewConf config, params CarouselListItemBaseViewConf[] configs)
        {
            // Uses the same ViewData keys as List, so carousel views read ListConfig and
            // ItemConfigs.
            return htmlHelper.PartialWithViewData("list-carousel-base", articleList, new { ListConfig = config, ItemConfigs = configs });
        }

        /// <summary>
        /// Allows you to written a empty view specifying the view name for printing out any partial output.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="item"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static MvcHtmlString Item<T>(this HtmlHelper<T> htmlHelper, ArticleListItem item, ItemBaseViewConf config)
        {
            // The view name comes from the config, so a config with no View set fails at render
            // time.
            return htmlHelper.PartialWithViewData(config.View, item, config);
        }

        /// <summary>
        /// Allows you to written <div class="span-[size]"> & </div> wrappered arround any partial output. 
        /// If you insert items that does not generate output this will be stripped away.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="spanSize"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static MvcHtmlString Column<TModel>(this HtmlHelper<TModel> htmlHelper, int spanSize, params IHtmlString[] items)
        {
            // Unlike Row, there is no empty check: with no items this still renders an empty span
            // div.
            TagBuilder tagBuilder = new TagBuilder("div");
            // Example: spanSize 4 gives class "span-4".
            tagBuilder.AddCssClass("span-"+spanSize);
            // InnerHtml is set unencoded, so the items must already be safe HTML.
            tagBuilder.InnerHtml = string.Join(Environment.NewLine, items.Select(a => a));

            return new MvcHtmlString(tagBuilder.ToString());
        }

        

        /// <summary>
        /// Allows you to written <div class="combine-layout"> & </div> wrappered arround any partial output. 
        /// If you insert items that does not generate output this will be stripped away.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static MvcHtmlString Row<TModel>(this HtmlHelper<TModel> htmlHelper, params IHtmlString[] columns)
        {
            // A row with no columns renders nothing, not an empty "combine-layout" div.
            if (!columns.Any()) return MvcHtmlString.Empty;

            TagBuilder tagBuilder = new TagBuilder("div");
            tagBuilder.AddCssClass("combine-layout");
            tagBuilder.InnerHtml = string.Join(Environment.NewLine, columns.Select(a => a));

            return new MvcHtmlString(tagBuilder.ToString());
        }

        /// <summary>
        /// Allows you to written <div class="span-[size]"> & </div> depending on 'enabled'. 
        /// If 'enabled' is false, this will be stripped away.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="htmlHelper"></param>
        /// <param name="enabled"></param>
        /// <param name="spanSize"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static MvcHtmlString OptionalColumn<TModel>(this HtmlHelper<TModel> htmlHelper, bool enabled, int spanSize, params IHtmlString[] columns)
        {
            TagBuilder tagBuilder = new TagBuilder("div");
            tagBuilder.AddCssClass("span-" + spanSize);
            tagBuilder.InnerHtml = string.Join(Environment.NewLine, columns.Select(a => a));

            // The markup is built even when disabled and then replaced with an empty string.
            return new MvcHtmlString(enabled ? tagBuilder.ToString() : string.Empty);
        }
    }
}
