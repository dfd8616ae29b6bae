using Zallevia.Drives.Configuration.Interfaces;

namespace Zallevia.Drives.Configuration.Domain
{
    public class MaximumCurrentCharacteristic : Characteristic, IMaximumCurrentCharacteristic
    {
        public double CurrentSquaredTimesTime { get; set; }
    }
}
