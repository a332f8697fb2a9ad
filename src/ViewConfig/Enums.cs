namespace EVVEVAN.Web.UI.ViewConfig
{
    public enum SectionStyleEnum
    {
        None,
        Boxed, // white, padded, shadow
        BoxedBand // band background (with background color), padded, paragraph header at band
    }

    public enum HeadingStyleEnum
    {
        /// <summary>
        /// The values are ordered, so Medium is 0 and each step is one size larger or smaller.
        /// Casting a size and adding an offset gives a neighbouring size.
        /// </summary>
        Hidden = -4,
        XXSmall = -3,
        XSmall = -2,
        Small = -1,
        Medium = 0,
        Large = 1,
        XLarge = 2,
        XXLarge = 3,
        XXXLarge = 4,
        XXXXLarge = 5 
    }

    public enum ChannelDisplayStyleEnum
    {
        /// <summary>
        /// None is -1, so the default(0) value of an unset field is Logo and not None.
        /// </summary>
        None = -1, // Do not display channel
        Logo = 0, // Display channel as logo
        Metainfo = 1 // Display channel as metainfo - gray, small
    }

    /// <summary>
    ///  When viewing large amounts of cards in a grid you can use 'None' style
    /// Style ItemView will not chage appeariance of the data shown inside.
    /// </summary>
    public enum ItemStyleEnum
    {
        None,
        Boxed, // white, padded, shadow
        BoxedImage // as boxed with image clipped to top and left (like box header image)
    }

    /// <summary>
    /// Enumeration that defines if and what to compensate for for top teasers.
    /// </summary>
    [System.Flags]
    public enum ImageCompensationEnum
    {
        None = 0, // No change in appearance
        Header = 1, // if image exist, and on the first item of an list. show a box on top and compensate with header-boxed text inside box
        TeaserText = 2, // same as above exept that the compensation text is teaser text
        Boxed = 4, // enables boxed layout on left side - to enable header and teaser text use bit flags.
        BoxedWithHeader = Boxed | Header, // small box boxed combined with header
        BoxedWithHeaderAndTeaserText = Boxed | Header | TeaserText // small box boxed combined with header and teaser text
    }
}
