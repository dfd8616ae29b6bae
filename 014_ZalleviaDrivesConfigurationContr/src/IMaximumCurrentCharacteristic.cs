/*
 * Characteristic with an added current-squared-times-time value; controllers hold a list of these.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    public interface IMaximumCurrentCharacteristic : ICharacteristic
    {
        double CurrentSquaredTimesTime { get; set; }
    }
}
