/*
 * A characteristic tied to one I²t value, which CalculateMaximumCurrent matches exactly to choose
 * a formula.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class MaximumCurrentCharacteristic : Characteristic, IMaximumCurrentCharacteristic
    {
        public double CurrentSquaredTimesTime { get; set; }
    }
}
