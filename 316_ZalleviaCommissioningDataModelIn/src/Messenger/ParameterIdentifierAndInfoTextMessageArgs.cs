/*
 * Message arguments pairing a parameter address with an info text, as sent by
 * ParameterBindableValueTextCouldNotBeAppliedAndGotReset; the constructor stores both as given in
 * get-only properties and hands the logging values to MessageArgs.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public class ParameterIdentifierAndInfoTextMessageArgs : MessageArgs
    {
        public ParameterIdentifierAndInfoTextMessageArgs(IParameterAddress parameterAddress, string infoText, LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel, loggingMessage)
        {
            ParameterAddress = parameterAddress;
            InfoText = infoText;

        }

        public IParameterAddress ParameterAddress { get; }
        public string InfoText { get; }
    }

}
