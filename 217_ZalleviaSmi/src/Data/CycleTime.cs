/*
 * Decodes a packed cycle-time byte. The top two bits pick a timebase and the low six bits a
 * multiplier. Timebase 3 is rejected on construction, and the raw byte round-trips through the
 * explicit casts.
 */
using System;
namespace Zallevia.Smi.Data;

public readonly struct CycleTime
{
    readonly byte _rawValue;

    public CycleTime(byte rawValue)
    {
        var timebase = rawValue >> 6;

        if (timebase == 3)
            throw new InvalidOperationException($"Invalid Timebase {timebase}");

        _rawValue = rawValue;
    }

    /// <summary>
    /// Divides Micros by ten and rounds to one decimal.
    /// </summary>
    public double Millis => Math.Round(Micros / 10.0, 1);

    public int Micros
    {
        get
        {
            int ctValue = _rawValue & 0x3F;
            int ctTimebase = _rawValue >> 6;

            // Example: raw 0x45 gives timebase 1 and value 5, so Micros = 64 + 4*5 = 84 and Millis
            // = 8.4.
            switch (ctTimebase)
            {
                case 0:
                    return ctValue;
                case 1:
                    return 64 + 4 * ctValue;
                case 2:
                    return 320 + 16 * ctValue;
                default:
                    return 0;
            }
        }
    }

    public override string ToString()
    {
        return $"{Millis} ms";
    }

    public static explicit operator byte(CycleTime cycleTime)
    {
        return cycleTime._rawValue;
    }

    public static explicit operator CycleTime(byte b)
    {
        return new CycleTime(b);
    }
}
