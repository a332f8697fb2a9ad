using System;
using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Model
{
    public class Link
    {
        /// <summary>
        /// [Deprecated use Title]
        /// Generates as inner link text in link tag
        /// e.g: <a>{LinkText}</a>
        /// </summary>
        public string LinkText;

        /// <summary>
        /// Generates alt text in link tag
        /// <a alt="{AltText}">
        /// </summary>
        public string AltText;

        private bool showExternalLinkText;

        /// <summary>
        /// Url as string
        /// Can be absolute or relative
        /// e.g. http://www.dr.dk/dr2 or /dr1/tv 
        /// </summary>
        public string Url = string.Empty;

        /// <summary>
        /// Show link as ui-buutton
        /// </summary>
        public bool Boxed = false;

        /// <summary>
        /// Show external link text {[link text] (ekstern)} on external links (default is translated "(ekstern)" determined by 'ActiveLanguage')
        /// </summary>
        public bool ShowExternalLinkText
        {
            get { return showExternalLinkText; }
            set { showExternalLinkText = value; }
        }

        /// <summary>
        /// Returns the domain/source of the Url
        /// Relative urls are source "" (Empty string)
        /// </summary>
        public string Source
        {
            // A relative or malformed Url makes the Uri constructor throw, and the catch turns
            // that into an empty string. A null Url also ends up here.
            get
            {
                try
                {
                    var uri = new Uri(Url);
                    return uri.Host;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Target external when url is external - or target=_blank
        /// </summary>
        public bool IsExternal
        {
            get
            {
                // A Url that is null throws here, because StartsWith is called on it; the field
                // starts as string.Empty.
                if (!Url.StartsWith("http://") && !Url.StartsWith("https://"))
                {
                    // A Url without a scheme counts as internal if it contains a slash or "dr.dk".
                    // A bare word with neither counts as external.
                    var urlArray = Url.Split('/');
                    if (urlArray.Length > 1 || Url.Contains("dr.dk"))
                        return false;
                    return true;
                }
                else
                {
                    // Only the host counts: dr.dk itself or one of its subdomains is internal.
                    if (Source == "dr.dk" || Source.EndsWith(".dr.dk"))
                        return false;
                    return true;
                }
            }
        }

        /// <summary>
        /// Target external when url is external - or target=_blank) to be used inside pages
        /// </summary>
        public MvcHtmlString OpenInNewWindow()
        {
            // Returns the attribute text with a leading space so it can be placed straight inside
            // an anchor tag.
            return IsExternal ? new MvcHtmlString(" target=\"_blank\"") : MvcHtmlString.Empty;
        }
    }

    /// <summary>
    /// Use MediaLink to reference a media item (video or audio usually)
    /// 
    /// This class can be emtpty in the view if values (Uri) are not set in designer or if internal error while getting image uri
    /// 
    /// </summary>
    public class MediaLink
    {
        public bool ShowTitle = false;
        public bool ShowVote = false;

        /// <summary>
        /// Image is created here so views can read Image.Uri without checking for null first.
        /// </summary>
        public MediaLink()
        {
            Image = new MediaLinkImage();
        }

        /// <summary>
        /// Video, audio
        /// </summary>
        public string MediaType;

        /// <summary>
        /// URL of resource (link) eg: /dr1/tv/se/banekontore-1-71
        /// URL of Playlist
        /// </summary>
        public string Url;

        public string PlaylistSlug { get; set; }
        public string ResourceUri { get; set; }
        public string ClipUrn { get; set; }
        public int WeeksOnList { get; set; }

        /// <summary>
        /// ProductionNumber for episode. This is from the EVVEVAN programdata service.
        /// e.g 36737
        /// </summary>
        public string ProductionNumber;

        /// <summary>
        /// [Deprecated]
        /// Should be empty when 'ProductionNumber' != null
        /// An iframe link to an external movie
        /// </summary>
        public bool IsEmbedded;

        /// <summary>
        /// Thumbnail image of mediaobject
        /// </summary>
        public MediaLinkImage Image;

        public string Title;
    }

    public class MediaLinkImage
    {
        /// <summary>
        /// Uri to image resource installed on EVVEVAN.dk server
        /// e.g: /dr1/tv/se/banekontore-1-71/_/billedserie/657175/_/02/657175_1.jpg
        /// </summary>
        public string Uri;

        /// <summary>
        /// Alternate text f.x. Image of {ShortTitle}...
        /// </summary>
        public string AlternateText;
    }
}
