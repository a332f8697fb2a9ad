/*
 * Names three layout choices that match the HTML div, ul and ol elements.
 */
using System.Web;
using System.Web.Mvc;

namespace EVVEVAN.Web.UI.Extensions
{
    public enum CombineLayoutStyle
    {
        Div,
        Ul,
        Ol
    }
}
