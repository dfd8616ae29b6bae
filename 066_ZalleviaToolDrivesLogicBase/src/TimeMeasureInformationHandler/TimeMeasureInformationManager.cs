/*
 * Collects timing records that arrive as messenger messages and keeps them in a list that other
 * code can read. Assigning the Messenger property subscribes five handlers, one for each timing
 * message type. Each handler passes the message payload to a shared add routine. That routine logs
 * and drops null payloads, stores only records not already in the list, and raises the change
 * event after releasing the lock. Readers get a copy of the list, and Dispose detaches the
 * handlers by clearing the messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.TimeMeasureInformationHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using static Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines;

namespace Zallevia.Tool.Drives.LogicBase.TimeMeasureInformationHandler
{
    [EssentialForLogicModuleAddressStrings()]
    public class TimeMeasureInformationManager : ITimeMeasureInformationManager
    {
        #region Constructor

        public TimeMeasureInformationManager(ILogic logic)
        {

        }
        #endregion
        #region Fields
        /// <summary>
        /// Written by the message handlers and read by the list getter, so every access goes
        /// through the lock object below.
        /// </summary>
        private readonly IList<TimeMeasureInformation> _timeMeasureInformationList = new List<TimeMeasureInformation>();
        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }
        private IMessenger _messenger;
        private readonly object _timeMeasureInformationListLock = new object();
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Handlers are detached from the previous messenger before the new one is stored.
                // Reassigning, even to the same instance, therefore never leaves a handler
                // registered twice or still attached to an old messenger.
                _messenger?.Deregister<DataMessageArgs<TimeMeasureInformation>>(ControlLoadingTime, ControlLoadingTimeMethod);
                _messenger?.Deregister<DataMessageArgs<TimeMeasureInformation>>(ServiceLoadingTime, ServiceLoadingTimeMethod);
                _messenger?.Deregister<DataMessageArgs<TimeMeasureInformation>>(SaveProjectTime, SaveProjectTimeMethod);
                _messenger?.Deregister<DataMessageArgs<TimeMeasureInformation>>(LoadProjectTime, LoadProjectTimeMethod);
                _messenger?.Deregister<DataMessageArgs<TimeMeasureInformation>>(DataLoadingTime, DataLoadingTimeMethod);

                _messenger = value;

                // If the new value is null, every registration is skipped and the manager stays
                // unsubscribed; Dispose relies on this.
                _messenger?.Register<DataMessageArgs<TimeMeasureInformation>>(ControlLoadingTime, ControlLoadingTimeMethod);
                _messenger?.Register<DataMessageArgs<TimeMeasureInformation>>(ServiceLoadingTime, ServiceLoadingTimeMethod);
                _messenger?.Register<DataMessageArgs<TimeMeasureInformation>>(SaveProjectTime, SaveProjectTimeMethod);
                _messenger?.Register<DataMessageArgs<TimeMeasureInformation>>(LoadProjectTime, LoadProjectTimeMethod);
                _messenger?.Register<DataMessageArgs<TimeMeasureInformation>>(DataLoadingTime, DataLoadingTimeMethod);
            }
        }
        public IEnumerable<TimeMeasureInformation> TimeMeasureInformationList
        {
            get
            {
                lock (_timeMeasureInformationListLock)
                {
                    // Returns a new list copied under the lock, so callers can enumerate it while
                    // handlers keep adding. Records added later do not appear in a copy already
                    // returned.
                    return _timeMeasureInformationList?.ToList();
                }
            }
        }
        /// <summary>
        /// Raised once for each record that is actually added, never for duplicate or null records.
        /// </summary>
        public event EventHandler TimeMeasureInformationListChanged;

        private void AddTimeMeasureInformation(TimeMeasureInformation timeMeasureInformation)
        {
            if (timeMeasureInformation == null)
            {
                // A null payload is only logged, and the list and event are left untouched. The
                // handlers pass obj?.Data, so a null message also ends up here.
                Messenger?.Send(LoggingMethodType, new TextMessageArgs("timeMeasureInformation is Null in AddTimeMeasureInformation"));
                return;
            }

            var raiseEvent = false;
            lock (_timeMeasureInformationListLock)
            {
                // Contains compares with the record type's Equals. For example, the same record
                // sent under two different message types is stored only once.
                if (_timeMeasureInformationList.Contains(timeMeasureInformation) == false)
                {
                    _timeMeasureInformationList.Add(timeMeasureInformation);
                    raiseEvent = true;
                }
            }

            // The event is raised outside the lock, so subscribers that read
            // TimeMeasureInformationList do not run while the lock is held.
            if (raiseEvent)
            {
                TimeMeasureInformationListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// All five handlers do the same thing; the message type decides only which handler runs,
        /// not what is stored.
        /// </summary>
        private void DataLoadingTimeMethod(DataMessageArgs<TimeMeasureInformation> obj)
        {
            AddTimeMeasureInformation(obj?.Data);
        }

        private void LoadProjectTimeMethod(DataMessageArgs<TimeMeasureInformation> obj)
        {
            AddTimeMeasureInformation(obj?.Data);
        }

        private void SaveProjectTimeMethod(DataMessageArgs<TimeMeasureInformation> obj)
        {
            AddTimeMeasureInformation(obj?.Data);
        }

        private void ServiceLoadingTimeMethod(DataMessageArgs<TimeMeasureInformation> obj)
        {
            AddTimeMeasureInformation(obj?.Data);
        }

        private void ControlLoadingTimeMethod(DataMessageArgs<TimeMeasureInformation> obj)
        {
            AddTimeMeasureInformation(obj?.Data);
        }

        #endregion

        #region Methods
        public void Initialise()
        {
        }

        #endregion
        #region Destructor
        public void Dispose()
        {
            // Goes through the Messenger setter, which deregisters all five handlers from the
            // current messenger.
            Messenger = null;
        }

        #endregion
        
        public void SuspendEventing()
        {
            
        }

        public void ResumeEventing()
        {
          
        }
    }
}
