/*
 * Builds a new T and copies each public field from original by reflection, so referenced objects
 * end up shared.
 */
using System.Reflection;

namespace EVVEVAN.Web.UI.ViewConfig
{
    public static class ShallowClone
    {
        public static T Create<T>(T original) where T : class, new()
        {
            var result = new T();
            // Fields come from static T, not original's runtime type.
            var fields = typeof(T).GetFields();
            foreach (FieldInfo fieldInfo in fields)
            {
                var value = fieldInfo.GetValue(original);
                fieldInfo.SetValue(result, value);
            }
            return result;
        }
    }
}
