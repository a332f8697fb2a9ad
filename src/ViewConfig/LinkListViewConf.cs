/*
 * Adds a link icon type and item heading size to list configuration.
 */
namespace EVVEVAN.Web.UI.ViewConfig
{
    public class LinkListViewConf : ListViewConf
    {
        public string IconType = "link";

        public int ItemHeadingSize = 1;
    }
}
