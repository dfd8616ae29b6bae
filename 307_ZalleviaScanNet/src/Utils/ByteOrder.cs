/*
 * Byte-order helpers for 16, 32 and 64-bit unsigned values: Swap always reverses the bytes, while
 * the host/network conversions do so only on little-endian hosts.
 */
using System;
using System.Net;

namespace Zallevia.Scan.Net.Utils {
  internal static class ByteOrder {
    /// <summary>
    /// The shift widens to int, so the cast drops the high bits: 0x1234 becomes 0x3412.
    /// </summary>
    public static UInt16 Swap(this UInt16 x)
    {
      return (ushort)((x << 8) |
                ((x >> 8) & 0xFF));
    }

    /// <summary>
    /// Swaps the 16-bit halves, then the bytes inside each: 0x11223344 becomes 0x33441122 and then
    /// 0x44332211.
    /// </summary>
    public static UInt32 Swap(this UInt32 x)
    {
      x = (x >> 16) |
          (x << 16);
      return ((x & 0xFF00FF00) >> 8) |
             ((x & 0x00FF00FF) << 8);
    }

    /// <summary>
    /// Same scheme as the 32-bit case with one extra step: swap 32-bit halves, then 16-bit pairs,
    /// then bytes.
    /// </summary>
    public static UInt64 Swap(this UInt64 x)
    {
      x = (x >> 32) |
          (x << 32);
      x = ((x & 0xFFFF0000FFFF0000) >> 16) |
          ((x & 0x0000FFFF0000FFFF) << 16);
      return ((x & 0xFF00FF00FF00FF00) >> 8) |
             ((x & 0x00FF00FF00FF00FF) << 8);
    }

    /// <summary>
    /// Reinterprets the bits as signed to use the IPAddress overloads and back; the default
    /// unchecked casts keep every bit pattern intact.
    /// </summary>
    public static UInt16 HostToNetworkOrder(UInt16 x)
    {
      return (UInt16)IPAddress.HostToNetworkOrder ((Int16)x);
    }
    public static UInt32 HostToNetworkOrder(UInt32 x)
    {
      return (UInt32)IPAddress.HostToNetworkOrder ((Int32)x);
    }
    public static UInt64 HostToNetworkOrder(UInt64 x)
    {
      return (UInt64)IPAddress.HostToNetworkOrder ((Int64)x);
    }
    /// <summary>
    /// Reversing the order is its own inverse, so network-to-host reuses the host-to-network
    /// conversion.
    /// </summary>
    public static UInt16 NetworkToHostOrder(UInt16 x)
    {
      return HostToNetworkOrder (x);
    }
    public static UInt32 NetworkToHostOrder(UInt32 x)
    {
      return HostToNetworkOrder (x);
    }
    public static UInt64 NetworkToHostOrder(UInt64 x)
    {
      return HostToNetworkOrder (x);
    }
  }
}
