/*
 * Flag set of standard variable attributes in a 64-bit enum, where each member is a distinct power
 * of two, so members combine bitwise.
 */
using System;

namespace Arp.Plc.Commons.Meta
{
  [Flags]
  public enum StandardAttribute : ulong
  {
    None = 0,
    /// <summary>
    /// A combined value is the sum of its bits; for example, Input | ReadOnly is 2 + 8 = 10.
    /// </summary>
    Hidden = 1,
    Input = 2,
    Output = 4,
    ReadOnly = 8,
    Retain = 16, // 0x0000000000000010
    Opc = 32, // 0x0000000000000020
    Ehmi = 64, // 0x0000000000000040
    ProfiCloud = 128, // 0x0000000000000080
    Archive = 256, // 0x0000000000000100
    Invisible = 512, // 0x0000000000000200
    Assignable = 1024, // 0x0000000000000400
    Redundant = 2048, // 0x0000000000000800
    Io = 4096, // 0x0000000000001000
  }
}
