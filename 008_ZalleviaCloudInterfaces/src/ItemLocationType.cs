/*
 * A flag set of item locations, where LocalAndRemote equals 3 and All, being -1, sets every bit.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    [Flags]
    public enum ItemLocationType
    {
        Unknown = 0,
        All = -1,
        LocalAndRemote = Local + Remote,
        Local = 1 << 0,
        Remote = 1 << 1
    }
}
