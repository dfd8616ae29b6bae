/*
 * Essential result that adds a settable NOC code and part number, both strings.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IDeviceInfoEssentialResult : IEssentialResult
    {
        #region Public Properties

        string NocCode { get; set; }

        string PartNumber { get; set; }

        #endregion Public Properties
    }
}
