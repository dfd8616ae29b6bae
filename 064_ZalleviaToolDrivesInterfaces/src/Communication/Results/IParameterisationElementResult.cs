/*
 * Outcome of one parameterisation element: a return code held in Error, the element value, a
 * success flag and a read-only timestamp.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System;

    public interface IParameterisationElementResult
    {
        MethodReturnCode Error { get; set; }

        object ElementValue { get; set; }

        bool ParameterisationSuccessful { get; set; }

        DateTime Timestamp { get; }
    }
}
