namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Helper class for querying property information
    /// </summary>
    internal static class PageLazyLoadingWrapperHelpers
    {
        /// <summary>
        /// Gets the property information for a class.
        /// Tries first to get a public binding, if that fails tries to get a private instance binding.
        /// </summary>
        /// <param name="type">The class type to query the information from</param>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>The information of the property, or null if none is found.</returns>
        public static PropertyInfo GetPropertyInfo(Type type, string propertyName)
        {
            // If the type is null, both lookups give null rather than throwing. Only instance
            // properties are searched, so a static property of that name is never found.
            var propertyInfo = type?.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
            if (propertyInfo != null)
            {
                return propertyInfo;
            }

            // This lookup runs only when no public property matched, so a public property always
            // takes precedence over a non-public one.
            propertyInfo = type?.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.NonPublic);

            return propertyInfo;
        }
    }
}
