/*
 * Marks an interface as a UI service, which ServiceTypeLibrary.IsUiService<T> tests for; the alias
 * defaults to an empty string.
 */
using System;

namespace Zallevia.Plugin.Contract.Annotations
{
    [AttributeUsage(AttributeTargets.Interface)]
    public class UIServiceAttribute : Attribute
    {
        public UIServiceAttribute(string serviceAliasName)
        {
            ServiceAliasName = serviceAliasName;
        }

        public UIServiceAttribute()
        {
            ServiceAliasName = string.Empty;
        }

        public virtual string ServiceAliasName { get; }
    }
}
