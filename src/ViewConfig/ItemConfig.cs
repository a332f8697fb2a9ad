using System;
using EVVEVAN.Web.UI.Helpers;

namespace EVVEVAN.Web.UI.ViewConfig
{
    /// <summary>
    /// View configuration for item_base.cshtml.
    /// Is general configuration for all cards.
    /// </summary>
    public class ItemBaseViewConf : ViewConfigBase 
    {
        // Card ui style
        public ItemStyleEnum ItemStyle;
        /// <summary>
        /// Flags value; the TopTeaser classes set combined values such as BoxedWithHeader, so test
        /// individual bits rather than compare to a single member.
        /// </summary>
        public ImageCompensationEnum ImageCompensation;
        /// <summary>
        /// Defaults to Logo, since Logo is the enum member with value 0.
        /// </summary>
        public ChannelDisplayStyleEnum ChannelDisplayStyle;

        // The span of the column where item is placed in a item grid view.
        public int SpanSize = 12;

        /// <summary>
        /// View name for the base card; SpotBaseViewConf swaps it for "item-spot-base".
        /// </summary>
        public string View = "item-base";

        /// <summary>
        /// Id on display item.
        /// </summary>
        public string Id = "";

        /// <summary>
        /// Class name on display item.
        /// </summary>
        public string ClassName = "";

        // Heading style (small, medium, large, ...)
        public HeadingStyleEnum HeadingStyle = HeadingStyleEnum.Small;

        /// <summary>
        /// Card icon type
        /// </summary>
        public string IconType = "";

        /// <summary>
        /// Show image?
        /// </summary>
        public bool ShowImage = true;

        /// <summary>
        /// The aspect ratio of the image on card.
        /// </summary>
        public string ImageRatio = "16-9";

        /// <summary>
        /// Which grid is the image on?
        /// crop - scaled horizontal and vertical centered
        /// fixedheight - image is fixed on high, and center horizontal
        /// </summary>
        public string ScaleAfter = "crop";

        /// <summary>
        /// The image span
        /// </summary>
        public int ImageSpan = 0;

        /// <summary>
        /// Should image be placed right?
        /// </summary>
        public bool ImageRight = false;

        /// <summary>
        /// Show teaser text?
        /// </summary>
        public bool ShowText = true;

        /// <summary>
        /// Show metainfo.
        /// </summary>
        public bool ShowMetainfo = true;

        /// <summary>
        /// 0 = none shown
        /// </summary>
        public int MediaLinksToShow = 0;

        /// <summary>
        /// Defaults to 0, so read-more links are hidden unless a subclass or caller raises it.
        /// </summary>
        public int ReadMoreLinksToShow = 0;

        /// <summary>
        /// int.MaxValue means no limit: every call-to-action link is shown unless this is lowered.
        /// </summary>
        public int CallToActionLinksToShow = int.MaxValue;

        /// <summary>
        /// Only ListItemBaseViewConf and its subclasses set this to true;
        /// CarouselListItemBaseViewConf sets it back to false.
        /// </summary>
        public bool IsListItem = false;

        // Channel context
        public string ChannelId = "";

        public string ChannelTitle = "";

        /// <summary>
        /// Metainfo displayed after teaser.
        /// </summary>
        public Func<DateTime, string> DateFormat = DateTimeHelper.GetShortedDateTime;

        /// <summary>
        /// Define maximum number of lines displayed at title and teaser.
        /// </summary>
        public int Maxlines = 0;

        /// <summary>
        /// Show read more link when maxlines > 0 and line has been clipped?
        /// </summary>
        public bool MaxlinesReadmore = false;

        /// <summary>
        /// Target to use in links
        /// </summary>
        public string Target = "";

        /// <summary>
        /// Link relationship, example 'nofollow'
        /// </summary>
        public string LinkRelationship = "";
    }

