using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    /// <summary>
    /// Edits the sent and received process channel lists; bulk changes belong between
    /// SuspendNotifications and ResumeNotifications so listeners see one update.
    /// </summary>
    public interface IProcessChannelConfiguration : IDisposable, INotifyPropertyChanged, INeedMessenger, INeedDataModels, INeedInitialization
    {
        /// <summary>
        /// Occurs when sent data list changed.
        /// </summary>
        event EventHandler SentDataProcessChannelsListChanged;

        /// <summary>
        /// Occurs when received data list changed.
        /// </summary>
        event EventHandler ReceivedDataProcessChannelsListChanged;

        /// <summary>
        /// Gets the sent data process channels list.
        /// </summary>
        IReadOnlyList<IProcessChannelRow> SentDataProcessChannelsList { get; }

        /// <summary>
        /// Gets the received data process channels list.
        /// </summary>
        IReadOnlyList<IProcessChannelRow> ReceivedDataProcessChannelsList { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can add sent data process channel.
        /// </summary>
        bool CanAddSentDataProcessChannel { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can add received data process channel.
        /// </summary>
        bool CanAddReceivedDataProcessChannel { get; }

        /// <summary>
        /// Defines whether process channel configuration has no error, or error which prevents fetching / saving.
        /// </summary>
        ProcessChannelConfigurationErrorType ProcessChannelConfigurationErrorType { get; }

        /// <summary>
        /// Gets a value indicating whether sent data parameter require re initialize settings.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [require reinit]; otherwise, <c>false</c>.
        /// </value>
        bool SentDataParameterRequireReInit { get; }

        /// <summary>
        /// Gets a value indicating whether received data parameters require re initialize settings.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [require reinit]; otherwise, <c>false</c>.
        /// </value>
        bool ReceivedDataParametersRequireReInit { get; }

        /// <summary>
        /// Suspends the notifications from being sent to anybody until ResumeNotifications is called
        /// The changes are applied directly and the PropertyChanged Notifications are only send at the time ResumeNotifications is called
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Triggers the buffered event and resumes the processing of notifications
        /// </summary>
        void ResumeNotifications();

        /// <summary>
        /// Creates a new ProcessChannel row that can be added or updated
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <param name="channelId">The channel identifier.</param>
        IProcessChannelRow CreateNewProcessChannel(ProcessChannelType processChannelType, uint? channelId = null);

        /// <summary>
        /// Adds the or update process channel.
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <param name="processChannelRowInEdit">The process channel row in edit.</param>
        void AddOrUpdateProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowInEdit);

        /// <summary>
        /// Removes the process channel.
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <param name="processChannelRowRemove">The process channel row remove.</param>
        /// <returns>True if the row was successfully removed</returns>
        bool RemoveProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowRemove);

        /// <summary>
        /// gets the remaining byte size of fieldbus frame 
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <param name="exceptSignal">the signal in the settings that should not be used to calculate the free byte size</param>
        /// <returns>remaining bytes of the selected direction</returns>
        int GetRemainingByteSize(ProcessChannelType processChannelType, ISignal exceptSignal);

        /// <summary>
        /// Moves the channel identifier between to process channel rows
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <param name="sourceRow"></param>
        /// <param name="targetRow"></param>
        /// <param name="insertionPosition">Defines, if the source row shall be inserted before or after the source row</param>
        void MoveChannelIdTo(ProcessChannelType processChannelType, IProcessChannelRow sourceRow, IProcessChannelRow targetRow, InsertionPosition insertionPosition);

        /// <summary>
        /// Gets the size of fieldbus.
        /// </summary>
        /// <param name="processChannelType">Type of the process channel.</param>
        /// <returns></returns>
        int GetCurrentByteSize(ProcessChannelType processChannelType);

        /// <summary>
        /// Removes all sent data process channels.
        /// </summary>
        void RemoveAllSentDataProcessChannels();

        /// <summary>
        /// Removes all received data process channels.
        /// </summary>
        void RemoveAllReceivedDataProcessChannels();

        /// <summary>
        /// Gets the current field bus id.
        /// </summary>
        string GetCurrentFieldBusId(ProcessChannelType processChannelType);

        /// <summary>
        /// Gets the signal group tree.
        /// </summary>
        IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree();
    }
}
