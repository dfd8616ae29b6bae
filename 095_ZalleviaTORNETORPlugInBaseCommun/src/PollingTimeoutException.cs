/*
 * Marks a timeout while polling for ready; SendCommand then cancels the command without resending
 * it.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class PollingTimeoutException : OpenCommTimeoutException
    {
        #region construction and destruction

        public PollingTimeoutException(string message, DriverErrorClassification classification)
            : base(message, classification)
        {
        }

        #endregion
    }
}
