/*
 * Wraps the base send and receive in a retry loop that runs until the received answer echoes the
 * sent command. Once the number of passes reaches RepeatTimesForErrors, the method gives up with
 * an OpenCommException. Timeouts and communication failures are not rethrown from P_MethodMain.
 * They are turned into OnTimeout or OnError notifications, each carrying an ErrorDescription built
 * from the command.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class CMAXCommunicationMethod : Zallevia.TORNETOR.PlugInBase.Communication.CommunicationMethod
    {
        private int repeatTimesForErrors = 3;

        public CMAXCommunicationMethod(string command, char terminator, int sendTimeout, int receiveTimeout, int streamTimeout)
            : base(command, terminator, sendTimeout, receiveTimeout, streamTimeout)
        {
        }

        /// <summary>
        /// Sets the send, receive and stream timeouts to 100 each, in whatever unit the base
        /// constructor expects.
        /// </summary>
        public CMAXCommunicationMethod(string command, char terminator)
            : this(command, terminator, 100, 100, 100)
        {
        }

        protected override void P_MethodMain()
        {
            int currentErrorCount = 0;
            try
            {
                // Each pass runs the base send and receive once and counts it. The loop ends as
                // soon as NoneErrorAnswer sees an answer that echoes the command.
                while (!NoneErrorAnswer())
                {
                    base.P_MethodMain();

                    currentErrorCount++;
                    // The count is compared by equality, so the exception is raised on the pass
                    // where the count reaches RepeatTimesForErrors.
                    if (currentErrorCount == RepeatTimesForErrors)
                    {
                        throw new Zallevia.TORNETOR.PlugInBase.Communication.OpenCommException(P_Command + " not understood by device");
                    }
                }
            }
            catch (Zallevia.TORNETOR.PlugInBase.Communication.OpenCommTimeoutException)
            {
                // A timeout is reported through OnTimeout as Information severity with code 0, and
                // the method then returns normally.
                OnTimeout(new Zallevia.TORNETOR.PlugInBase.Communication.MethodErrorEventArgs(
                    new Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription(
                        P_Command,
                        "Timeout occurred!",
                        0,
                        Zallevia.TORNETOR.PlugInBase.Communication.DriverErrorClassification.Unspecified,
                        Zallevia.TORNETOR.PlugInBase.Communication.DriverErrorSeverity.Information)));
            }
            catch (Zallevia.TORNETOR.PlugInBase.Communication.OpenCommException ex)
            {
                // Any other OpenCommException is reported through OnError with code 1 and severity
                // Erroneous. This includes the "not understood" exception raised by the loop
                // above.
                OnError(new Zallevia.TORNETOR.PlugInBase.Communication.MethodErrorEventArgs(
                    new Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription(
                        P_Command,
                        ex.Message,
                        1,
                        Zallevia.TORNETOR.PlugInBase.Communication.DriverErrorClassification.Unspecified,
                        Zallevia.TORNETOR.PlugInBase.Communication.DriverErrorSeverity.Erroneous)));
            }
        }

        public int RepeatTimesForErrors
        {
            get { return repeatTimesForErrors; }
            set { repeatTimesForErrors = value; }
        }

        /// <summary>
        /// Compares the command and the answer from their second character onward. For example,
        /// command "?ABC" and answer "=ABC12" become "ABC" and "ABC12"; the answer starts with
        /// "ABC", so the result is true. A null command, or received data that is null or empty,
        /// gives false.
        /// </summary>
        private bool NoneErrorAnswer()
        {
            if (P_Command != null && P_ReceivedData != null && P_ReceivedData.Length > 0)
            {
                string command = P_Command.Substring(1);
                string check = P_ReceivedData.Substring(1);
                return check.StartsWith(command);
            }
            else
            {
                return false;
            }
        }
    }
}
