/*
 * View configuration base type and article view boxed flag.
 */
namespace EVVEVAN.Web.UI.ViewConfig
{
    public class ViewConfigBase {
    }
    
    public class ArticleViewConf : ViewConfigBase {

        public bool Boxed = false;
    }
}
