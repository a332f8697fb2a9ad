namespace EVVEVAN.Web.UI.Model.Navigation
{
    /// <summary>
    /// EVVEVAN.Web.CMS.Sites.IBars.Navigation.INavigationBarItem
    /// </summary>
    public class NavigationBarItemModel
    {
        /// <summary>
        /// Title on displaying item
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Local path to navigate item (url)
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Is item visible (should item be shown on web?)
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Is item active?
        /// </summary>
        public bool IsActive { get; set; }
    }
}
