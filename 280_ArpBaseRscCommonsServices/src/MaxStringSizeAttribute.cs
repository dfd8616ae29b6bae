/*
 * Attribute carrying an integer size limit for fields, parameters and return values.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(
        AttributeTargets.Field
        | AttributeTargets.Parameter
        | AttributeTargets.ReturnValue)]
    public class MaxStringSizeAttribute : Attribute
    {
        public int Size { get; }

        public MaxStringSizeAttribute(int size)
        {
            // No range check is made, so zero or negative limits are kept.
            Size = size;
        }
    }
}
