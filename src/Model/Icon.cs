using System;
using System.Text.RegularExpressions;

namespace EVVEVAN.Web.UI.Model
{
    /// <summary>
    /// EVVEVAN.Web Product icon class
    /// </summary>
    public class Icon
    {
        public IconTypeEnum Type;

        public IconSizeEnum Size;

        /// <summary>
        /// When set to true the icons can contain a transparent color, but the
        /// background will be white. Icons with the IconTypeEnum Play
        /// has this as default (and cannot switch off)
        /// </summary>
        public bool Boxed = false;

        /// <summary>
        /// Builds the CSS class name. Example: ArrowUp at Medium size gives
        /// "dr-icon-arrow-up-medium", and Play at Small gives "dr-icon-play-boxed".
        /// </summary>
        public string ToClassName()
        {
            var className = "dr-icon-";

            var typeName = Enum.GetName(typeof(IconTypeEnum), Type);
            // A Type value cast from an int outside the enum has no name, so the method returns an
            // empty class name.
            if (typeName == null)
                return "";

            // Puts a hyphen before each capital that follows another character and then lowercases
            // the result, so "ArrowUp" becomes "arrow-up".
            className += Regex.Replace(typeName, "(.)([A-Z])", "$1-$2", RegexOptions.Compiled).ToLower().Trim();
            
            // Small is the default size and adds no suffix to the class name.
            if (Size != IconSizeEnum.Small)
            {
                var sizeName = Enum.GetName(typeof(IconSizeEnum), Size);
                if (sizeName != null)
                    className += "-" + sizeName.ToLower();
            }

            var boxed = Boxed;
            // These four icon types always get the boxed suffix, whatever Boxed is set to.
            if (Type == IconTypeEnum.Play
                || Type == IconTypeEnum.Link
                || Type == IconTypeEnum.Twitter
                || Type == IconTypeEnum.Facebook
            )
            {
                boxed = true;
            }

            if (boxed)
                className += "-boxed";

            return className;
        }
    }

    /// <summary>
    /// The member names become CSS suffixes through ToClassName, so renaming a member changes the
    /// class name it produces.
    /// </summary>
    public enum IconSizeEnum
    {
        Small,
        Medium,
        Large
    }

    /// <summary>
    /// Each member name becomes a hyphenated CSS class through ToClassName, so renaming a member
    /// changes the CSS it depends on.
    /// </summary>
    public enum IconTypeEnum
    {
        // Kanal related
        Link,
        Image,
        Slideshow,
        Comment,
        Feed,
        Article,

        // Application related
        Settings,
        Expand,
        Desktop,
        Mobile,

        // Link & Media related
        Share,
        Podcast,
        Download,
        Popup,
        Audio,
        Play,
        Info,
        Help,
        ArrowUp,
        ArrowRight,
        ArrowBottom,
        ArrowLeft,
        Twitter,
        Facebook,
        Guide
    }
}