    /// <summary>
    /// List item with small heading, no image, and no teaser text
    /// </summary>
    public class ListItemBaseViewConf : ItemBaseViewConf
    {
        /// <summary>
        /// Every ListItem_* class starts from these values and then overrides a few of them.
        /// </summary>
        public ListItemBaseViewConf()
        {
            HeadingStyle = HeadingStyleEnum.XSmall;
            ImageSpan = 1;
            ShowImage = false;
            ShowText = false;
            IsListItem = true;
        }
    }

    /// <summary>
    /// Inherits the list defaults but undoes IsListItem, ImageSpan and ShowImage, so carousel
    /// entries render as full-image cards and not list rows.
    /// </summary>
    public class CarouselListItemBaseViewConf : ListItemBaseViewConf
    {
        public CarouselListItemBaseViewConf()
        {
            ShowImage = true;
            // "ratio" is a value not listed in the ScaleAfter summary, which only names crop and
            // fixedheight.
            ScaleAfter = "ratio";
            ImageRatio = "16-9";
            ImageSpan = 0;
            IsListItem = false;
        }
    }

    /// <summary>
    /// List item with display width 1/3 on screen (4 columns)
    /// </summary>
    public class ListItem_3 : ListItemBaseViewConf
    {
        /// <summary>
        /// Adds nothing to the ListItemBaseViewConf defaults, so it shows no image and no teaser
        /// text.
        /// </summary>
        public ListItem_3()
        {
        }
    }

    /// <summary>
    /// List item with display width 1/3 on screen (4 columns)
    /// With small image
    /// </summary>
    public class ListItem_3_1 : ListItem_3
    {
        public ListItem_3_1()
        {
            HeadingStyle = HeadingStyleEnum.XSmall;
            ImageSpan = 1;
            // ShowImage must be set again here because the list base turns it off.
            ShowImage = true;
        }
    }

    /// <summary>
    /// List item with display width 1/3 on screen (4 columns).
    /// With larger image.
    /// </summary>
    public class ListItem_3_3 : ListItem_3
    {
        public ListItem_3_3()
        {
            HeadingStyle = HeadingStyleEnum.Small;
            // ImageSpan 0 replaces the list default of 1 that ListItemBaseViewConf sets.
            ImageSpan = 0;
            ShowImage = true;
        }
    }

    /// <summary>
    /// List item with display width 1/4 on screen (3 columns)
    /// </summary>
    public class ListItem_4 : ListItemBaseViewConf
    {
        public ListItem_4()
        {
            HeadingStyle = HeadingStyleEnum.XSmall;
            ShowImage = false;
        }
    }

    /// <summary>
    /// List item with display width 1/4 on screen (3 columns)
    /// </summary>
    public class ListItem_4_1 : ListItem_4
    {
        public ListItem_4_1()
        {
            // Keeps ImageSpan 1 from ListItemBaseViewConf, so only a small image is added.
            ShowImage = true;
        }
    }

    /// <summary>
    /// List item with display width 1/4 on screen (3 columns)
    /// </summary>
    public class ListItem_4_4 : ListItem_4
    {
        public ListItem_4_4()
        {
            HeadingStyle = HeadingStyleEnum.Small;
            ImageSpan = 0;
            ShowImage = true;
        }
    }

    /// <summary>
    /// List item with display width 1/2 on screen (2 columns)
    /// </summary>
    public class ListItem_6 : ListItemBaseViewConf
    {
        public ListItem_6()
        {
            // ShowImage stays false from the base; ListItem_6_2 turns it on.
            HeadingStyle = HeadingStyleEnum.Small;
        }
    }

    /// <summary>
    /// List item with display width 1/2 on screen (2 columns)
    /// </summary>
    public class ListItem_6_2 : ListItem_6
    {
        public ListItem_6_2()
        {
            // Two of the item's columns go to the image.
            ImageSpan = 2;
            ShowImage = true;
        }
    }

