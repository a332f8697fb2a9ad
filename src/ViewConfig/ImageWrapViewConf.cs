namespace EVVEVAN.Web.UI.ViewConfig
{
    /// <summary>
    /// Class is set on the img element itself, while ClassName is a separate string.
    /// </summary>
    public class ImageWrapViewConf : ViewConfigBase
    {
        /// <summary>
        /// Class on image tag element
        /// </summary>
        public string Class = "";

        public string ClassName = "";

        /// <summary>
        /// Insert a link around image
        /// </summary>
        public string Url = "";

        /// <summary>
        /// Insert additional props on image link tag element
        /// </summary>
        public string Props = "";

        /// <summary>
        /// Image caption shown below image
        /// </summary>
        public string Caption = "";

        /// <summary>
        /// Show a label (in design view)
        /// </summary>
        public string StateLabel = "";

        /// <summary>
        /// Label absolute positioned inside image tag element
        /// </summary>
        public string Label = "";

        /// <summary>
        /// Uses the same scale values as ItemBaseViewConf.ScaleAfter.
        /// </summary>
        public string ScaleAfter = "crop";

        public string ImageRatio = "16-9";
    }
}
