/*
 * Article component holding a sequence of point texts.
 */
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class OrderedBulletPointList : ArticleComponentBase
    {
        public IEnumerable<string> Points = new List<string>();
    }
}
