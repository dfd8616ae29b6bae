using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Located here within Module.Api.Drives such that Interface and Linq module are able to use these message arguments.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class DataModelModulesDrivesMessageTypeDefines
    {
        /// <summary>
        /// Notification message type id for control loop calculation's can execute changed.
        /// </summary>
        public static IMessageType<DataMessageArgs<bool>> ControlLoopCanExecuteChanged = new MessageType<DataMessageArgs<bool>>(nameof(ControlLoopCanExecuteChanged), typeof(IControlLoopCalculationManager));

        /// <summary>
        /// Request message type id for closed loop mode.
        /// </summary>
        public static readonly IRequestMessageType<ControlLoopMode> ClosedLoopModeRequest =
            new RequestMessageType<ControlLoopMode>(nameof(ClosedLoopModeRequest), null, typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// Request message type id for showing the compute closed loop dialog in Linq-Gui
        /// </summary>
        public static readonly RequestMessageType<bool> ShowComputeClosedLoopDialog =
            new RequestMessageType<bool>(nameof(ShowComputeClosedLoopDialog), typeof(IControlLoopCalculationManager));
    }
}
