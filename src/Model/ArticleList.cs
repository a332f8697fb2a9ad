/*
 * List of article list items with a headline, sub headline, read-more link and a css class.
 */
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model
{
    public class ArticleList
    {
        public string Headline { get; set; }
        public string SubHeadline { get; set; }
        public Link ReadMoreLink { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new list can be enumerated without a null check.
        /// </summary>
        public IEnumerable<ArticleListItem> Items = new List<ArticleListItem>();
        public string Css { get; set; }
        public string IsPaid { get; set; }
    }
}
