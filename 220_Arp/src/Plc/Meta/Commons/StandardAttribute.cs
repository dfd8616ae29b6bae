/*
 * Flag set whose 64-bit members match Arp.Plc.Commons.Meta.StandardAttribute bit for bit, so a
 * cast through ulong maps one onto the other.
 */
using System;

namespace Arp.Plc.Meta.Commons
{
  [Flags]
  public enum StandardAttribute : ulong
  {
    None = 0,
    Hidden = 1,
    Input = 2,
    Output = 4,
    ReadOnly = 8,
    Retain = 16,
    Opc = 32,
    Ehmi = 64,
    ProfiCloud = 128,
    Archive = 256,
    Invisible = 512,
    Assignable = 1024,
    Redundant = 2048,
    Io = 4096,
  }
}