    /// <summary>
    /// List item with display width 2/3 on screen (3 columns)
    /// </summary>
    public class ListItem_8 : ListItemBaseViewConf
    {
        public ListItem_8()
        {
            HeadingStyle = HeadingStyleEnum.Medium;
        }
    }

    /// <summary>
    /// List item with display width 2/3 on screen (3 columns)
    /// </summary>
    public class ListItem_8_2 : ListItem_8
    {
        public ListItem_8_2()
        {
            ImageSpan = 2;
            ShowImage = true;
        }
    }
            
    /// <summary>
    /// List item with display width 1/1 on screen (1 columns)
    /// </summary>
    public class ListItem_12_2 : ListItemBaseViewConf
    {
        public ListItem_12_2()
        {
            HeadingStyle = HeadingStyleEnum.Medium;
            ImageSpan = 2;
            ShowImage = true;
            // ShowText has to be turned on again here because the list base turns it off.
            ShowText = true;
        }
    }

    public class SpotBaseViewConf : ItemBaseViewConf
    {
        public SpotBaseViewConf()
        {
            View = "item-spot-base";
        }
    }

    /// <summary>
    /// Naming pattern: the first number is SpanSize and the second is the image span. Spot classes
    /// set only SpanSize, so ImageSpan keeps its default of 0.
    /// </summary>
    public class Spot_12_12 : SpotBaseViewConf 
    {
        public Spot_12_12()
        {
            SpanSize = 12;
            HeadingStyle = HeadingStyleEnum.XXXLarge;
        }
    }

    public class Spot_8_8 : SpotBaseViewConf 
    {
        public Spot_8_8()
        {
            SpanSize = 8;
            HeadingStyle = HeadingStyleEnum.XXLarge;
        }
    }

    public class Spot_6_6 : SpotBaseViewConf
    {
        public Spot_6_6()
        {
            SpanSize = 6;
            HeadingStyle = HeadingStyleEnum.XLarge;
        }
    }

    public class Spot_4_4 : SpotBaseViewConf
    {
        public Spot_4_4()
        {
            SpanSize = 4;
            HeadingStyle = HeadingStyleEnum.Medium;
        }
    }

    public class Spot_3_3 : SpotBaseViewConf
    {
        public Spot_3_3()
        {
            SpanSize = 3;
            HeadingStyle = HeadingStyleEnum.Small;
        }
    }

    public class Spot_2_2 : SpotBaseViewConf
    {
        public Spot_2_2()
        {
            SpanSize = 2;
            HeadingStyle = HeadingStyleEnum.XSmall;
        }
    }
    

    public class TeaserViewConf : ItemBaseViewConf
    {
        public TeaserViewConf()
        {
        }
    }

    public class Teaser_12_12 : TeaserViewConf
    {
        public Teaser_12_12()
        {
            SpanSize = 12;
            HeadingStyle = HeadingStyleEnum.XXXLarge;
        }
    }

    /// <summary>
    /// Example: SpanSize 12 with ImageSpan 8 gives the image 8 of the 12 grid columns.
    /// </summary>
    public class Teaser_12_8 : TeaserViewConf
    {
        public Teaser_12_8()
        {
            SpanSize = 12;
            ImageSpan = 8;
            HeadingStyle = HeadingStyleEnum.XXLarge;
        }
    }

    public class Teaser_12_6 : TeaserViewConf
    {
        public Teaser_12_6()
        {
            SpanSize = 12;
            ImageSpan = 6;
            HeadingStyle = HeadingStyleEnum.XXLarge;
        }
    }

    public class Teaser_12_4 : TeaserViewConf
    {
        public Teaser_12_4()
        {
            SpanSize = 12;
            ImageSpan = 4;
            HeadingStyle = HeadingStyleEnum.XLarge;
        }
    }

    /// <summary>
    /// Without a second number in the name there is no image; ShowImage is turned off.
    /// </summary>
    public class Teaser_12 : TeaserViewConf
    {
        public Teaser_12()
        {
            SpanSize = 12;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.XXXLarge;
        }
    }

