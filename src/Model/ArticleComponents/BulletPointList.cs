/*
 * Article body component holding bullet point texts, empty by default.
 */
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class BulletPointList : ArticleComponentBase
    {
        public IEnumerable<string> Points = new List<string>();
    }
}
