namespace Zallevia.Commissioning.Common.Types
{
    // ContinuedFraction builds fractions from longs and compares numerator and denominator with limits (the obsolete
    // Ufraction points to it).

    public class Fraction
    {
        public Fraction(long numerator, long denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public long Numerator { get; }

        public long Denominator { get; }

        public override string ToString() => $"{Numerator}/{Denominator}";
    }
}
