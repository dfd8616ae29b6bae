/*
 * Sealed data-free marker for classes, structs, enums and interfaces, not their members.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Enum
        | AttributeTargets.Interface)]
    public sealed class IgnoreAttribute : Attribute
    {
    }
}
