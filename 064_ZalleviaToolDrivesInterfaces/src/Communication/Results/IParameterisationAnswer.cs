namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using Zallevia.Tool.Drives.Interfaces.DataModel;

    /// <summary>
    ///     The return values for the parameterisation.
    /// </summary>
    public interface IParameterisationAnswer
    {
        /// <summary>
        /// Only meaningful when AnswerReceived is true.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// False when no answer arrived for Parameter, so Value and ReturnCode cannot be taken as a
        /// device reply.
        /// </summary>
        bool AnswerReceived { get; }

        IToolParameter Parameter { get; }

        MethodReturnCode ReturnCode { get; }
    }
}
