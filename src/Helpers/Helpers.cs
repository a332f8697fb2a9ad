#region using

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using EVVEVAN.Web.UI.ViewConfig;
#endregion

namespace EVVEVAN.Web.UI.Helpers
{
    public static class Helpers
    {
        /// <summary>
        /// Small handy html helper method, which allows us to specify inline custom ViewData fields.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="html"></param>
        /// <param name="partialViewName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static MvcHtmlString PartialWithViewData<T>(this HtmlHelper<T> html, string partialViewName, object model, ViewConfigBase config)
        {
            // The config reaches the partial as ViewData["C"].
            return html.PartialWithViewData(partialViewName, model, new { C = config });
        }

        public static MvcHtmlString PartialWithViewData<T>(this HtmlHelper<T> html, string partialViewName, object model, object viewData)
        {
            // A new dictionary is used, so the caller's ViewData is not passed on to the partial.
            var dict = new ViewDataDictionary();

            if (viewData != null)
            {
                // Each public property of the anonymous object becomes a ViewData key of the same
                // name.
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(viewData))
                {
                    dict[descriptor.Name] = descriptor.GetValue(viewData);
                }
            }


            return html.Partial(partialViewName, model, dict);
        }

        #region meta tag
        /// <summary>
        /// Converts a dictionary to a meta tag. If the dictionary includes the value 'keywords' no meta tag is rendered. If the dictionary includes the value 'copyright' a specific copyright meta tag is rendered. If the dictionary includes the value 'site' a specific site meta tag is rendered.
        /// </summary>
        public static MvcHtmlString GetMetaTag(this Dictionary<string,string> dictionary)
        {
            TagBuilder tagBuilder = new TagBuilder("meta");

            // Checks the values, not the keys, so any attribute whose value is "keywords"
            // suppresses the whole tag.
            if (dictionary.ContainsValue("keywords"))
            {
                return new MvcHtmlString("");                
            }

            // Otherwise is it the copyright meta tag should be added?
            if (dictionary.ContainsValue("copyright"))
            {
                return new MvcHtmlString("<meta name=\"copyright\" content=\"© EVVEVAN\">");
            }

            // Or is it the site meta tag that should be added?
            if (dictionary.ContainsValue("site"))
            {
                // Only the "content" entry is used; if it is absent, the loop yields nothing and
                // the generic tag is built from the dictionary.
                foreach (var attribute in dictionary.Where(attribute => attribute.Key == "content"))
                {
                    // The content value is HTML-encoded before it is concatenated into the markup.
                    return new MvcHtmlString("<meta name=\"site\" content=\"" + HttpUtility.HtmlEncode(attribute.Value) + " | EVVEVAN\">");
                }
            }
            
            foreach (var attribute in dictionary)
            {
                tagBuilder.Attributes.Add(attribute.Key, attribute.Value);
            }

            return new MvcHtmlString(tagBuilder.ToString(TagRenderMode.SelfClosing));

        }
        #endregion
        
        #region version methods
        public static string VersionString<T>(this HtmlHelper<T> helper)
        {
            // This gives the version of the assembly containing this helper, not the calling web
            // application.
            string path = Assembly.GetExecutingAssembly().Location;
            string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion;
            string productVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).ProductVersion;

            return string.Format("{0} ({1})", version, productVersion);
        }

        public static string VersionString(this Assembly assembly)
        {
            string path = assembly.Location;
            string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion;
            string productVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).ProductVersion;

            return string.Format("{0} ({1})", version, productVersion);
        } 
        #endregion
        
        #region unsafe methods
        /// <summary>
        /// Remember this is only for string speficied in the config.
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static MvcHtmlString ToUnsafeString(this string original)
        {
            // The string is not encoded, so it must only come from configuration and never from
            // user input.
            return new MvcHtmlString(original);
        } 
        #endregion
        
        #region helpers
        /// <summary>
        /// Each section is a lazy Skip/Take over the source, so the source is enumerated again each
        /// time a section is read. Example: sizes 2,3 give items 0-1 and 2-4.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> GetSections<T>(this IEnumerable<T> articleList, params int[] sizes)
        {
            List<IEnumerable<T>> sections = new List<IEnumerable<T>>();
            int skip = 0;

            foreach (var size in sizes)
            {
                var items = articleList.Skip(skip).Take(size);
                sections.Add(items);
                skip += size;
            }
            return sections;
        } 
        #endregion
    }
}
