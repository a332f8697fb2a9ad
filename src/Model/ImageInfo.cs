namespace EVVEVAN.Web.UI.Model
{
    /// <summary>
    /// EVVEVAN.Web image model
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// The image text
        /// </summary>
        public string ImageText { get; set; }

        /// <summary>
        /// The url to the image
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// The image alt text
        /// </summary>
        public string AltText { get; set; }

        /// <summary>
        /// The width of the image
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// The height of the image
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// The photographers copyright notice
        /// </summary>
        public string CopyrightNotice { get; set; }

        /// <summary>
        /// The photographers name
        /// </summary>
        public string Photographer { get; set; }
    }
}
