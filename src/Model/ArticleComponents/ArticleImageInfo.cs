/*
 * Image data for an article: where the image lives, its alt and caption text, its pixel width and
 * height, and credit fields.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class ArticleImageInfo : ArticleComponentBase
    {
        public string ImageText { get; set; }
        public string ImageUrl { get; set; }
        public string AltText { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string CopyrightNotice { get; set; }
        public string Photographer { get; set; }
    }
}
