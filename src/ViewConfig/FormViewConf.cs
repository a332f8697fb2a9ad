namespace EVVEVAN.Web.UI.ViewConfig
{
    /// <summary>
    /// Settings for a form view; Boxed places the form elements in a padded box.
    /// </summary>
    public class FormViewConf : ViewConfigBase
    {
        /// <summary>
        /// If true form elements will be placed with padding in a boxd
        /// </summary>
        public bool Boxed = false;

        /// <summary>
        /// Headline image set in designer
        /// </summary>
        public string Headline = "";

        /// <summary>
        /// Show headline or not?
        /// </summary>
        public bool ShowHeading = true;

        public string ClassName = "";
    }
}
