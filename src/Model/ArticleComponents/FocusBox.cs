/*
 * Focus box component: a header above a sequence of article list items, which starts empty.
 */
using System.Collections;
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class FocusBox : ArticleComponentBase
    {
        public string Header { get; set; }
        public IEnumerable<ArticleListItem> Items = new List<ArticleListItem>();
    }
}
