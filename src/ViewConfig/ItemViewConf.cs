/*
 * Configuration objects that tell list and item views how to render. ItemViewConf holds per-item
 * display settings with field defaults, and ListItemViewConf and CarouselListItemViewConf change
 * those defaults in their constructors. ListViewConf and CarouselListViewConf hold list-level
 * settings plus one nested item configuration. Constructors run after field initializers and base
 * constructors, so each subclass overrides the layer beneath it. Fields marked obsolete can still
 * be read and written alongside their replacements.
 */
using System;
using System.Collections.Generic;
using EVVEVAN.Web.UI.Helpers;
using EVVEVAN.Web.UI.Model;


namespace EVVEVAN.Web.UI.ViewConfig
{
    /// <summary>
    /// Every setting is a public field with a default, so an unmodified instance is usable and
    /// callers change only what differs.
    /// </summary>
    public class ItemViewConf : ViewConfigBase {

        public int SpanSize = 12;
        public string View = "item";
        public string Id = "";
        public string ClassName = "";
        public HeadingStyleEnum HeadingStyle = HeadingStyleEnum.Small;
        public string IconType = "";
        public bool ShowImage = true;
        public string ImageRatio = "16-9";
        public string ScaleAfter = "crop" ;
        public int ImageSpan = 0;
        public bool ImageRight = false;
        public bool ShowText = true;
        public bool ShowMetainfo = true;
        public int ShowMedialink = 0;
        public int ShowReadmorelinks = 0;
        public bool IsListItem = false;
        /// <summary>
        /// SpotLink, SpotImage and CallToActionLinks start as null rather than empty, so code that
        /// reads them has to handle null.
        /// </summary>
        public Link SpotLink = null;
        public ImageInfo SpotImage = null;
        public string Label = "";
        public string StateLabel = "";
        public string ChannelId ="";
        public string ChannelTitle ="";
        public List<Link> CallToActionLinks = null;
        /// <summary>
        /// Defaults to DateTimeHelper.GetShortedDateTime. Assign any function from DateTime to
        /// string to change how dates are formatted.
        /// </summary>
        public Func<DateTime, string> DateFormat = DateTimeHelper.GetShortedDateTime;
        public int Maxlines = 0;
        public bool MaxlinesReadmore = false;
        public string Target = "";
        public string LinkRelationship = "";


        //UNUSED (backwards compatibility)

        [Obsolete("This field is obsolete. Use ImageCompensation instead.")]
        public bool NoImageCompensation = false;

        [Obsolete("This field is obsolete. Use ImageCompensation instead.")]
        public bool ImageCompensationAddTeaser = false;

        [Obsolete("This field is obsolete. Use HeadingStyle instead.")]
        public bool ShowHeading = true;

        [Obsolete("This field is obsolete. Use HeadingStyle instead.")]
        public int HeadingSize = 2;

        [Obsolete("This field is obsolete. Use 'item-heading-first' view instead.")]
        public bool HeadingFirst = false;

        [Obsolete("This field is obsolete. Use the 'item-generic' view together with ArticleListItem.SubHeadline instead.")]
        public string SubHeadline = "";

        [Obsolete("This field is obsolete. Use ChannelDisplayStyle instead.")]
        public string ChannelDisplay = "logo";

        [Obsolete("This field is obsolete. Use ItemStyle instead.")]
        public bool Boxed = false;

        [Obsolete("This field is obsolete. Use SpotHeadingStyle instead.")]
        public int SpotHeadingSize = -1;
        
        /// <summary>
        ///  Obsolete. Use ClassName (capital N) instead (same problem as for the 'class' attribute in HTML)
        /// </summary>
        [Obsolete("This field is obsolete. Use ClassName instead. (Renamed for API consistency)")]
        public string Classname = "";

        /// <summary>
        /// These four enum fields have no initializer, so each starts at the enum's zero value,
        /// whichever member that is.
        /// </summary>
        public ItemStyleEnum ItemStyle;
        public ImageCompensationEnum ImageCompensation;
        public ChannelDisplayStyleEnum ChannelDisplayStyle;
        public HeadingStyleEnum SpotHeadingStyle;
    }

    public class ListItemViewConf : ItemViewConf
    {
        /// <summary>
        /// Simple/missing defaults
        /// </summary>
        public ListItemViewConf() : base()
        {
            // Runs after ItemViewConf's field initializers, so these values replace its defaults:
            // HeadingSize 2 becomes 1, ImageSpan 0 becomes 1, and image and text are switched off.
            this.HeadingSize = 1;
            this.ImageSpan = 1;
            this.ShowImage = false;
            this.ShowText = false;
        }
    }

    public class CarouselListItemViewConf : ListItemViewConf
    {
        /// <summary>
        /// Simple/missing defaults
        /// </summary>
        public CarouselListItemViewConf() : base()
        {
            // Runs after ListItemViewConf's constructor and reverses part of it. ShowImage goes
            // true, false, then true again, ImageSpan goes 0, 1, then 0, and ScaleAfter changes
            // from crop to ratio.
            this.ShowImage = true;
            this.ScaleAfter = "ratio";
            this.ImageRatio = "16-9";
            this.ImageSpan = 0;
            this.IsListItem = false; 
        }
    }

        
    public class ListViewConf : ViewConfigBase {

        public string Id = "";
        public string ClassName = "";

        public string Headline = "";
        public string SubHeadline = ""; 
        public int HeadingLevel = 2;
        public Link ReadMoreLink;
        public Link ShowMoreLink;
        public IEnumerable<System.Web.Mvc.MvcHtmlString> Footer;

        public string Url = "";

        public bool ShowHeading = true;
        public bool RightToLeft = false;
        public bool Boxed = false;
        public bool ShowFirstImage = false;
        public bool ShowFirstSpot = false;
        public string PartialName = "item";
        public string PartialFirstItemName = "item";
        public bool DisplayHeadline = true;
        /// <summary>
        /// Each ListViewConf creates its own ListItemViewConf, so changing one list's item settings
        /// leaves other lists unchanged.
        /// </summary>
        public ListItemViewConf ItemConfig = new ListItemViewConf();
    }

    public class CarouselListViewConf : ListViewConf 
    {
        /// <summary>
        /// Minimum item span defaults to 3. All other carousel list settings come from
        /// ListViewConf.
        /// </summary>
        public int MinItemSpan = 3;
    }
        
}
