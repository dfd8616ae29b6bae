/*
 * Outcome for one parameter: an error code, the value as object, a success flag and a read-only
 * timestamp.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IParameterisationElementResult
    {
        #region Public Properties

        MethodReturnCode Error { get; set; }

        object ElementValue { get; set; }

        bool ParameterisationSuccessful { get; set; }

        DateTime Timestamp { get; }

        #endregion Public Properties
    }
}
