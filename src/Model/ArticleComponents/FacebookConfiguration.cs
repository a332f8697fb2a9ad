/*
 * Facebook page address together with an on/off flag.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class FacebookConfiguration
    {
        public bool IsActive { get; set; }
        public string PageUrl { get; set; }
    }
}
