/*
 * Marks an interface with an alternative full service type name, which is given once to the
 * constructor and exposed read-only through FullName.
 */
using System;

namespace Syritia.CommonRemoting.Internal
{
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class AlternativeServiceTypeNameAttribute : Attribute
    {
        public AlternativeServiceTypeNameAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
    }
}
