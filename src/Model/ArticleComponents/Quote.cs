/*
 * Article component holding quote text and its author.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class Quote : ArticleComponentBase
    {
        public string Author { get; set; }
        public string Text { get; set; }
    }
}
