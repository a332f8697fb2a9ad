using System;
using System.Collections.Generic;
using System.Web;
using EVVEVAN.Web.UI.Model.Insights;

namespace EVVEVAN.Web.UI.Model
{
    /// <summary>
    /// An article list item holds metadata for an article. 
    /// 
    /// A list of article list items will be displayed when a list of articles is requested.
    /// 
    /// An article list item is different from an article which holds the full article text 
    /// and more details that are needed when an article is displayed.
    /// 
    /// An article list item holds metadata that is only relevant for the list item itself.
    /// </summary>
    public class ArticleListItem : ArticleBase
    {
        private string _Url;

        /// <summary>
        /// All string and list members start empty rather than null, so views can call string
        /// methods and enumerate lists without checks. Priority, Published, BroadcastTime, MetaInfo
        /// and WideAspectImage keep their defaults.
        /// </summary>
        public ArticleListItem()
        {
            Headline = string.Empty;
            SubHeadline = string.Empty;
            TeaserText = string.Empty;
            LabelText = string.Empty;
            StateLabel = string.Empty;
            Url = string.Empty;
            Section = string.Empty;
            PostingGuid = string.Empty;
            ChannelId = string.Empty;
            QuoteFolder = string.Empty;
            MediaLinks = new List<MediaLink>();
            ReadMoreLinks = new List<Link>();
            CallToActionLinks = new List<Link>();
            Label = string.Empty;
            IsPaid = string.Empty;
            Source = string.Empty;
        }

        /// <summary>
        /// The headline of the article list item.
        /// This might vary from the headline 
        /// of the article due to layout considerations.
        /// </summary>
        public virtual string Headline { get; set; }

        /// <summary>
        /// The sub headline/eyebrow of the article list item.
        /// </summary>
        public virtual string SubHeadline { get; set; }

        /// <summary>
        /// The teaser/spot text of the article list item.
        /// </summary>
        public virtual string TeaserText { get; set; }

        /// <summary>
        /// The label/trumpet to display for the article list item.
        /// </summary>
        public virtual string LabelText { get; set; }

        /// <summary>
        /// The section/category of the article list item.
        /// E.g. indland, udland, kultur, sport, etc.
        /// </summary>
        public virtual string Section { get; set; }

        /// <summary>
        /// The guid identifying this article.
        /// This is used e.g. for tagging purposes.
        /// </summary>
        public virtual string PostingGuid { get; set; }

        /// <summary>
        /// Content priority. Articles can use this priority to compare themselves
        /// with other articles in order to determine which article is the most
        /// important. 
        /// 
        /// E.g. a breaking live coverage article would be more 
        /// important than a feature article. For such articles we need to be able
        /// to compare them with each other and will therefore assign them with 
        /// these priorities.
        /// </summary>
        public virtual int Priority { get; set; }

        /// <summary>
        /// Extra label to display together with publish date.
        /// </summary>
        public virtual string Label { get; set; }

        /// <summary>
        /// Defines the state of the article/content, for example Tillykke, Dødsfald
        /// </summary>
        public virtual string StateLabel { get; set; }

        /// <summary>
        /// The time the article was/will be published.
        /// This might be scheduled for release some time after it is
        /// created.
        /// </summary>
        public virtual DateTime Published { get; set; }

        /// <summary>
        /// The time the media content was/will be broadcasted.
        /// </summary>
        public virtual DateTime BroadcastTime { get; set; }

        /// <summary>
        /// Additional information to display in the metainfo field of the article.
        /// Any links written in the metainfo field are added to this field.
        /// E.g. the 2 links in the spot Vaccinen kan redde kræftpatienters liv: ..
        /// in a Nyheder landing page.
        /// </summary>
        public virtual string MetaInfo { get; set; }

        /// <summary>
        /// The image in the article that has the widest aspect.
        /// </summary>
        public virtual ImageInfo WideAspectImage { get; set; }

        /// <summary>
        /// The channel ID the article belongs to, if any.
        /// </summary>
        public virtual string ChannelId { get; set; }

        /// <summary>
        /// Media links for the article, e.g. video, audio or graphics
        /// </summary>
        public virtual IList<MediaLink> MediaLinks { get; set; }

        /// <summary>
        /// Internal or external Read more links for the spot.
        /// </summary>
        public virtual IList<Link> ReadMoreLinks { get; set; }

        /// <summary>
        /// External links only, short texts to link text above, e.g. "sprog og læring"
        /// This field has been deprecated now, for pencilpoints use ReadMoreLinks
        /// </summary>
        public virtual IList<Link> CallToActionLinks { get; set; }

        /// <summary>
        /// Stored as a string rather than a flag. The constructor sets it to empty.
        /// </summary>
        public string IsPaid { get; set; }
        public string Source { get; set; }

        /// <summary>
        /// Never returns null. An app-relative path starting with "~" is resolved against the
        /// application root on every read, so this needs an active HTTP context.
        /// </summary>
        public virtual string Url
        {
            get
            {
                // A null assignment, such as from a setter call, reads back as empty.
                if (_Url == null)
                    return string.Empty;
                // For example "~/nyheder/x" becomes "/nyheder/x" when the site runs at the root.
                // Other values are returned unchanged.
                return _Url.StartsWith("~") ? VirtualPathUtility.ToAbsolute(_Url) : _Url;
            }
            set { _Url = value; }
        }

        /// <summary>
        /// Used for backward compatability. 
        /// The satellite tag generates an article that is not a quote, but should be displayed as one.
        /// </summary>
        public virtual string QuoteFolder { get; set; }

        /// <summary>
        /// Items are equal when their PostingGuid strings are equal. Two items whose guids are both
        /// empty compare equal, which matters for Distinct and for dictionary keys.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ArticleListItem);
        }

        /// <summary>
        /// A null argument is unequal; the same instance is equal without comparing guids.
        /// </summary>
        public bool Equals(ArticleListItem other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.PostingGuid, PostingGuid);
        }

        /// <summary>
        /// Hash follows PostingGuid so it agrees with Equals. A null guid hashes to zero.
        /// </summary>
        public override int GetHashCode()
        {
            return PostingGuid != null ? PostingGuid.GetHashCode() : 0;
        }

        /// <summary>
        /// Only the Url is lowercased, so QuoteFolder must be given in lower case for a match.
        /// Returns false when either value is null or empty.
        /// </summary>
        public bool IsQuote()
        {
            if (string.IsNullOrEmpty(QuoteFolder))
                return false;
            if (string.IsNullOrEmpty(Url))
                return false;
            return Url.ToLower().Contains(QuoteFolder);
        }
    }
}
