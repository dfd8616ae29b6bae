/*
 * Mutable unsigned numerator and denominator pair, marked obsolete in favour of Fraction; it does
 * no validation or reduction.
 */
using System;

namespace Zallevia.Commissioning.Common.Types
{
    [Obsolete("Please use Fraction instead")]
    public class Ufraction
    {
        public Ufraction(uint numerator, uint denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public uint Numerator { get; set; }

        public uint Denominator { get; set; }
    }
}
