/*
 * Collects time measurements that arrive as messenger messages into a lock-guarded list and raises
 * a change event whenever a new one is stored. Assigning Messenger moves the message subscription
 * from the old messenger to the new one. Each received payload is cast to the concrete type and
 * added only if that instance is not already listed. Readers get a snapshot copy of the list.
 * Initialize only sets the flag, and the suspend and resume methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;

namespace Zallevia.Commissioning.Common.TimeMeasurement
{
    public class TimeMeasureInformationManager : DisposableBase, ITimeMeasureInformationManager
    {
        public TimeMeasureInformationManager()
        {
        }

        public event EventHandler TimeMeasureInformationListChanged;
        private readonly IList<TimeMeasureInformation> _timeMeasureInformationList = new List<TimeMeasureInformation>();
        /// <summary>
        /// Guards every access to the list; both the getter and the add method take it.
        /// </summary>
        private readonly object _timeMeasureInformationListLock = new object();
        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering the old messenger before registering the new one keeps a single
                // subscription, so a message is not handled twice after a reassignment; assigning
                // null just unsubscribes.
                _messenger?.Deregister<DataMessageArgs<ITimeMeasureInformation>>(
                    CommonMessageTypeDefines.SendTimeMeasureInformation, 
                    ReceivedTimeMeasureInformationMethod);
                _messenger = value;
                _messenger?.Register<DataMessageArgs<ITimeMeasureInformation>>(
                    CommonMessageTypeDefines.SendTimeMeasureInformation,
                    ReceivedTimeMeasureInformationMethod);
            }
        }
        /// <summary>
        /// ReadOnlyCollection wraps a snapshot copy of the list taken under the lock.
        /// </summary>
        public IReadOnlyCollection<ITimeMeasureInformation> TimeMeasureInformationList
        {
            get
            {
                lock (_timeMeasureInformationListLock)
                    return new ReadOnlyCollection<TimeMeasureInformation>(new List<TimeMeasureInformation>(_timeMeasureInformationList));
            }
        }

        public bool IsInitialized { get; private set; }
        public void Initialize()
        {
            IsInitialized = true;
        }

        public void SuspendNotifications()
        {
        }

        public void ResumeNotifications()
        {
        }

        private void AddTimeMeasureInformation(TimeMeasureInformation timeMeasureInformation)
        {
            if (timeMeasureInformation == null)
            {
                Messenger?.Logger?.Debug("timeMeasureInformation is Null in AddTimeMeasureInformation");
                return;
            }

            var timeMeasureInformationChanged = false;
            lock (_timeMeasureInformationListLock)
            {
                // TimeMeasureInformation does not override equality, so only the same instance
                // counts as a duplicate, even if its values match another entry.
                if (!_timeMeasureInformationList.Contains(timeMeasureInformation))
                {
                    _timeMeasureInformationList.Add(timeMeasureInformation);
                    timeMeasureInformationChanged = true;
                }
            }

            // The event is raised after the lock is released, so handlers never run while it is
            // held.
            if (timeMeasureInformationChanged)
                TimeMeasureInformationListChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void ReceivedTimeMeasureInformationMethod(object sender, DataMessageArgs<ITimeMeasureInformation> obj)
        {
            // A null message or payload becomes null, which the add method logs and ignores; a
            // payload of another ITimeMeasureInformation type makes the cast throw.
            var timeMeasureInformation = (TimeMeasureInformation)obj?.Data;
            AddTimeMeasureInformation(timeMeasureInformation);
        }
    }
}
