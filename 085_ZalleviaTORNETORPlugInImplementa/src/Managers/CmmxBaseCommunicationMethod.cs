/*
 * Runs the inherited communication routine and turns its communication failures into events
 * instead of exceptions: a timeout raises a warning-level timeout event with code 0, and any other
 * communication error raises an error event with code 1 carrying the exception message.
 */
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class CmmxBaseCommunicationMethod:CommunicationMethod
    {
        #region Constructors.

        /// <summary>
        /// Passes every setting to the base class unchanged.
        /// </summary>
        public CmmxBaseCommunicationMethod(string command, char terminator, int sendTimeout, int receiveTimeout, int streamTimeout)
            : base(command, terminator, sendTimeout, receiveTimeout, streamTimeout)
        {
        }

        #endregion // Constructors

        protected override void P_MethodMain()
        {
            // Exceptions of any other type still reach the caller.
            try
            {
                base.P_MethodMain();
            }
            catch (OpenCommTimeoutException)
            {
                // send timeout event
                base.OnTimeout(new MethodErrorEventArgs(new ErrorDescription(P_Command, "Timeout occurred!", 0, DriverErrorClassification.Info, DriverErrorSeverity.Warning)));
            }
            catch (OpenCommException ex)
            {
                // send error event
                base.OnError(new MethodErrorEventArgs(new ErrorDescription(P_Command, ex.Message, 1, DriverErrorClassification.Info, DriverErrorSeverity.Error)));
            }
        }
    }
}
