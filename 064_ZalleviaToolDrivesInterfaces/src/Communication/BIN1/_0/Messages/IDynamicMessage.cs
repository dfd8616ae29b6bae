using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    ///     Represents a message consisting solely of method call with no additional contents.
    /// </summary>
    public interface IDynamicMessage : IMessage
    {
        /// <summary>
        /// The values must be in method definition order; parameter names are not used for
        /// matching.
        /// </summary>
        IEnumerable<object> InputArguments { get;  }
        /// <summary>
        /// The model definition that determines how InputArguments are encoded and OutputArguments
        /// are decoded.
        /// </summary>
        IMethodDefinition MethodDefinition { get; }
        /// <summary>
        ///     For specific messages, BlockTransfer is needed.
        /// </summary>
        bool WantBlockTransfer { get; set; }
        /// <summary>
        /// Filled from the response, in method definition order.
        /// </summary>
        IEnumerable<object> OutputArguments { get;  }
        /// <summary>
        ///     Sets the input arguments.
        /// </summary>
        /// <param name="inputArguments">The input arguments.</param>
        /// <returns>True if the data for message's input arguments is valid, otherwise false.</returns>
        bool SetInputArguments(IEnumerable<object> inputArguments);
    }
}
