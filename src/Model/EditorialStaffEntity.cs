namespace EVVEVAN.Web.UI.Model
{
    /// <summary>
    /// EVVEVAN.Web editorialstaff class
    /// </summary>
    public class EditorialStaffEntity
    {
        /// <summary>
        /// The name of the editorial representative
        /// </summary>
        public string Name;

        /// <summary>
        /// The role of the editorial representative
        /// </summary>
        public string Role;

        /// <summary>
        /// The email of the editorial representative
        /// </summary>
        public string Email;

        /// <summary>
        /// Link to an image of the editorial representative
        /// </summary>
        public string ImageUrl;
    }
}
