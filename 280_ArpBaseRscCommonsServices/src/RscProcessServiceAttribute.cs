/*
 * Sealed data-free marker attribute that applies only to interface declarations.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class RscProcessServiceAttribute : Attribute
    {
    }
}
