/*
 * Records the reply for one tool parameter, or records that no reply came.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class ParameterisationAnswer : IParameterisationAnswer
    {
        /// <summary>
        /// Used when a reply arrived, so AnswerReceived is true.
        /// </summary>
        public ParameterisationAnswer(IToolParameter parameter, Object value, MethodReturnCode returnCode)
        {
            Parameter = parameter;
            Value = value;
            ReturnCode = returnCode;
            AnswerReceived = true;
        }

        /// <summary>
        /// Used when no reply arrived: AnswerReceived is false, Value stays null and ReturnCode
        /// keeps the enum's zero value, so neither means anything without checking AnswerReceived.
        /// </summary>
        public ParameterisationAnswer(IToolParameter parameter)
        {
            Parameter = parameter;
            AnswerReceived = false;
        }

        public Object Value { get; }
        public Boolean AnswerReceived { get; }
        public IToolParameter Parameter { get; }
        public MethodReturnCode ReturnCode { get; }
    }
}
