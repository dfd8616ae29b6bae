using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData
{
    /// <summary>
    /// Holds the process data channels for sent and received data. Messenger and Logic must be set
    /// before Initialise is called.
    /// </summary>
    public interface IProcessChannelConfiguration
    {
        IReadOnlyList<IProcessChannelRow> SentDataProcessChannelsList { get; }
        IReadOnlyList<IProcessChannelRow> ReceivedDataProcessChannelsList { get; }

        void Dispose();
        void SuspendEventing();
        void ResumeEventing();
        IMessenger Messenger { get; set; }
        ILogic Logic { get; set; }

        void Initialise();

        /// <summary>
        /// The Id lists are kept apart for sent and received data.
        /// </summary>
        List<IToolParameter> ProcessChannelSentDataAxisIdList { get; set; }
        List<IToolParameter> ProcessChannelSentDataDataIdList { get; set; }
        List<IToolParameter> ProcessChannelSentDataInstanceIdList { get; set; }
        List<IToolParameter> ProcessChannelSentDataArrayIdList { get; set; }

        List<IToolParameter> ProcessChannelReceivedDataAxisIdList { get; set; }
        List<IToolParameter> ProcessChannelReceivedDataDataIdList { get; set; }
        List<IToolParameter> ProcessChannelReceivedDataInstanceIdList { get; set; }
        List<IToolParameter> ProcessChannelReceivedDataArrayIdList { get; set; }

        #region CheckerProperties

        /// <summary>
        /// Indicates whether the user can add new process channels.
        /// </summary>
        bool CanAddSentDataProcessChannel { get; }


        /// <summary>
        /// Indicates whether the user can add new process channels.
        /// </summary>
        bool CanAddReceivedDataProcessChannel { get; }

        /// <summary>
        /// None means the channel configuration has no error.
        /// </summary>
        ProcessChannelConfigurationErrorType ProcessChannelConfigurationErrorType { get; }

        /// <summary>
        /// Returns true if at least one of the parameters of the sent data channels got lost due to changes in the device configuration.
        /// </summary>
        bool SentDataParameterRequireReInit { get; }

        /// <summary>
        /// Returns true if at least one of the parameters of the received data channels got lost due to changes in the device configuration.
        /// </summary>
        bool ReceivedDataParametersRequireReInit { get; }

        #endregion

        #region Events

        event EventHandler SentDataProcessChannelsListChanged;

        event EventHandler ReceivedDataProcessChannelsListChanged;

        #endregion

        /// <summary>
        /// channelId is optional. When it is null, the channel id is left for the implementation to
        /// pick.
        /// </summary>
        IProcessChannelRow CreateNewProcessChannel(ProcessChannelType processChannelType, uint? channelId = null);

        void AddOrUpdateProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowInEdit);

        bool RemoveProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowRemove);

        /// <summary>
        /// exceptToolParameter is left out of the byte count, so an edited row is not counted
        /// twice.
        /// </summary>
        int GetRemainingByteSize(ProcessChannelType processChannelType, IToolParameter exceptToolParameter);

        /// <summary>
        /// Moves sourceRow so it sits before or after targetRow, as insertionPosition says.
        /// </summary>
        void MoveChannelIdTo(ProcessChannelType processChannelType, IProcessChannelRow sourceRow, IProcessChannelRow targetRow, InsertionPosition insertionPosition);

        int GetCurrentByteSize(ProcessChannelType processChannelType);

        void RemoveAllSentDataProcessChannels();
        void RemoveAllReceivedDataProcessChannels();
    }
}
