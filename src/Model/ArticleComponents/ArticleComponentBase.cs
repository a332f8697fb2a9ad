/*
 * Empty common base, so Article can hold mixed body components in one list.
 */
namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class ArticleComponentBase
    {
        
    }
}
