using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Iodd.MessageArgs
{
    /// <summary>
    /// Called when DataModel is created, or conditions changed in a controlled way.
    /// It shall indicate an update of the ui is necessary.
    /// </summary>
    public class ConditionChangedDataModelLoadedMessageArgs : DataModelLoadedMessageArgs
    {
        /// <summary>
        /// Adds no state; its type alone tells receivers to refresh the view after conditions
        /// change.
        /// </summary>
        public ConditionChangedDataModelLoadedMessageArgs(LoggingLevel loggingLevel, string loggingMessage)
            : base(loggingLevel, loggingMessage)
        {
        }
    }
}
