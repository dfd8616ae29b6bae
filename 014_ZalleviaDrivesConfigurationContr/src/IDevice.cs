/*
 * Minimal read-only identity shared by the axis, clutch, controller and gear contracts.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    public interface IDevice
    {
        string IdentCode { get; }

        string PartNumber { get; }
    }
}