    public class Teaser_8_8 : TeaserViewConf
    {
        public Teaser_8_8()
        {
            SpanSize = 8;
            HeadingStyle = HeadingStyleEnum.XXLarge;
        }
    }

    public class Teaser_8_5 : TeaserViewConf
    {
        public Teaser_8_5()
        {
            SpanSize = 8;
            ImageSpan = 5;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_8_4 : TeaserViewConf
    {
        public Teaser_8_4()
        {
            SpanSize = 8;
            ImageSpan = 4;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_8_3 : TeaserViewConf
    {
        public Teaser_8_3()
        {
            SpanSize = 8;
            ImageSpan = 3;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_8 : TeaserViewConf
    {
        public Teaser_8()
        {
            SpanSize = 8;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.XXLarge;
        }
    }

    public class Teaser_6_6 : TeaserViewConf
    {
        public Teaser_6_6()
        {
            SpanSize = 6;
            HeadingStyle = HeadingStyleEnum.XLarge;
        }
    }

    public class Teaser_6_3 : TeaserViewConf
    {
        public Teaser_6_3()
        {
            SpanSize = 6;
            ImageSpan = 3;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_6_2 : TeaserViewConf
    {
        public Teaser_6_2()
        {
            SpanSize = 6;
            ImageSpan = 2;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_6 : TeaserViewConf
    {
        public Teaser_6()
        {
            SpanSize = 6;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.XLarge;
        }
    }

    public class Teaser_4_4 : TeaserViewConf
    {
        public Teaser_4_4()
        {
            SpanSize = 4;
            HeadingStyle = HeadingStyleEnum.Medium;
        }
    }

    public class Teaser_4 : TeaserViewConf
    {
        public Teaser_4()
        {
            SpanSize = 4;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.Large;
        }
    }

    public class Teaser_3_3 : TeaserViewConf
    {
        public Teaser_3_3()
        {
            SpanSize = 3;
            HeadingStyle = HeadingStyleEnum.Small;
        }
    }

    public class Teaser_3 : TeaserViewConf
    {
        public Teaser_3()
        {
            SpanSize = 3;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.Medium;
        }
    }

    public class Teaser_2_2 : TeaserViewConf
    {
        public Teaser_2_2()
        {
            SpanSize = 2;
            HeadingStyle = HeadingStyleEnum.XSmall;
        }
    }

    public class Teaser_2 : TeaserViewConf
    {
        public Teaser_2()
        {
            SpanSize = 2;
            ShowImage = false;
            HeadingStyle = HeadingStyleEnum.Small;
        }
    }

    /// <summary>
    /// BoxedWithHeader equals Boxed | Header, which is 4 | 1 = 5.
    /// </summary>
    public class TopTeaser_8_8 : Teaser_8_8
    {
        public TopTeaser_8_8()
        {
            ImageCompensation = ImageCompensationEnum.BoxedWithHeader;
        }
    }

    public class TopTeaser_8_3 : Teaser_8_3
    {
        public TopTeaser_8_3()
        {
            ImageCompensation = ImageCompensationEnum.BoxedWithHeader;
        }
    }

    public class TopTeaser_4_4 : Teaser_4_4
    {
        public TopTeaser_4_4()
        {
            // The teaser text is hidden in the body because the BoxedWithHeaderAndTeaserText
            // compensation box shows it instead.
            ShowText = false;
            ImageCompensation = ImageCompensationEnum.BoxedWithHeaderAndTeaserText;
        }
    }

    /// <summary>
    /// Configure the channel display shown above teaser text on articles
    /// </summary>
    public class ChannelDisplay
    {
        public ChannelDisplayStyleEnum Style;
    }

    public class ImageViewConf : ViewConfigBase
    {
        public string Ratio;

        public int Span = 0;

        public bool RightAligned = false;

        public string ScaleAfter = "crop";
    }
}
