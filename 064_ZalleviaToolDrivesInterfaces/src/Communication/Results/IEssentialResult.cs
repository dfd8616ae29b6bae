/*
 * Base result contract: a settable MethodReturnCode plus an error message string.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IEssentialResult
    {
        MethodReturnCode ReturnCode { get; set; }

        string ErrorMessage { get; set; }
    }
}
