/*
 * Article component holding one headline string.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class Header : ArticleComponentBase
    {
        public string Headline { get; set; }
    }
}
