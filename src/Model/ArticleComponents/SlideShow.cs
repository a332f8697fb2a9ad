/*
 * Slide show component: a headline and a sequence of images, which starts empty, plus author name,
 * email, authoring type, content and teaser text.
 */
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class SlideShow : ArticleComponentBase
    {
        public string Headline { get; set; }
        public IEnumerable<ArticleImageInfo> Images = new List<ArticleImageInfo>();
        public string AuthorName { get; set; }
        public string AuthorEmail { get; set; }
        public string AuthoringType { get; set; }
        public string Content { get; set; }
        public string Teaser { get; set; }
    }
}
