using System;
using System.Collections.Generic;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model;


namespace EVVEVAN.Web.UI.ViewConfig
{

    /// <summary>
    /// Display options for a page section. Empty strings mean unset; SectionStyle takes its first
    /// enum value by default.
    /// </summary>
    public class SectionViewConf : ViewConfigBase {


        public string Id = "";
        public string ClassName = "";

        public string Headline = "";
        public string SubHeadline = ""; 
        public int HeadingLevel = 2;


        /// <summary>
        /// Link to show in header ("Læs mere" or none)
        /// </summary>
        public Link ReadMoreLink;

        /// <summary>
        /// Link to show below list ("Vis flere" or none)
        /// </summary>
        public Link ShowMoreLink;

        public string Url = "";
        public bool ShowHeading = true;
        public bool HideFromScreenReader = false;
        public bool CollapseItemBorders = false;
        public SectionStyleEnum SectionStyle;


        /// <summary>
        /// Optional footer  - set of html blobs, typically one or two buttons. As an ienumerable to allow multiple
        /// items but still being able to set equal to null
        /// </summary>
        public IEnumerable<System.Web.Mvc.MvcHtmlString> Footer; 

        /// <summary>
        /// Deprecated, use SectionStyle instead
        /// </summary>
        [Obsolete("This field is obsolete. Use SectionStyle instead.")]
        public bool Boxed = false;

        /// <summary>
        /// Deprecated, use SectionStyle instead
        /// </summary>
        [Obsolete("This field is obsolete. Use SectionStyle instead.")]
        public bool BoxedBand = false;

        /// <summary>
        /// Separate field from ReadMoreLink, so a value set here is not copied to ReadMoreLink by
        /// the shown code.
        /// </summary>
        [Obsolete("This field is obsolete. Use ReadMoreLink instead (renamed for consistency).")]
        public Link ReadmoreLink;

    }

    /// <summary>
    /// This RightToLeft defaults to false and is the only member the list adds to SectionViewConf.
    /// </summary>
    public class ListBaseViewConf : SectionViewConf
    {
        public bool RightToLeft = false;

        
    }

    /// <summary>
    /// Carousel variant of the list; MinItemSpan defaults to 3.
    /// </summary>
    public class CarouselListBaseViewConf : ListBaseViewConf
    {
        public int MinItemSpan = 3;
    }
}
