using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CompatibilityFlags;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DeviceDescription;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces
{
    /// <summary>
    /// Located here within Module.Api.Drives such that Interface and Linq module are able to use these message arguments.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class LogicModulesDrivesMessageTypeDefines
    {
        /// <summary>
        /// Notification message type id for changes in whether a trace can be started.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> CanStartTraceChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(CanStartTraceChanged), typeof(IDrivesTraceConfigurationManager), typeof(IViolateLogicModulesDrivesMessengerRules));

        /// <summary>
        /// Notification message type id for changes in the compatibility flag manager
        /// </summary>
        public static IMessageType<DataMessageArgs<ICompatibilityFlagManager>> CompatibilityFlagsChanged = new MessageType<DataMessageArgs<ICompatibilityFlagManager>>(nameof(CompatibilityFlagsChanged), typeof(ICompatibilityFlagManager), typeof(IViolateLogicModulesDrivesMessengerRules));

        /// <summary>
        /// Notification message type id for changes in the connect with device without file system property.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> ConnectWithDeviceWithoutFileSystemEnabledChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(ConnectWithDeviceWithoutFileSystemEnabledChanged), typeof(IDeviceDescriptionManager), typeof(IViolateLogicModulesDrivesMessengerRules));

        /// <summary>
        /// Request message type id for connect with device without file system property.
        /// </summary>
        public static readonly IRequestMessageType<bool> ConnectWithDeviceWithoutFileSystemEnabledRequest =
            new RequestMessageType<bool>(nameof(ConnectWithDeviceWithoutFileSystemEnabledRequest), typeof(IDeviceDescriptionManager), typeof(IViolateLogicModulesDrivesMessengerRules));

        /// <summary>
        /// this message is sent if after the resolving of the ObjectListParameter in the formula Evaluator., the parameterName were approximated
        /// </summary>
        public static readonly MessageType<DataMessageArgs<Tuple<object, object, object>>> ParameterApproximatedInFormula = new MessageType<DataMessageArgs<Tuple<object, object, object>>>(nameof(ParameterApproximatedInFormula), typeof(IFormula));
    }
}
