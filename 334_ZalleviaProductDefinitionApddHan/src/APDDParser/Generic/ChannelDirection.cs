/*
 * Three channel directions. EnumMember gives the lowercase text each one is written as when
 * serialized by name: In is "in", Out is "out" and InOut is "inout".
 */
using System.Runtime.Serialization;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal enum ChannelDirection
    {
        [EnumMember(Value = "in")]
        In = 0,

        [EnumMember(Value = "out")]
        Out = 1,

        [EnumMember(Value = "inout")]
        InOut = 2
    }
}
