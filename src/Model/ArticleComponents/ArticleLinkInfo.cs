using System;
using System.Linq;
using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    /// <summary>
    /// Link component. Url starts as an empty string, so the string calls in IsExternal do not fail
    /// on a fresh instance.
    /// </summary>
    public class ArticleLinkInfo : ArticleComponentBase
    {
        public string LinkText;
        public string AltText;
        public string Url = string.Empty;
        private bool showExternalLinkText;
        private string trumpet;

        /// <summary>
        /// Shows or hides the icon behind the link
        /// </summary>
        public bool ShowExternalLinkText
        {
            get { return showExternalLinkText; }
            set { showExternalLinkText = value; }
        }

        public string Trumpet
        {
            get { return trumpet; }
            set { trumpet = value; }
        }

        
        public string Source
        {
            get
            {
                try
                {
                    Uri uri = new Uri(Url);
                    return uri.Host;
                }
                catch
                {
                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// Urls without an http or https scheme count as external only when they contain no slash
        /// and do not mention newsroom.example. Scheme urls are external unless their host is
        /// newsroom.example or one of its subdomains.
        /// </summary>
        public bool IsExternal
        {
            get
            {
                if (!Url.StartsWith("http://") && !Url.StartsWith("https://"))
                {
                    
                    // Splitting on slash: a relative path such as "/sport/x" gives more than one
                    // part and is treated as internal.
                    string[] urlArray = Url.Split('/');
                    if (urlArray.Length <= 1 && !Url.Contains("newsroom.example"))
                        return true;
                    else
                        return false;
                } else if (Source == "newsroom.example" || Source.EndsWith(".newsroom.example"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the target attribute with a leading space, so it can be placed straight inside
        /// an anchor tag. Internal links get nothing.
        /// </summary>
        public MvcHtmlString OpenInNewWindow()
        {
            return IsExternal ? new MvcHtmlString(" target=\"_blank\"") : MvcHtmlString.Empty;
        }
    }
}
