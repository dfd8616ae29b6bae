/*
 * Data-free marker attribute for fields, parameters and return values.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(
        AttributeTargets.Field
        | AttributeTargets.Parameter
        | AttributeTargets.ReturnValue)]
    public class EnumerationAttribute : Attribute
    {
    }
}
