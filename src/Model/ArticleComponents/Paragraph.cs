/*
 * Article component holding one text content string.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class Paragraph : ArticleComponentBase
    {
        public string Content { get; set; }
    }
}
