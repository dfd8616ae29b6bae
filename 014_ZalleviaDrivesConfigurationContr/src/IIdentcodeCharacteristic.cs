/*
 * A single name and value pair; axis lookups return collections of these.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    public interface IIdentcodeCharacteristic
    {
        string Name { get; set; }

        string Value { get; set; }
    }
}
