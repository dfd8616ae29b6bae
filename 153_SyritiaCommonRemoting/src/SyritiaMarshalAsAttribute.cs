/*
 * Attribute for return values, parameters and fields that selects a SyritiaMarshalType and,
 * through the second constructor, a string length; with the first constructor StringLength stays
 * 0. Both values are fixed at construction and exposed read-only, and the attribute is hidden from
 * editor browsing.
 */
using System;
using System.ComponentModel;

namespace Syritia.CommonRemoting
{
    [AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter | AttributeTargets.Field)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class SyritiaMarshalAsAttribute : Attribute
    {
        SyritiaMarshalType marshalType;
        int stringLength;

        public SyritiaMarshalAsAttribute(SyritiaMarshalType marshalType)
        {
            this.marshalType = marshalType;
        }

        public SyritiaMarshalAsAttribute(SyritiaMarshalType marshalType, int stringLength)
        {
            this.marshalType = marshalType;
            this.stringLength = stringLength;
        }

        public SyritiaMarshalType MarshalType
        {
            get
            {
                return marshalType;
            }
        }

        public int StringLength
        {
            get
            {
                return stringLength;
            }
        }
    }
}
