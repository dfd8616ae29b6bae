/*
 * Attribute carrying a type name string for fields, parameters and return values.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(
        AttributeTargets.Field
        | AttributeTargets.Parameter
        | AttributeTargets.ReturnValue)]
    public sealed class CppTypeAttribute : Attribute
    {
        public CppTypeAttribute(string typeName)
        {
            // Stored as given; a null or empty name is not rejected here.
            TypeName = typeName;
        }

        public string TypeName { get; }
    }
}
