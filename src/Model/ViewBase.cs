/*
 * Holds page-level data for a view: title and site naming, canonical link, page flags, meta tags,
 * the article, editorial staff and navigation bar items.
 */
using System.Collections.Generic;
using EVVEVAN.Web.UI.ViewConfig;
using EVVEVAN.Web.UI.Model.Navigation;


namespace EVVEVAN.Web.UI.Model
{
    public class ViewBase
    {
        /// <summary>
        /// Page context
        /// </summary>
	    public string PageTitle { get; set; }
        public string SiteName { get; set; }
        public string OverwrittenTitleSiteName { get; set; }
        public string SiteRootRelativeUrl { get; set; }
        public string CanonicalLink { get; set; }
        public string PostingGuid;
        public bool IsResponsive;
        public bool IsFrontPage;
        public bool IsEditMode;
        /// <summary>
        /// Each dictionary holds the attributes of one meta tag. It starts as an empty list rather
        /// than null, so enumerating it before assignment yields nothing.
        /// </summary>
        public IEnumerable<Dictionary<string, string>> MetaTags = new List<Dictionary<string, string>>();
        public bool EnableWebStats;

        public Article Article { get; set; }
        public IEnumerable<EditorialStaffEntity> EditorialStaff = new List<EditorialStaffEntity>();

        public IEnumerable<NavigationBarItemModel> NavigationBarItems =
                new List<NavigationBarItemModel>();
    }
}
