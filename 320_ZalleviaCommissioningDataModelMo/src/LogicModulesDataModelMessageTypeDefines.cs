/*
 * Declares the messenger message types for watch list, trace channel and trace profile changes.
 * Each one is built once in a static field, and senders and receivers share it through that field.
 * The type argument of each field fixes what payload its messages carry.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.MessageArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces
{
    [ExcludeFromCodeCoverage]
    public static class LogicModulesDataModelMessageTypeDefines
    {
        /// <summary>
        /// Each message type gets its own field name through nameof, so renaming a field also
        /// renames the message type. It also gets the interface of the manager it belongs to and
        /// IViolateLogicModulesDataModelMessengerRules.
        /// </summary>
        public static readonly IMessageType<MessageArgs> WatchListSignalsChanged =
            new MessageType<MessageArgs>(nameof(WatchListSignalsChanged), typeof(IWatchListManager), typeof(IViolateLogicModulesDataModelMessengerRules));

        public static IMessageType<MessageArgs> TraceChannelsListChanged =
            new MessageType<MessageArgs>(nameof(TraceChannelsListChanged), typeof(ITraceConfigurationManager), typeof(IViolateLogicModulesDataModelMessengerRules));

        public static IMessageType<MessageArgs> TraceChannelsListActiveFlagsChanged =
            new MessageType<MessageArgs>(nameof(TraceChannelsListActiveFlagsChanged), typeof(ITraceConfigurationManager), typeof(IViolateLogicModulesDataModelMessengerRules));

        /// <summary>
        /// DataMessageArgs&lt;bool&gt; sends the new flag value with the message, unlike the plain
        /// MessageArgs used above.
        /// </summary>
        public static IMessageType<DataMessageArgs<bool>> TraceChannelsAllowSafetySignalsChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(TraceChannelsAllowSafetySignalsChanged), typeof(ITraceConfigurationManager), typeof(IViolateLogicModulesDataModelMessengerRules));

        public static IMessageType<DataMessageArgs<bool>> TraceChannelsHasTooManySafetySignalsChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(TraceChannelsHasTooManySafetySignalsChanged), typeof(ITraceConfigurationManager), typeof(IViolateLogicModulesDataModelMessengerRules));

        /// <summary>
        /// These args carry separate lists of added and removed profiles; the predefined variant
        /// sets both lists to null.
        /// </summary>
        public static IMessageType<TraceConfigurationProfilesChangedMessageArgs> TraceConfigurationProfilesChanged =
            new MessageType<TraceConfigurationProfilesChangedMessageArgs>(nameof(TraceConfigurationProfilesChanged), typeof(ITraceConfigurationProfilesManager), typeof(IViolateLogicModulesDataModelMessengerRules));
    }
}
