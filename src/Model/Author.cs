namespace EVVEVAN.Web.UI.Model
{
    public class Author
    {
        /// <summary>
        /// Name of author
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Email of author
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Department at EVVEVAN
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Add an authoring type.
        /// e.g: [txt], [tv], [musik], [ph], [mrk], [grf], [web], [vb], [ndl], [rp]
        /// </summary>
        public string AuthoringType { get; set; }

        /// <summary>
        /// Image of the author (the image is taken from infomedias search system)
        /// e.g: /asset/server/input/img/dk/po/-/202112/_MG_7722.JPG?ratiohint=0.77&width=260
        /// </summary>
        public string ImageUri { get; set; }

        /// <summary>
        /// URL of author info page
        /// </summary>
        public string InfoPageUrl { get; set; }
    }
}
