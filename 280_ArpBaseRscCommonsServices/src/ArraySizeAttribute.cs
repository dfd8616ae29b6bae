/*
 * Attribute carrying an integer size for fields, parameters and return values.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    [AttributeUsage(
        AttributeTargets.Field
        | AttributeTargets.Parameter
        | AttributeTargets.ReturnValue)]
    public class ArraySizeAttribute : Attribute
    {
        public int Size { get; }

        public ArraySizeAttribute(int size)
        {
            // No range check is made, so zero or negative sizes are kept.
            Size = size;
        }
    }
}
