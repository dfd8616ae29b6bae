/*
 * Public protocol settings: a flag set with one bit per remoting generation, where Default turns
 * on all four, and a byte-sized protocol version number.
 */
using System;

namespace Syritia.CommonRemoting
{
    [Flags()]
    public enum RemotingCompabilityModes
    {
        None = 0x00,
        Remoting1 = 0x01,
        Remoting2 = 0x02,
        Remoting3 = 0x04,
        Remoting4 = 0x08,
        Reomting1Or2 = Remoting1 | Remoting2,
        Default = Remoting1 | Remoting2 | Remoting3 | Remoting4,
    }

    public enum RemotingVersion : byte
    {
        None = 0,
        Version1 = 1,
        Version2 = 2,
        Version3 = 3,
        Version4 = 4,
        Version5 = 5,
        /// <summary>
        /// Recent is an alias of Version4, not of the highest member.
        /// </summary>
        Recent = Version4,
    }
}
