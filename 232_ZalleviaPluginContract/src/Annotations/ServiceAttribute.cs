/*
 * Marks an interface as a service and carries an optional alias; the parameterless constructor
 * stores an empty string rather than null.
 */
using System;

namespace Zallevia.Plugin.Contract.Annotations
{
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Interface)]
    public class ServiceAttribute : Attribute
    {
        public ServiceAttribute(string serviceAliasName)
        {
            ServiceAliasName = serviceAliasName;
        }

        public ServiceAttribute()
        {
            ServiceAliasName = string.Empty;
        }

        public virtual string ServiceAliasName { get; }
    }
}
