/*
 * Sealed data-free marker attribute usable only on structs and interfaces.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class WbmAttribute : Attribute
    {
    }
}
