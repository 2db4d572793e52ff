using System.Reflection;

namespace BraveNor.Utilities.Extension
{
    /// <summary>Reads a public property of an object by its name.</summary>
    public static class ObjectExtension
    {
        /// <summary>The value of the property; null when the object is null or has no such property.</summary>
        public static object GetPropValue(this object source, string propertyName)
        {
            PropertyInfo property = source == null || propertyName == null ? null : source.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            return property == null ? null : property.GetValue(source);
        }

        /// <summary>The value of the property as T; default(T) when it is missing or of another type.</summary>
        public static T GetPropValue<T>(this object source, string propertyName)
        {
            return source.GetPropValue(propertyName) is T value ? value : default(T);
        }
    }
}
