/*
 * Message contract used as type argument of ReadParametersFromDeviceAsync and Connect, holding a
 * list of tool parameters and a list of parameterisation answers.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IReadParameterMessage : IMessage
    {
        List<IToolParameter> Parameters { get; set; }
        List<IParameterisationAnswer> Answers { get; set; }
    }
}
