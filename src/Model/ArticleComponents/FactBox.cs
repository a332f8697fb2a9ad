/*
 * Fact box component: a header, an optional picture, a sequence of nested article components,
 * related content as ready HTML, and a profile url.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class FactBox : ArticleComponentBase
    {
        public string Header { get; set; }
        public ArticleImageInfo Picture { get; set; }
        /// <summary>
        /// Starts as an empty list, so the box can be enumerated before any elements are assigned.
        /// </summary>
        public IEnumerable<ArticleComponentBase> ContentElements = new List<ArticleComponentBase>();
        /// <summary>
        /// An MvcHtmlString counts as already encoded, so Razor writes it out unchanged.
        /// </summary>
        public MvcHtmlString RelatedContent { get; set;}
        public string ProfileUrl { get; set; }
    }
}
