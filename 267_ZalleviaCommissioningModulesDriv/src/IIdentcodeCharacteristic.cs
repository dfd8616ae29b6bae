/*
 * Pairs a characteristic name with a string value, both settable.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IIdentcodeCharacteristic
    {
        string Name { get; set; }
        string Value { get; set; }
    }
}
