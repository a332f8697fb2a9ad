/*
 * Copies every readable public instance property of an object into a dictionary keyed by property
 * name.
 */
using System.Collections.Generic;
using System.Reflection;

namespace EVVEVAN.Web.UI.Helpers
{
    public static class ObjectExtensions
    {
        public static IDictionary<string, object> ToDictionary(this object data)
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public;
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // A null data argument throws at GetType.
            foreach (var propertyInfo in data.GetType().GetProperties(bindingFlags))
            {
                if (propertyInfo.CanRead)
                {
                    dictionary.Add(propertyInfo.Name, propertyInfo.GetValue(data, null));
                }
            }
            return dictionary;
        }
    }
}
