/*
 * Essential result that adds settable NocCode and PartNumber strings.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IDeviceInfoEssentialResult : IEssentialResult
    {
        string NocCode { get; set; }

        string PartNumber { get; set; }
    }
}
