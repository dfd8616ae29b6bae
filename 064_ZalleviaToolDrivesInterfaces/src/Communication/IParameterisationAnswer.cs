using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IParameterisationAnswer
    {
        #region Public Properties

        /// <summary>
        /// Raw value returned by the device for the requested parameter; it is meaningful only when
        /// AnswerReceived is true.
        /// </summary>
        object Value { get; }

        bool AnswerReceived { get; }

        /// <summary>
        /// Parameter that was requested -> e.g. if firmware version was requested, this would be the ToolParameter, representing the Firmware version -> NOT the open.ToolParameter!
        /// </summary>
        IToolParameter Parameter { get; }

        /// <summary>
        /// Outcome of the request; check it together with AnswerReceived before using Value.
        /// </summary>
        MethodReturnCode ReturnCode { get; }

        #endregion Public Properties
    }
}
