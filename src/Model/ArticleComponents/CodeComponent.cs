/*
 * Article body component carrying code content and a position string.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class CodeComponent : ArticleComponentBase
    {
        public string CodeContent { get; set; }
        public string Position { get; set; }
    }
}
